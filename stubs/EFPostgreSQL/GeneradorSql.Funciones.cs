// Stand-in: EF4 provider services for PostgreSQL through Npgsql. Canonical functions of EF (string, date, math) and store functions, written as PostgreSQL's.
using System;
using System.Collections.Generic;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;
using System.Linq;

namespace EFPostgreSQL
{
    internal sealed partial class GeneradorSql
    {
        public override ISqlFragment Visit(DbFunctionExpression e)
        {
            if (e.Function.NamespaceName == "Edm") return FuncionCanonica(e);
            return FuncionAlmacen(e);
        }

        private ISqlFragment FuncionAlmacen(DbFunctionExpression e)
        {
            var b = new SqlBuilder();
            b.Append(NombreFuncion(e.Function));
            if (PropiedadBool(e.Function, "NiladicFunctionAttribute")) return b;
            b.Append("(");
            for (int i = 0; i < e.Arguments.Count; i++)
            {
                if (i > 0) b.Append(", ");
                b.Append(e.Arguments[i].Accept(this));
            }
            b.Append(")");
            return b;
        }

        /// <summary>Arma texto con los argumentos traducidos: en la plantilla {0}, {1}... son los argumentos.</summary>
        private SqlBuilder Plantilla(string plantilla, IList<DbExpression> argumentos)
        {
            var b = new SqlBuilder();
            int i = 0;
            while (i < plantilla.Length)
            {
                int abre = plantilla.IndexOf('{', i);
                if (abre < 0) { b.Append(plantilla.Substring(i)); break; }
                if (abre > i) b.Append(plantilla.Substring(i, abre - i));
                int cierra = plantilla.IndexOf('}', abre);
                int n = int.Parse(plantilla.Substring(abre + 1, cierra - abre - 1));
                b.Append(argumentos[n].Accept(this));
                i = cierra + 1;
            }
            return b;
        }

