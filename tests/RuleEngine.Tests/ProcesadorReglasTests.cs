/*
 * Tests ProcesadorReglas using small in-file implementations of the invoice, article, rule and
 * variable interfaces. CompileRegla turns the condition, for-each and action texts into a
 * ParsedRule, or throws RulesParserMainException. ExcecutePromo runs a promo on an invoice and its
 * object container. GetComsReglaThatApplies picks the commission rule whose condition holds, with
 * @ names resolved from business variables. Rule text uses Spanish keywords such as CADA, NO, Y, O
 * and COMIENZACON.
 */
using System.Collections.Generic;
using System.Linq;
using Brilania.PromocionesCommons;
using Brilania.PromocionesCommons.Exceptions;
using Brilania.PromocionesCommons.Interfaces;
using MileLio.CommisionsEngine;
using MileLio.ParserReglas;
using Xunit;

namespace RuleEngine.Tests
{
    public class ProcesadorReglasTests
    {
        class Linea : IInvoiceArticle
        {
            public string InvoiceArticleID { get; set; }
            public string ArticleCode { get; set; }
            public decimal ItemUnitPrice { get; set; }
            public bool IsReturnItem { get { return false; } }
        }

        class Factura : IInvoice
        {
            public List<IInvoiceArticle> Articles { get; set; }
            /// <summary>
            /// Total adds unit prices only, with no quantities, so each line counts once.
            /// </summary>
            public decimal Total { get { return Articles.Sum(x => x.ItemUnitPrice); } }
            public string Client { get; set; }
        }

        class Regla : IPromoRule, IComsRule
        {
            public string ConditionText { get; set; }
            public string ForEachText { get; set; }
            public string ActionText { get; set; }
            /// <summary>
            /// Only the condition text is exposed as the rule's text.
            /// </summary>
            public string TextoRegla { get { return ConditionText; } }
        }

        class Variable : IBusinessVariable
        {
            public string Name { get; set; }
            public object Value { get; set; }
        }

        /// <summary>
        /// Creates one A1 line per price, with ids "1", "2" and so on, plus a fixed B2 line at 50;
        /// NuevaFactura(100, 100, 100) therefore totals 350.
        /// </summary>
        static Factura NuevaFactura(params decimal[] preciosA1)
        {
            var lineas = preciosA1.Select((p, i) => (IInvoiceArticle)new Linea { InvoiceArticleID = (i + 1).ToString(), ArticleCode = "A1", ItemUnitPrice = p }).ToList();
            lineas.Add(new Linea { InvoiceArticleID = "9", ArticleCode = "B2", ItemUnitPrice = 50 });
            return new Factura { Articles = lineas, Client = "Ana" };
        }

        /// <summary>
        /// Shared by the tests; the instance is never modified.
        /// </summary>
        static readonly Regla promo = new Regla
        {
            ConditionText = "Factura.Total >= 300",
            ForEachText = "CADA(2, Linea.ArticleCode = 'A1')",
            ActionText = "APLICARDESCUENTOARTICULOSSELECCIONADOS(10)"
        };

        [Fact]
        public void PromoRuleParsesAndAppliesToEachPairOfMatchingArticles()
        {
            ParsedRule pr = ProcesadorReglas.getInstance().CompileRegla(promo);
            Assert.Equal(TiposNodo.mayorOIgual, pr.MainCondition.TipoNodo);
            Assert.Equal("Factura.Total", pr.MainCondition.getHijoIzq().getRutaCompletaLlamadoPropiedad());
            Assert.Equal(TiposNodo.Cada, pr.ForEach_OR_Rules.Single().TipoNodo);

            Factura f = NuevaFactura(100, 100, 100);
            var procesador = ProcesadorReglas.getInstance();
            // 350 ≥ 300, and the three A1 lines form one full pair for CADA(2, …).
            List<PromoAction> acciones = procesador.ExcecutePromo(promo, f, procesador.CreateContenedorObjetos(f));

            // Three A1 lines make one pair: only its two lines get the 10% discount.
            Assert.Equal(new[] { "1", "2" }, acciones.Select(x => x.InvoiceArticleID).ToArray());
            Assert.All(acciones, x => { Assert.Equal(PromoActionsEnum.ApplyItemDiscount, x.Action); Assert.Equal(10m, x.Discount); });

            Factura chica = NuevaFactura(100, 100);
            // 100 + 100 + 50 = 250 < 300, so the promo does not apply and the result is null, not
            // an empty list.
            Assert.Null(procesador.ExcecutePromo(promo, chica, procesador.CreateContenedorObjetos(chica)));
        }

        [Fact]
        public void SyntaxErrorIsReportedAsRulesParserMainException()
        {
            // The comparison has no right operand.
            var mala = new Regla { ConditionText = "Factura.Total >", ForEachText = "", ActionText = "APLICARDESCUENTOFACTURA(5)" };
            var ex = Assert.Throws<RulesParserMainException>(() => ProcesadorReglas.getInstance().CompileRegla(mala));
            Assert.Equal("Error de sintaxis", ex.Message);
        }

        [Fact]
        public void CompileRejectsAnUnknownAction()
        {
            var regla = new Regla { ConditionText = "Factura.Total > 0", ForEachText = "", ActionText = "REGALAR(5)" };
            var ex = Assert.Throws<RulesParserMainException>(() => ProcesadorReglas.getInstance().CompileRegla(regla));
            Assert.Equal("Función no definida: REGALAR", ex.Message);
        }

        [Fact]
        public void ComsRuleThatAppliesHonoursPrecedenceAndBusinessVariables()
        {
            Factura f = NuevaFactura(100, 100); // Total 250
            var reglas = new List<Regla>
            {
                new Regla { ConditionText = "Factura.Total < 2 * @Minimo + 50" },                           // 250 < 250: no
                new Regla { ConditionText = "NO Factura.Client COMIENZACON 'X' Y Factura.Total - 50 = @Minimo * 2 O 1 = 2" },
            };
            // @Minimo in the rule text resolves to this variable by name, without the @.
            var variables = new List<Variable> { new Variable { Name = "Minimo", Value = 100m } };

            IComsRule aplica = ProcesadorReglas.getInstance().GetComsReglaThatApplies(f, reglas, variables);

            // Rule 1 is rejected only if * binds before +: 2 × 100 + 50 = 250, and 250 < 250 is
            // false, whereas 2 × (100 + 50) = 300 would make it true. In rule 2, "Ana" does not
            // start with 'X' and 250 − 50 = 200 = 100 × 2, so the condition is true whatever 1 = 2
            // adds.
            Assert.Same(reglas[1], aplica);
        }
    }
}
