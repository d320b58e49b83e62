/*
 * Evaluates rules written in the rule language against an invoice and turns them into commission
 * or promotion results. Each rule text goes through parser.GenerarArbol into a tree, and
 * NodoArbolExcecutor runs that tree against a ContenedorObjetos that holds the invoice, business
 * variables and, per article, the current line bound as "Line" and "Linea". Commission rules
 * return the first rule that holds. Promotion rules return a summarized list of PromoAction
 * values, built either once or repeatedly when a CADA clause is present. The article list is
 * wrapped in ArticleCadaApplication objects whose marks are shared and mutated across every action
 * built during one ExcecutePromo call.
 */
using System;
using MileLio.ParserReglas;
using Brilania.PromocionesCommons;
using Brilania.PromocionesCommons.Interfaces;
using System.Collections.Generic;
using MileLio.Commons.ClassExplorerUtils;
using Brilania.PromocionesCommons.Exceptions;
using System.Linq;
using System.Globalization;

namespace MileLio.CommisionsEngine
{
    public partial class ProcesadorReglas
    {
        /// <summary>
        /// Public name constant for built-in functions; nothing in this class reads it.
        /// </summary>
        public const string FUNCIONES_INCORPORADAS_ACCES_NAME = "Func";

        /// <summary>
        /// Spanish and English access names for the invoice object, kept as a pair so that rules in
        /// either language can name it.
        /// </summary>
        public const string FACTURA_ACCES_NAME_SP = "Factura";
        public const string FACTURA_ACCES_NAME_EN = "Invoice";
        /// <summary>
        /// Single shared instance, created on the first getInstance call; the private constructor
        /// makes getInstance the only way to obtain one.
        /// </summary>
        private static ProcesadorReglas instance;

        /// <summary>
        /// Builds the evaluation context for commission rules: the invoice first, then one business
        /// variable per list entry, stored under the variable's Name with its Value.
        /// </summary>
        public ContenedorObjetos CreateContenedorObjetos<TVariableNegocio>(IInvoice f, List<TVariableNegocio> variablesNegocio) where TVariableNegocio : IBusinessVariable
        {
            ContenedorObjetos contenedorPrincipal = new ContenedorObjetos();

            contenedorPrincipal.setInvoice(f);

            // A null variable list is accepted and yields a context holding only the invoice.
            if (variablesNegocio != null)
            {
                IBusinessVariable v;
                foreach (TVariableNegocio item in variablesNegocio)
                {
                    v = (IBusinessVariable)item;
                    contenedorPrincipal.setBusinessVariable(v.Name, v.Value);
                }
            }

            return contenedorPrincipal;
        }

        /// <summary>
        /// Overload for callers without business variables; the context holds only the invoice.
        /// </summary>
        public ContenedorObjetos CreateContenedorObjetos(IInvoice f)
        {
            ContenedorObjetos contenedorPrincipal = new ContenedorObjetos();

            contenedorPrincipal.setInvoice(f);
            
            return contenedorPrincipal;
        }

        private CultureInfo EnUSCulture = new CultureInfo("en-US");
        private ProcesadorReglas()
        {
        }

        public static ProcesadorReglas getInstance()
        {
            // Lazy creation: the first call builds the instance and every later call returns that
            // same object.
            if (instance == null)
            {
                instance = new ProcesadorReglas();
            }
            return instance;
        }

        /// <summary>
        /// Purpose: Dada una lista de reglas de comisión devuelve la primer regla que se cumple para la factura y las variables de negocio pasadas como parámetros
        /// </summary>
        /// <param name="invoice"></param>
        /// <param name="rules"></param>
        /// <param name="variablesNegocio"></param>
        /// <returns></returns>
        public IComsRule GetComsReglaThatApplies<TComsRegla, TVariableNegocio>(IInvoice invoice, List<TComsRegla> rules, List<TVariableNegocio> variablesNegocio)
            where TComsRegla : IComsRule
            where TVariableNegocio : IBusinessVariable
        {            
            IComsRule retorno = null;
            // The context is built once and reused for every rule in the loop, so all rules see
            // the same invoice and variable values.
            ContenedorObjetos contenedorObjetos = this.CreateContenedorObjetos(invoice, variablesNegocio);

            IComsRule c;
            // Rules are tried in list order and the first one whose condition evaluates to true
            // wins; later rules are never evaluated once a match is found.
            foreach (TComsRegla item in rules)
            {
                c = (IComsRule)item;
                try
                {
                    if (AppliesComsRegla(c, contenedorObjetos))
                    {
                        return c;
                    }
                }
                catch (Exception e)
                {
                    // Any failure in parsing or running a rule stops the search and is rethrown
                    // with the failing rule and the invoice attached, so a single broken rule
                    // aborts the lookup instead of being skipped.
                    throw new RuleExcecutionException(c, invoice, e);
                }
            }
                        
            // Reached only when no rule matched (or the list was empty), so the result is null.
            return retorno;
        }

        /// <summary>
        /// Purpose: Aplica una regla de comisión contra los datos contenidos en la factura
        /// </summary>
        /// <param name="regla"></param>
        /// <param name="contenedorObjetos"></param>
        public bool AppliesComsRegla(IComsRule regla, ContenedorObjetos contenedorObjetos)
        {
            // The rule text is parsed again on every call; only the main condition is evaluated,
            // and any action part is ignored here.
            NodoArbol main = parser.GenerarArbol(regla.TextoRegla).MainCondition;            
            NodoArbolExcecutor arbolEjecutor = new NodoArbolExcecutor(main, contenedorObjetos);

            // True means the commission rule holds for the invoice and variables held in the
            // context.
            return arbolEjecutor.Excecute();
        }

