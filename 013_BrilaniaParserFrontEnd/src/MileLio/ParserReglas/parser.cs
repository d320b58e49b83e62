using System.Collections;
using Brilania.PromocionesCommons.Interfaces;
using TUVienna.CS_CUP.Runtime;

namespace MileLio.ParserReglas
{
    /// <summary>
    /// Parser LALR de las reglas de promociones y comisiones: gramática en ReglasParser.cup, tablas en
    /// parser.tables.cs, acciones en cup.act.cs (CUP_parser_actions), tokens en Yylex.
    /// </summary>
    public partial class parser : lr_parser
    {
        public parser() : base() { }

        public parser(Scanner s) : base(s) { }

        public override short[][] production_table() { return _production_table; }

        public override short[][] action_table() { return _action_table; }

        public override short[][] reduce_table() { return _reduce_table; }

        protected CUP_parser_actions action_obj;

        protected override void init_actions()
        {
            action_obj = new CUP_parser_actions(this);
        }

        /// <summary>
        /// Every reduction goes to the CUP_parser_actions object created in init_actions.
        /// </summary>
        public override Symbol do_action(int act_num, lr_parser CUP_parser_parser, Stack stack, int top)
        {
            return action_obj.CUP_parser_do_action(act_num, CUP_parser_parser, stack, top);
        }

        /// <summary>
        /// Compila una condición (reglas de comisión): sin cláusula CADA ni acción.
        /// </summary>
        public static ParsedRule GenerarArbol(string textoCondicion)
        {
            // With null CADA and action texts, Yylex still emits both section markers before EOF.
            return GenerarArbol(textoCondicion, null, null);
        }

        /// <summary>
        /// Compila una regla de promoción: condición, cláusula CADA y acción.
        /// </summary>
        public static ParsedRule GenerarArbol(IPromoRule regla)
        {
            return GenerarArbol(regla.ConditionText, regla.ForEachText, regla.ActionText);
        }

        private static ParsedRule GenerarArbol(string condicion, string cada, string accion)
        {
            parser p = new parser(new Yylex(condicion, cada, accion));
            // A new lexer and parser are built for each call, because Yylex keeps its position as
            // state. The value of the start symbol is the ParsedRule.
            return (ParsedRule)p.parse().value;
        }

        /// <summary>
        /// Los operadores y palabras reservadas del lenguaje de reglas.
        /// </summary>
        public static string[] GetOperacionesValidas()
        {
            return Yylex.GetOperacionesValidas();
        }
    }
}