        private static readonly Dictionary<string, string> plantillas = new Dictionary<string, string>(StringComparer.Ordinal)
        {
            // Cadenas (como SQL Server con su intercalacion habitual, las busquedas no distinguen mayusculas)
            { "Concat", "({0} || {1})" },
            { "Contains", "(strpos(lower({0}), lower({1})) > 0)" },
            { "StartsWith", "starts_with(lower({0}), lower({1}))" },
            { "EndsWith", "(right(lower({0}), char_length({1})) = lower({1}))" },
            { "IndexOf", "strpos({1}, {0})" },
            { "ToUpper", "upper({0})" },
            { "ToLower", "lower({0})" },
            { "Trim", "btrim({0})" },
            { "LTrim", "ltrim({0})" },
            { "RTrim", "rtrim({0})" },
            { "Length", "char_length({0})" },
            { "Left", "left({0}, {1})" },
            { "Right", "right({0}, {1})" },
            { "Reverse", "reverse({0})" },
            { "Replace", "replace({0}, {1}, {2})" },
            // Fechas
            { "Year", "CAST(date_part('year', {0}) AS int4)" },
            { "Month", "CAST(date_part('month', {0}) AS int4)" },
            { "Day", "CAST(date_part('day', {0}) AS int4)" },
            { "Hour", "CAST(date_part('hour', {0}) AS int4)" },
            { "Minute", "CAST(date_part('minute', {0}) AS int4)" },
            { "Second", "CAST(floor(date_part('second', {0})) AS int4)" },
            { "Millisecond", "(CAST(floor(date_part('milliseconds', {0})) AS int4) % 1000)" },
            { "DayOfYear", "CAST(date_part('doy', {0}) AS int4)" },
            { "GetTotalOffsetMinutes", "CAST(date_part('timezone', {0}) / 60 AS int4)" },
            { "CurrentDateTime", "LOCALTIMESTAMP" },
            { "CurrentUtcDateTime", "CAST(now() AT TIME ZONE 'UTC' AS timestamp)" },
            { "CurrentDateTimeOffset", "now()" },
            { "TruncateTime", "date_trunc('day', {0})" },
            { "AddYears", "({0} + ({1}) * INTERVAL '1 year')" },
            { "AddMonths", "({0} + ({1}) * INTERVAL '1 month')" },
            { "AddDays", "({0} + ({1}) * INTERVAL '1 day')" },
            { "AddHours", "({0} + ({1}) * INTERVAL '1 hour')" },
            { "AddMinutes", "({0} + ({1}) * INTERVAL '1 minute')" },
            { "AddSeconds", "({0} + ({1}) * INTERVAL '1 second')" },
            { "AddMilliseconds", "({0} + ({1}) * INTERVAL '1 millisecond')" },
            { "AddMicroseconds", "({0} + ({1}) * INTERVAL '1 microsecond')" },
            { "AddNanoseconds", "({0} + ({1}) / 1000 * INTERVAL '1 microsecond')" },
            { "DiffYears", "CAST(date_part('year', {1}) - date_part('year', {0}) AS int4)" },
            { "DiffMonths", "CAST((date_part('year', {1}) - date_part('year', {0})) * 12 + date_part('month', {1}) - date_part('month', {0}) AS int4)" },
            { "DiffDays", "(CAST({1} AS date) - CAST({0} AS date))" },
            { "DiffHours", "CAST(floor(date_part('epoch', date_trunc('hour', {1}) - date_trunc('hour', {0})) / 3600) AS int4)" },
            { "DiffMinutes", "CAST(floor(date_part('epoch', date_trunc('minute', {1}) - date_trunc('minute', {0})) / 60) AS int4)" },
            { "DiffSeconds", "CAST(floor(date_part('epoch', date_trunc('second', {1}) - date_trunc('second', {0}))) AS int4)" },
            { "DiffMilliseconds", "CAST(floor(date_part('epoch', {1} - {0}) * 1000) AS int4)" },
            { "DiffMicroseconds", "CAST(floor(date_part('epoch', {1} - {0}) * 1000000) AS int8)" },
            { "DiffNanoseconds", "CAST(floor(date_part('epoch', {1} - {0}) * 1000000000) AS int8)" },
            { "CreateDateTime", "make_timestamp({0}, {1}, {2}, {3}, {4}, {5})" },
            { "CreateTime", "make_interval(0, 0, 0, 0, {0}, {1}, {2})" },
            // Numeros
            { "Abs", "abs({0})" },
            { "Ceiling", "ceil({0})" },
            { "Floor", "floor({0})" },
            { "Power", "power({0}, {1})" },
            { "BitwiseAnd", "({0} & {1})" },
            { "BitwiseOr", "({0} | {1})" },
            { "BitwiseXor", "({0} # {1})" },
            { "BitwiseNot", "(~ {0})" },
            { "NewGuid", "gen_random_uuid()" },
        };

        private ISqlFragment FuncionCanonica(DbFunctionExpression e)
        {
            string nombre = e.Function.Name;
            IList<DbExpression> a = e.Arguments;
            switch (nombre)
            {
                case "Substring":
                    return Plantilla("substr({0}, {1}, {2})", a);
                case "Round":
                case "Truncate":
                    {
                        string f = nombre == "Round" ? "round" : "trunc";
                        string tipo = TipoSql(e.ResultType);
                        if (a.Count == 1) return Plantilla(f + "({0})", a);
                        // round(x, n) solo existe para numeric en PostgreSQL
                        var b = new SqlBuilder();
                        b.Append("CAST(" + f + "(CAST(");
                        b.Append(a[0].Accept(this));
                        b.Append(" AS numeric), ");
                        b.Append(a[1].Accept(this));
                        b.Append(") AS " + tipo + ")");
                        return b;
                    }
                case "Count":
                case "BigCount":
                case "Sum":
                case "Avg":
                case "Min":
                case "Max":
                    throw new NotSupportedException("Agregado " + nombre + " fuera de un GroupBy.");
            }
            string plantilla;
            if (plantillas.TryGetValue(nombre, out plantilla)) return Plantilla(plantilla, a);
            throw new NotSupportedException("Funcion canonica no soportada por el proveedor de PostgreSQL: Edm." + nombre);
        }
    }
}