        /// <summary>
        /// Compila una regla de MileLio para verificar errores sintácticos
        /// </summary>
        public ParsedRule CompileRegla(IPromoRule regla, bool chequearFuncionesValidas = true)
        {
            // Accepted action names in Spanish and English; the list holds the same 20 names as
            // the switch in CreateActionList, so adding a function means changing both places.
            string[] funcionesValidas = { "APLICARDESCUENTOFACTURA", "APPLYINVOICEDISCOUNT",
                                          "APLICARDESCUENTOARTICULO", "APPLYITEMDISCOUNT",
                                          "APLICARDESCUENTOARTICULOMASBARATO", "APPLYCHEAPESTITEMDISCOUNT",
                                          "SETEARPRECIOTODOSARTICULOS", "SETALLITEMPRICE", "SETCHEAPESTITEMPRICE","SETEARPRECIOARTICULOMASBARATO",
                                          "APLICARDESCUENTOARTICULOSSELECCIONADOS", "APPLYSELECTEDITEMSDISCOUNT",
                                          "APLICARDESCUENTOTODOSARTICULOS", "APPLYALLITEMDISCOUNT",
                                          "SETEARPRECIOSARTICULOSSELECCIONADOS", "SETSELECTEDITEMSPRICE",
                                          "MODIFICARPRECIOTODOSARTICULOS", "UPDATEALLITEMPRICE","UPDATECHEAPESTITEMPRICE","MODIFICARPRECIOARTICULOMASBARATO"};

            // Parsing alone raises the syntax errors; the checks below only add validation of the
            // action part.
            ParsedRule pr = parser.GenerarArbol(regla);
            
            // Passing false skips the action check, so a rule without an action, or with an
            // unknown one, still compiles.
            if (chequearFuncionesValidas)
            {
                if (pr.Action == null)
                    throw new RulesParserMainException("No se definió la función a aplicar");
                string funcion = pr.Action.lexema;
                // Matching is case-insensitive because the lexeme is upper-cased before lookup, so
                // "applyItemDiscount" is accepted.
                if (!funcionesValidas.Contains(funcion.ToUpper()))
                    throw new RulesParserMainException("Función no definida: " + funcion);
            }
            return pr;
        }

        /// <summary>
        /// Compila una regla de MileLio para verificar errores sintácticos
        /// </summary>
        public void CompileRegla(IComsRule regla, List<string> propiedadesValidas, List<string> metodosValidos, List<IBusinessVariable> variablesNegocio)
        {
            // Validates a commission rule: it is parsed and every property path used in its
            // condition must appear in the list of valid properties.
            NodoArbol main = parser.GenerarArbol(regla.TextoRegla).MainCondition;
            // Collects the paths of every property and function node in the condition tree.
            List<string> nodosProp = NodoArbolUtils.GetRutasNodosPropiedadesYFunciones(main);
            List<string> nodosFunciones = GetNodosFuncionesDePropiedades(nodosProp).ToList();
            // Paths that contain a call are removed, so only plain property paths are checked
            // below.
            nodosProp = nodosProp.Where(v => !nodosFunciones.Contains(v)).ToList();
            foreach (string s in nodosProp)
            {
                // The comparison is an exact, case-sensitive List.Contains, so the paths in
                // propiedadesValidas must match the parser's spelling character for character.
                if (!propiedadesValidas.Contains(s))
                {
                    // The first unknown property stops validation with an error naming that path.
                    throw new RulesParserMainException("[" + s + "] no es una propiedad válida");
                }
            }
        }

        /// <summary>
        /// Dada una lista con las rutas de los nodos propiedad, devuelve las rutas que contienen nodos función
        /// </summary>
        /// <param name="nodosPropiedades"></param>
        /// <returns></returns>
        private List<string> GetNodosFuncionesDePropiedades(List<string> nodosPropiedades)
        {
            // Returns, in input order, the paths that contain "(", which marks a function call
            // somewhere along the path.
            List<string> retorno = new List<string>(3);
            foreach (string nodoI in nodosPropiedades)
            {
                if (nodoI.Contains("("))
                {
                    retorno.Add(nodoI);
                }
            }
            return retorno;
        }

        /// <summary>
        /// Ordena las propiedades y métodos de un objeto con herencia tipo Method, concretamente el tipo Complex
        /// o una función que devuelve un tipo Complex
        /// </summary>
        public void CreateChildMethodsStructure(CallabeRuleMethod top, int treeLevel)
        {
            //Tengo que chequear que no es un Metodo simple
            ComplexObjectProperty tipo = null;
            // The node is accepted directly when it is a complex property, or through its return
            // type when it is a function returning a complex property.
            if (top is ComplexObjectProperty)
            {
                tipo = (ComplexObjectProperty)top;
            }
            else if (top is ObjectFunctionForRule)
            {
                ObjectFunctionForRule nodoFunc = (ObjectFunctionForRule)top;
                if (nodoFunc.getReturnType() is ComplexObjectProperty)
                {
                    tipo = (ComplexObjectProperty)nodoFunc.getReturnType();
                }
            }
            //Determino si eran tipos admitidos en el programa
            if (tipo == null)
            {
                // Simple properties, and functions returning simple types, are rejected with an
                // exception.
                throw new Exception("Error en el llamado a agregarDatosNodoArbol(). No se debe llamar con propiedades simples. Llamada: " + top);
            }
            // Sorts the node's Properties and Methods lists in place with their default ordering,
            // which changes the lists seen by every holder of this node.
            top.Properties.Sort();
            top.Methods.Sort();
        }

        public List<PromoAction> ExcecutePromo(IPromoRule rule, IInvoice invoice, ContenedorObjetos contenedor)
        {
            // The rule is parsed on each call, and the executor here evaluates only the main
            // condition, using the caller's context.
            ParsedRule pr = parser.GenerarArbol(rule);
            NodoArbolExcecutor arbolEjecutor = new NodoArbolExcecutor(pr.MainCondition, contenedor);
            //Preparar la lista de Articulos :)
            List<ArticleCadaApplication> articlesInInvoice = new List<ArticleCadaApplication>();

            // With no article list, articlesInInvoice stays empty, so every article-based action
            // finds nothing to act on.
            if (invoice.Articles != null)
            {
                // Null entries are dropped before wrapping, so later code can read Article without
                // null checks.
                List<IInvoiceArticle> articulosFactura = invoice.Articles.Where(x => x != null).ToList();
                foreach (IInvoiceArticle item in articulosFactura)
                {
                    articlesInInvoice.Add(new ArticleCadaApplication(item));
                }

                /*Aca deberiamos procesar los articulos devueltos*/
                foreach (var art in articulosFactura.Where(x => x.IsReturnItem).ToList())
                {
                    // For each returned item, the first non-return article with the same
                    // ArticleCode is found and taken out of the candidate list, so a sale
                    // cancelled by a return cannot earn a promotion.
                    var duplicatedSaleReturn = articlesInInvoice.FirstOrDefault(x => x.Article.ArticleCode.Equals(art.ArticleCode) && !x.Article.IsReturnItem);
                    if (duplicatedSaleReturn != null)
                    {
                        articlesInInvoice.Remove(duplicatedSaleReturn);
                        articlesInInvoice.Remove(new ArticleCadaApplication(art));
                    }
                }
            }

            // A false main condition returns null, not an empty list, which callers can use to
            // tell "rule did not hold" apart from "held with no actions".
            if (arbolEjecutor.Excecute())
            {
                // Without a CADA (for-each) clause the action is built once against all the
                // articles; with one, it is repeated per group of articles that satisfies the
                // clause.
                if (string.IsNullOrEmpty(rule.ForEachText)) return SumarizePromoActions(CreateActionList(pr.Action, articlesInInvoice, contenedor));                
                else
                {
                    // Each OR alternative of the CADA clause becomes its own flat list of leaf
                    // conditions.
                    List<List<NodoArbol>> listas_CADA_OR = GenerateCadaConditionLists(pr.ForEach_OR_Rules);

                    return SumarizePromoActions(CreateActionList(pr.Action, articlesInInvoice, contenedor, listas_CADA_OR));
                }
            }
            else return null;
        }

        /// <summary>
        /// Keeps every item discount and item price update, but only one invoice discount: the
        /// smallest by Discount.
        /// </summary>
        private List<PromoAction> SumarizePromoActions(List<PromoAction> originalList)
        {
            List<PromoAction> retorno = new List<PromoAction>();
            retorno.AddRange(originalList.Where(x => x.Action == PromoActionsEnum.ApplyItemDiscount || x.Action == PromoActionsEnum.UpdateItemPrice));
            // OrderBy is ascending, so with invoice discounts of 10 and 5 only the 5 is kept; any
            // action kinds other than these three are dropped.
            PromoAction aux = originalList.Where(x => x.Action == PromoActionsEnum.ApplyInvoiceDiscount).OrderBy(x => x.Discount).FirstOrDefault();
            if (aux != null) retorno.Add(aux);
            return retorno;
        }

        /// <summary>
        /// Dada una lista de nodos que puede ser una combinación de de nodos propiedad, CADACOND(nodo Campo), devuelve una lista de posibles combinaciones
        /// de propiedades y condiciones de cada uno, omitiendo las condiciones Hardcodeadas
        /// </summary>
        /// <param name="forEachORRules"></param>
        /// <returns>2 Niveles profundos, el externo representa cada uno de caso que cumplan con la condición cada() REG1 or REG2
        /// El interno representa el caso puntual de la condición cada()- Y + Regla2 Y Regla 3 de la condición cada(Regla 1 Y Regla2) OR (Regla 4)
        /// las reglas indivisibles (solo 1) deben agregar una lista con los mismos elementos: Ejemplo cada(1 Regla) === cada(1 Regla) OR cada(1 Regla)
        /// </returns>
        private List<List<NodoArbol>> GenerateCadaConditionLists(List<NodoArbol> forEachORRules)
        {
            // One inner list per OR alternative, kept in the same order as the alternatives.
            List<List<NodoArbol>> retorno = new List<List<NodoArbol>>(2);
            List<NodoArbol> currentItem;
            foreach (var nodo in forEachORRules)
            {
                currentItem = new List<NodoArbol>(2);
                retorno.Add(currentItem);
                AddCadaConditionToList(nodo, currentItem);
            }
            return retorno;
        }

        private void AddCadaConditionToList(NodoArbol nodo, List<NodoArbol> listaActual)
        {
            // Counting (CantidadNVeces...) and membership (Pertenencia) nodes are leaves and are
            // collected as they are; every other node is treated as a connective and both of its
            // sides are walked.
            if (nodo.TipoNodo == TiposNodo.CantidadNVecesUnico || nodo.TipoNodo == TiposNodo.CantidadNVecesPonderable || nodo.TipoNodo == TiposNodo.Pertenencia) listaActual.Add(nodo);
            else
            {
                // Left before right, so the collected conditions keep their left-to-right order in
                // the rule; the recursion expects every non-leaf node to have two children.
                AddCadaConditionToList(nodo.getHijoIzq(), listaActual);
                AddCadaConditionToList(nodo.getHijoDer(), listaActual);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="action">Nodo función</param>
        /// <param name="articleList"></param>
        /// <param name="contenedorPrincipal"></param>
        /// <returns></returns>
        private List<PromoAction> CreateActionList(NodoArbol action, List<ArticleCadaApplication> articleList, ContenedorObjetos contenedorPrincipal)
        {
            // Builds the actions for one call of the rule's action function; the single-level
            // version, used directly or once per CADA round.
            List<PromoAction> retorno = new List<PromoAction>();
            // Only a function node can be an action; anything else is a construction error.
            if (!(action.TipoNodo == TiposNodo.Funcion))
                throw new Exception("Error en Tipo de Nodo, debe ser un Nodo Función");
            string functionName = action.lexema.ToUpper();
            // The parser stores the function's arguments as a List<NodoArbol> in the node's
            // auxiliary data.
            if (!(action.GetAuxData() is List<NodoArbol>))
                throw new Exception("Error de Tipos en la lista de parámetros de función");
            List<NodoArbol> parametros = (List<NodoArbol>)action.GetAuxData();
            try
            {
                // The English and Spanish names of each function share one case; in every
                // two-argument function, the second argument is an article condition and the first
                // is the value expression.
                switch (functionName)
                {
                    case "APLICARDESCUENTOFACTURA":              /*Application SPANISH*/
                    case "APPLYINVOICEDISCOUNT":                      /*Application ENGLISH*/
                        // APPLYINVOICEDISCOUNT takes a single value expression that is evaluated
                        // against the main context, with no article bound.
                        if (parametros.Count != 1) throw new ArgumentException("Se esperaba 1 parámetros en la función APPLYINVOICEDISCOUNT recibidos: " + parametros.Count);
                        NodoArbolExcecutor one_one = new NodoArbolExcecutor(parametros[0], contenedorPrincipal);
                        decimal value_1_1 = new decimal(0);
                        // Values are used as they are when the expression yields a decimal;
                        // otherwise the text form is parsed with the current culture, so for
                        // example an int 10 becomes 10m.
                        object valor_1_1_object = one_one.GetValorNodoNoPrincipal();
                        if (valor_1_1_object is decimal) value_1_1 = (decimal)valor_1_1_object;
                        else value_1_1 = decimal.Parse(one_one.GetValorNodoNoPrincipal().ToString());
                        retorno.Add(new PromoAction(PromoActionsEnum.ApplyInvoiceDiscount, value_1_1));
                        break;

                    case "APLICARDESCUENTOARTICULO":              /*Application SPANISH*/
                    case "APPLYITEMDISCOUNT":                      /*Application ENGLISH*/
                        if (parametros.Count != 2) throw new ArgumentException("Se esperaban 2 parámetros en la función APPLYITEMDISCOUNT recibidos: " + parametros.Count);
                        decimal value_2_2 = new decimal(0);
                        NodoArbol secondParam_2_2 = parametros[1];
                        // Takes the first article, in list order, that matches the condition and
                        // has not already received a promotion in this run.
                        ArticleCadaApplication productToApply_2_2 = GetArticleThatAplly(secondParam_2_2, articleList, contenedorPrincipal, true);
                        // With no matching article, the value stays 0 and the action carries a
                        // null article ID, but it is still added, so the rule still counts as
                        // applied.
                        if (productToApply_2_2 != null)
                        {
                            //valido que genere reglas para un artículo específico.
                            ContenedorObjetos contenedor_2_2 = contenedorPrincipal.CreateNewContext();
                            // The article is bound under both the English and the Spanish name, so
                            // the value expression can use either spelling for the current line.
                            contenedor_2_2.setProperty("Line", productToApply_2_2.Article);
                            contenedor_2_2.setProperty("Linea", productToApply_2_2.Article);
                            NodoArbolExcecutor two_two = new NodoArbolExcecutor(parametros[0], contenedor_2_2);
                            object valor_2_2_object = two_two.GetValorNodoNoPrincipal();
                            if (valor_2_2_object is decimal) value_2_2 = (decimal)valor_2_2_object;
                            else value_2_2 = decimal.Parse(two_two.GetValorNodoNoPrincipal().ToString());
                            // The mark excludes this article from later searches that skip
                            // already-promoted articles, including those in later CADA rounds.
                            productToApply_2_2.MarkPromoApplied();
                        }
                        retorno.Add(new PromoAction(PromoActionsEnum.ApplyItemDiscount, value_2_2, productToApply_2_2 == null ? null : productToApply_2_2.Article.InvoiceArticleID, true));
                        break;

                    case "APLICARDESCUENTOARTICULOMASBARATO":           /*Application SPANISH*/
                    case "APPLYCHEAPESTITEMDISCOUNT":                   /*Application ENGLISH*/
                        if (parametros.Count != 2) throw new ArgumentException("Se esperaban 2 parámetros en la función APPLYCHEAPESTITEMDISCOUNT recibidos: " + parametros.Count);
                        decimal value_3_3 = new decimal(0);
                        NodoArbol secondParam_3_3 = parametros[1];
                        // Collects every matching article not yet promoted; no CADA mark filter
                        // applies here.
                        List<ArticleCadaApplication> productState_3_3 = GetAllArticleThatAplly(secondParam_3_3, articleList, contenedorPrincipal, null, true);
                        ArticleCadaApplication productToApply_3_3 = null;
                        if (productState_3_3.Any())
                        {
                            // OrderBy is a stable sort, so among equally cheap articles the one
                            // that comes first in the list is chosen.
                            productToApply_3_3 = productState_3_3.OrderBy(x => x.Article.ItemUnitPrice).FirstOrDefault();//Esto es el punto para el artículo más barato
                            if (productToApply_3_3 != null)
                            {
                                //valido que genere reglas para un artículo específico.
                                ContenedorObjetos contenedor_3_3 = contenedorPrincipal.CreateNewContext();
                                contenedor_3_3.setProperty("Line", productToApply_3_3.Article);
                                contenedor_3_3.setProperty("Linea", productToApply_3_3.Article);
                                NodoArbolExcecutor tree_3_3 = new NodoArbolExcecutor(parametros[0], contenedor_3_3);
                                object valor_3_3_object = tree_3_3.GetValorNodoNoPrincipal();
                                if (valor_3_3_object is decimal) value_3_3 = (decimal)valor_3_3_object;
                                else value_3_3 = decimal.Parse(tree_3_3.GetValorNodoNoPrincipal().ToString());
                                productToApply_3_3.MarkPromoApplied();
                            }
                        }
                        // As with the single-item discount, an action is added even when no
                        // article matched, with value 0 and a null ID.
                        retorno.Add(new PromoAction(PromoActionsEnum.ApplyItemDiscount, value_3_3, productToApply_3_3 == null ? null : productToApply_3_3.Article.InvoiceArticleID, true));
                        break;

                    case "SETEARPRECIOTODOSARTICULOS":                /*Application SPANISH*/
                    case "SETALLITEMPRICE":                        /*Application ENGLISH*/
                    case "SETCHEAPESTITEMPRICE":
                    case "SETEARPRECIOARTICULOMASBARATO":
                    case "MODIFICARPRECIOTODOSARTICULOS":              /*Deprecated Application SPANISH*/
                    case "UPDATEALLITEMPRICE":                         /*Deprecated Application ENGLISH*/
                    case "UPDATECHEAPESTITEMPRICE":
                    case "MODIFICARPRECIOARTICULOMASBARATO":
                        // One branch handles both the all-items and cheapest-item forms of set and
                        // update price; the cheapest forms reduce the candidate list to a single
                        // article.
                        if (parametros.Count != 2) throw new ArgumentException("Se esperaban 2 parámetros en la función SETCHEAPESTITEMPRICE recibidos: " + parametros.Count);
                        // True only for the two SET cheapest names; the UPDATE and MODIFICAR
                        // cheapest names do not narrow the list here.
                        bool seMuestraArticuloMasBarato = functionName == "SETCHEAPESTITEMPRICE" || functionName == "SETEARPRECIOARTICULOMASBARATO";
                        NodoArbol secondParam_4_4 = parametros[1];
                        List<ArticleCadaApplication> productState_4_4 = GetAllArticleThatAplly(secondParam_4_4, articleList, contenedorPrincipal, null, true);
                        // The list is emptied and refilled with just the cheapest article, so the
                        // loop below then handles one item.
                        if (seMuestraArticuloMasBarato && productState_4_4.Count >= 1)
                        {
                            var productToApply_4_4 = productState_4_4.OrderBy(x => x.Article.ItemUnitPrice).FirstOrDefault();
                            productState_4_4.Clear();
                            if (productToApply_4_4 != null) productState_4_4.Add(productToApply_4_4);
                        }
                        // Each article gets its own context with the line bound, so the price
                        // expression can depend on that article.
                        if (productState_4_4.Count > 0) productState_4_4.ForEach(delegate (ArticleCadaApplication x)
                        {
                            ContenedorObjetos contenedor_4_4 = contenedorPrincipal.CreateNewContext();
                            contenedor_4_4.setProperty("Line", x.Article);
                            contenedor_4_4.setProperty("Linea", x.Article);
                            NodoArbolExcecutor four_four = new NodoArbolExcecutor(parametros[0], contenedor_4_4);
                            decimal value_4_4 = new decimal(0);
                            object valor_4_4_object = four_four.GetValorNodoNoPrincipal();
                            if (valor_4_4_object is decimal) value_4_4 = (decimal)valor_4_4_object;
                            else value_4_4 = decimal.Parse(four_four.GetValorNodoNoPrincipal().ToString());
                            x.MarkPromoApplied();
                            // Names starting with SET turn a target price into a percentage
                            // discount; the others (UPDATE, MODIFICAR) pass the value on as a new
                            // price.
                            if (functionName.StartsWith("SET"))
                            {
                                // No action is produced when the target is equal to or above the
                                // current unit price, so a set price never raises a price.
                                if (x.Article.ItemUnitPrice > value_4_4) //UnitPrice sin IVA
                                {
                                    // Percentage equals 100 × (1 − target / price); for a price of
                                    // 200 set to 150, that is 100 × (1 − 0.75) = 25.
                                    retorno.Add(new PromoAction(PromoActionsEnum.ApplyItemDiscount, 100 * (1 - (value_4_4 / x.Article.ItemUnitPrice)), x.Article.InvoiceArticleID, true));
                                }
                            }
                            else
                            {/*En este caso se usa el parámetro del método para modificar el precio original (funciones DiscountOnAllProducts y DiscountOnCheapestProduct)*/
                                retorno.Add(new PromoAction(PromoActionsEnum.UpdateItemPrice, value_4_4, x.Article.InvoiceArticleID, true));
                            }
                        });
                        else
                        {
                            // When nothing matched, a zero discount with no article is added, so
                            // the promotion still counts as applied.
                            retorno.Add(new PromoAction(PromoActionsEnum.ApplyItemDiscount, new decimal(0), null, true));//marco la promo aplicada por que no hay artículos a los que aplique, pero debe aplicar
                        }
                        break;

                    case "APLICARDESCUENTOTODOSARTICULOS":           /*Application SPANISH*/
                    case "APPLYALLITEMDISCOUNT":                      /*Application ENGLISH*/
                        if (parametros.Count != 2) throw new ArgumentException("Se esperaban 2 parámetros en la función APPLYALLITEMDISCOUNT recibidos: " + parametros.Count);
                        NodoArbol secondParam_5_5 = parametros[1];
                        // Each matching, not yet promoted article gets its own discount, computed
                        // with that article bound as the line.
                        List<ArticleCadaApplication> productState_5_5 = GetAllArticleThatAplly(secondParam_5_5, articleList, contenedorPrincipal, null, true);
                        if (productState_5_5.Count > 0) productState_5_5.ForEach(delegate (ArticleCadaApplication x)
                        {
                            ContenedorObjetos contenedor_5_5 = contenedorPrincipal.CreateNewContext();
                            contenedor_5_5.setProperty("Line", x.Article);
                            contenedor_5_5.setProperty("Linea", x.Article);
                            NodoArbolExcecutor two_two = new NodoArbolExcecutor(parametros[0], contenedor_5_5);
                            decimal value_5_5 = new decimal(0);
                            object valor_5_5_object = two_two.GetValorNodoNoPrincipal();
                            if (valor_5_5_object is decimal) value_5_5 = (decimal)valor_5_5_object;
                            else value_5_5 = decimal.Parse(two_two.GetValorNodoNoPrincipal().ToString());
                            x.MarkPromoApplied();
                            retorno.Add(new PromoAction(PromoActionsEnum.ApplyItemDiscount, value_5_5, x.Article.InvoiceArticleID, true));
                        });
                        else
                        {
                            retorno.Add(new PromoAction(PromoActionsEnum.ApplyItemDiscount, new decimal(0), null, true));//marco la promo aplicada por que no hay artículos a los que aplique, pero debe aplicar
                        }
                        break;

                    case "APLICARDESCUENTOARTICULOSSELECCIONADOS":                /*Application SPANISH*/
                    case "APPLYSELECTEDITEMSDISCOUNT":                            /*Application ENGLISH*/
                        if (parametros.Count != 1) throw new ArgumentException("Se esperaba 1 parámetros en la función APPLYSELECTEDITEMSDISCOUNT recibidos: " + parametros.Count);
                        // Works on the articles that earlier CADA rounds flagged with
                        // SelectedForEachSame, not on a condition argument, which is why it takes
                        // a single argument.
                        List<ArticleCadaApplication> productState_6_6 = articleList.Where(x => x.SelectedForEachSame).ToList();
                        if (productState_6_6.Count > 0) productState_6_6.ForEach(delegate (ArticleCadaApplication x)
                        {
                            ContenedorObjetos contenedor = contenedorPrincipal.CreateNewContext();
                            contenedor.setProperty("Line", x.Article);
                            contenedor.setProperty("Linea", x.Article);
                            NodoArbolExcecutor four_four = new NodoArbolExcecutor(parametros[0], contenedor);
                            decimal value_6_6 = new decimal(0);
                            object valor_6_6_object = four_four.GetValorNodoNoPrincipal();
                            if (valor_6_6_object is decimal) value_6_6 = (decimal)valor_6_6_object;
                            else value_6_6 = decimal.Parse(four_four.GetValorNodoNoPrincipal().ToString());
                            x.MarkPromoApplied();
                            retorno.Add(new PromoAction(PromoActionsEnum.ApplyItemDiscount, value_6_6, x.Article.InvoiceArticleID, true));
                        });
                        else
                        {
                            retorno.Add(new PromoAction(PromoActionsEnum.ApplyItemDiscount, new decimal(0), null, true));//marco la promo aplicada por que no hay artículos a los que aplique, pero debe aplicar
                        }
                        break;

                    case "SETEARPRECIOSARTICULOSSELECCIONADOS":
                    case "SETSELECTEDITEMSPRICE":
                        if (parametros.Count != 1) throw new ArgumentException("Se esperaba 1 parámetros en la función SETSELECTEDITEMSPRICE recibidos: " + parametros.Count);
                        // Same selection as the selected-items discount, but the value is a target
                        // price and goes through the conversion to a percentage.
                        List<ArticleCadaApplication> productState_7_7 = articleList.Where(x => x.SelectedForEachSame).ToList();
                        if (productState_7_7.Count > 0) productState_7_7.ForEach(delegate (ArticleCadaApplication x)
                        {
                            ContenedorObjetos contenedor = contenedorPrincipal.CreateNewContext();
                            contenedor.setProperty("Line", x.Article);
                            contenedor.setProperty("Linea", x.Article);
                            NodoArbolExcecutor leaf = new NodoArbolExcecutor(parametros[0], contenedor);
                            decimal value_7_7 = new decimal(0);
                            object valor_7_7_object = leaf.GetValorNodoNoPrincipal();
                            if (valor_7_7_object is decimal) value_7_7 = (decimal)valor_7_7_object;
                            else value_7_7 = decimal.Parse(leaf.GetValorNodoNoPrincipal().ToString());
                            x.MarkPromoApplied();
                            if (functionName.StartsWith("SET"))
                            {
                                if (x.Article.ItemUnitPrice > value_7_7) //UnitPrice sin IVA
                                {
                                    retorno.Add(new PromoAction(PromoActionsEnum.ApplyItemDiscount, 100 * (1 - (value_7_7 / x.Article.ItemUnitPrice)), x.Article.InvoiceArticleID, true));
                                }
                            }
                            else
                            {/*En este caso se usa el parámetro del método para modificar el precio original (funciones DiscountOnAllProducts y DiscountOnCheapestProduct)*/
                                retorno.Add(new PromoAction(PromoActionsEnum.UpdateItemPrice, value_7_7, x.Article.InvoiceArticleID, true));
                            }
                        });
                        else
                        {
                            retorno.Add(new PromoAction(PromoActionsEnum.ApplyItemDiscount, new decimal(0), null, true));//marco la promo aplicada por que no hay artículos a los que aplique, pero debe aplicar
                        }
                        break;

                    // An unknown name throws here and ends up in the wrapper below.
                    default:
                        throw new Exception(String.Format("Función {0} no definida", functionName));
                }
            }
            catch (Exception ex)
            {
                // Every failure, including the argument count checks, is rethrown as a plain
                // Exception that carries only this message followed by the inner message.
                throw new Exception("Error en la llamada a función, compruebe la cantidad y tipo de parámetros.\n" + ex.Message);
            }

            return retorno;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="action">Nodo función</param>
        /// <param name="articleList"></param>
        /// <param name="contenedorPrincipal"></param>
        /// <returns></returns>
        private List<PromoAction> CreateActionList(NodoArbol action, List<ArticleCadaApplication> articleList, ContenedorObjetos contenedorPrincipal, List<List<NodoArbol>> listasCADA_OR)
        {
            // CADA version: tries the OR alternatives in order and repeats the single-level action
            // once for each group of articles that satisfies every condition in an alternative.
            List<PromoAction> retorno = new List<PromoAction>();
            /******************SPECIAL OPERATOR HANDLING********************************/
            int cantPosibles;
            bool isStillApplying;
            List<ArticleCadaApplication> articleForCADA = new List<ArticleCadaApplication>();
            int retorno_count;
            // Each mainList is one OR alternative holding its leaf conditions.
            foreach (var mainList in listasCADA_OR)//Palobro en cada()
            {
                // As soon as one alternative produced actions, the rest are not tried.
                if (retorno.Count > 0) break;//Si ya tiene una regla de retorno no busco mas
                cantPosibles = 0;
                // A fresh mark for each alternative; the articles consumed by its rounds carry
                // this mark, so one article is not counted twice within the same alternative.
                string mark = Guid.NewGuid().ToString(); //cada vez que ejecutó esto está desmarcando artículos previamente marcados.. Corregido en ArticleCadaApplication.PromoUtilization con primitiva List<string>
                isStillApplying = true;
                articleForCADA = new List<ArticleCadaApplication>();
                retorno_count = 0;
                // Each pass of this loop is one round that tries to gather one more full group of
                // articles.
                while (isStillApplying)//Pregunto por si no puedo seguir usando unidades de la misma regla, o tengo unidades por verdadero.
                {
                    // Membership (amount) conditions come first and set cantPosibles, the number
                    // of rounds allowed.
                    foreach (var nodo in mainList.Where(x => x.TipoNodo == TiposNodo.Pertenencia))//Tipo nodo condicional de frase = 'PERTENECE'
                    {
                        if (isStillApplying == false) break;//Le dije que no puedo agregar mas al carro y el al menos puede brindarme otro nodo valido.
                        NodoArbol unidades = nodo;

                        // The left child is the amount threshold; the right child is the article
                        // condition.
                        NodoArbolExcecutor firstParam = new NodoArbolExcecutor(unidades.getHijoIzq(), contenedorPrincipal);
                        decimal numerator = new decimal(0);
                        object numeratorObj = firstParam.GetValorNodoNoPrincipal();
                        if (numeratorObj is decimal) numerator = (decimal)numeratorObj;
                        else numerator = decimal.Parse(firstParam.GetValorNodoNoPrincipal().ToString());
                        // The sum ignores marks and promoted flags, so the amount is measured over
                        // every matching article in the invoice.
                        List<ArticleCadaApplication> state = GetAllArticleThatAplly(unidades.getHijoDer(), articleList, contenedorPrincipal, null, false);
                        // Sum of ItemUnitPrice over the matching articles, one unit price per
                        // article entry.
                        decimal total = state.Sum(art => art.Article.ItemUnitPrice); //UnitPrice sin IVA
                        int numToCheck = 0;
                        // Whole multiples of the threshold reached: a threshold of 100 with
                        // matching prices 120 and 130 gives total 250 and 2 rounds.
                        if (total > 0) numToCheck = (int)(total / numerator);
                        if (numToCheck > 0)
                        {
                            // With several amount conditions, the smallest count wins; counts of 3
                            // and 2 give 2.
                            if (cantPosibles == 0 || numToCheck < cantPosibles) //El minimo viajara en la lista.
                            {
                                cantPosibles = numToCheck;
                            }//El minimo de los posibles.
                        }
                        else
                        {//no es posible aplicar de ninguna manera.
                            // If any amount condition is not reached even once, the count is reset
                            // to 0 and the alternative stops.
                            cantPosibles = 0;//limpio los errores de nodos anteriores.
                            isStillApplying = false;//termino de añadir al carro y no cumplio con todos los acumulables.
                        }
                    }

                    // The counting conditions (CANTIDADNVECES types) take articles one by one and
                    // consume them for this alternative.
                    var nodosNoPorcentaje = mainList.Where(x => x.TipoNodo != TiposNodo.Pertenencia).ToList();
                    if (nodosNoPorcentaje.Any())//Tipo nodo condicional de frase = 'CADA'
                    {
                        foreach (var nodo in nodosNoPorcentaje)
                        {
                            if (isStillApplying == false) break;//Le dije que no puedo agregar mas al carro y el al menos puede brindarme otro nodo valido.
                            NodoArbol unidades = nodo;
                            NodoArbolExcecutor firstParam = new NodoArbolExcecutor(unidades.getHijoIzq(), contenedorPrincipal);
                            // The left child must produce an integer text: the number of units
                            // required per round.
                            int individualCant = int.Parse(firstParam.GetValorNodoNoPrincipal().ToString());
                            List<ArticleCadaApplication> individualArticles = new List<ArticleCadaApplication>();
                            // Articles already used by earlier rounds of this alternative are
                            // excluded through the mark.
                            var filteredByCadaFamilia = GetAllArticleThatAplly(unidades.getHijoDer(), articleList, contenedorPrincipal, mark, false);
                            // The weighted form requires the n units to share one ArticleCode: the
                            // first code group with at least n entries is used.
                            if (unidades.TipoNodo == TiposNodo.CantidadNVecesPonderable)
                            {
                                var agrupados = filteredByCadaFamilia.GroupBy(x => x.Article.ArticleCode).ToList();
                                var isMatch = agrupados.Where(x => x.Count() >= individualCant).FirstOrDefault();
                                if (isMatch != null) individualArticles = isMatch.ToList();
                            }
                            else if (unidades.TipoNodo == TiposNodo.CantidadNVecesUnico)
                            {
                                // The unique form accepts any n matching articles, whatever their
                                // codes.
                                individualArticles = filteredByCadaFamilia;
                            }

                            int i;
                            // Takes up to n unmarked articles and marks them; with 5 matching
                            // articles and n = 2, rounds take 2, 2 and then only 1.
                            for (i = 0; i < individualArticles.Count && i < individualCant; i++)
                            {
                                var canAdd = individualArticles.Where(x => !x.PromoUtilizationMark.Contains(mark)).FirstOrDefault();
                                if (canAdd == null)
                                {
                                    isStillApplying = false;
                                    throw new NotImplementedException("Solo quiero ver cuando llega acá. Mateo");
                                }
                                else
                                {
                                    // Adding the mark consumes the article for later rounds of
                                    // this alternative.
                                    canAdd.PromoUtilizationMark.Add(mark);//Esto de vuelta
                                    articleForCADA.Add(canAdd);
                                }
                            }
                            // Fewer than n articles were found, so this round, and the loop, stop:
                            // in the 5-article example, the third round ends here.
                            if (i != individualCant)
                            {//no es posible aplicar de ninguna manera.
                                isStillApplying = false;//termino de añadir al carro y no cumplio con todos los acumulables.
                            }
                        }//Salieron del primer for each

                        // All counting conditions were met in this round.
                        if (isStillApplying)
                        {
                            // When amount conditions also exist, the number of action batches is
                            // capped at cantPosibles; with no amount condition, there is no cap.
                            if (cantPosibles == 0 || retorno_count < cantPosibles)//permitir un máximo en EACH SAME FRASE CADA()
                            {
                                retorno_count++;
                                // Flags this round's articles so that the selected-items functions
                                // act on them.
                                articleForCADA.ForEach(x => x.MarkAsSelectedForEachSame());
                                // Builds one batch of actions for the round; the articles it
                                // touches are flagged as promoted and are skipped by later
                                // searches that exclude promoted articles.
                                retorno.AddRange(CreateActionList(action, articleList, contenedorPrincipal));
                                articleForCADA.Clear();
                            }
                        }
                        else
                        {
                            // A failed round discards its partial group, but the marks already
                            // added stay, so those articles remain consumed for this alternative.
                            articleForCADA.Clear();
                        }
                    }
                    else
                    {
                        /*Aca es donde se define "Y el mismo se repite (n) veces, n es cantidad de pares válidos encontrados", tiene sentido si cantPosibles > 0*/
                        for (int globalRepet = 0; globalRepet < cantPosibles; globalRepet++)
                        {
                            // With only amount conditions, the action is built cantPosibles times;
                            // in the example with 250 over a threshold of 100, twice.
                            retorno.AddRange(CreateActionList(action, articleList, contenedorPrincipal));
                        }
                        // Amount-only alternatives need just one pass, since cantPosibles already
                        // gives the repetitions.
                        isStillApplying = false;
                    }
                }//Cuando termina de ver que artículos quiere agregar, fue especulativo al momento de poder comprender la naturaleza por la que no dio la respuesta esperada
            }
            return retorno;
        }

        private ArticleCadaApplication GetArticleThatAplly(NodoArbol articleCondition, List<ArticleCadaApplication> articleList, ContenedorObjetos contenedorPrincipal, bool ignoreIfPromoApplied)
        {
            // Returns the first match in list order, or null when none matches.
            var lista = GetAllArticleThatAplly(articleCondition, articleList, contenedorPrincipal, null, ignoreIfPromoApplied);
            if (lista.Count == 0) return null;
            return lista[0];
        }

        private List<ArticleCadaApplication> GetAllArticleThatAplly(NodoArbol articleCondition, List<ArticleCadaApplication> allArticleList, ContenedorObjetos contenedorPrincipal, string markToIgnore, bool ignoreIfPromoApplied)
        {
            // Filters the articles by evaluating a condition once per article, with that article
            // bound as the line.
            List<ArticleCadaApplication> retorno = new List<ArticleCadaApplication>();

            foreach (ArticleCadaApplication articulo in allArticleList)
            {
                // A null or blank mark disables the mark filter; otherwise articles carrying the
                // mark are skipped.
                if (!string.IsNullOrWhiteSpace(markToIgnore) && articulo.PromoUtilizationMark.Contains(markToIgnore)) continue;
                // When asked, articles that already received a promotion in this run are skipped.
                if (ignoreIfPromoApplied && articulo.PromoAppliedMark) continue;

                // A new context per article keeps one article's line binding from reaching the
                // next evaluation.
                ContenedorObjetos contenedorEspecifico = contenedorPrincipal.CreateNewContext();

                contenedorEspecifico.setProperty("Line", articulo.Article);
                contenedorEspecifico.setProperty("Linea", articulo.Article);
                NodoArbolExcecutor executor = new NodoArbolExcecutor(articleCondition, contenedorEspecifico);
                // Articles are added in the order of the input list, which callers rely on for
                // "first match" and tie-breaking.
                if (executor.Excecute())
                    retorno.Add(articulo);
            }

            return retorno;
        }
    }
}
