// Stand-in: EF4 provider services for PostgreSQL through Npgsql. The visit of every kind of EF4 expression.
using System;
using System.Collections.Generic;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;
using System.Globalization;
using System.Linq;
using System.Text;

namespace EFPostgreSQL
{
    internal sealed partial class GeneradorSql
    {
        #region Expresiones escalares

        public override ISqlFragment Visit(DbExpression e)
        {
            throw new NotSupportedException("Expresion no soportada: " + e.ExpressionKind);
        }

        public override ISqlFragment Visit(DbAndExpression e) { return Binaria(e.Left, " AND ", e.Right); }
        public override ISqlFragment Visit(DbOrExpression e) { return Binaria(e.Left, " OR ", e.Right); }

        private SqlBuilder Binaria(DbExpression izquierda, string operador, DbExpression derecha)
        {
            var b = new SqlBuilder();
            b.Append("(");
            b.Append(izquierda.Accept(this));
            b.Append(operador);
            b.Append(derecha.Accept(this));
            b.Append(")");
            return b;
        }

        public override ISqlFragment Visit(DbNotExpression e)
        {
            var noVacio = e.Argument as DbIsEmptyExpression;
            if (noVacio != null) return VisitIsEmpty(noVacio, true);
            var noNulo = e.Argument as DbIsNullExpression;
            if (noNulo != null) return VisitIsNull(noNulo, true);
            var doble = e.Argument as DbNotExpression;
            if (doble != null) return doble.Argument.Accept(this);
            var b = new SqlBuilder();
            b.Append("(NOT (");
            b.Append(e.Argument.Accept(this));
            b.Append("))");
            return b;
        }

        public override ISqlFragment Visit(DbIsNullExpression e) { return VisitIsNull(e, false); }

        private ISqlFragment VisitIsNull(DbIsNullExpression e, bool negar)
        {
            var b = new SqlBuilder();
            b.Append("(");
            b.Append(e.Argument.Accept(this));
            b.Append(negar ? " IS NOT NULL)" : " IS NULL)");
            return b;
        }

        public override ISqlFragment Visit(DbIsEmptyExpression e) { return VisitIsEmpty(e, false); }

        private ISqlFragment VisitIsEmpty(DbIsEmptyExpression e, bool negar)
        {
            var b = new SqlBuilder();
            b.Append(negar ? "(EXISTS (" : "(NOT EXISTS (");
            b.Append(VisitExpressionEnsureSqlStatement(e.Argument));
            b.Append("))");
            return b;
        }

        public override ISqlFragment Visit(DbComparisonExpression e)
        {
            string op;
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Equals: op = " = "; break;
                case DbExpressionKind.NotEquals: op = " <> "; break;
                case DbExpressionKind.LessThan: op = " < "; break;
                case DbExpressionKind.LessThanOrEquals: op = " <= "; break;
                case DbExpressionKind.GreaterThan: op = " > "; break;
                case DbExpressionKind.GreaterThanOrEquals: op = " >= "; break;
                default: throw new NotSupportedException(e.ExpressionKind.ToString());
            }
            // El texto se compara sin distinguir mayúsculas, como con la intercalación por omisión de SQL Server
            var primitivo = e.Left.ResultType.EdmType as PrimitiveType;
            if (primitivo != null && primitivo.PrimitiveTypeKind == PrimitiveTypeKind.String)
            {
                var b = new SqlBuilder();
                b.Append("(lower(");
                b.Append(e.Left.Accept(this));
                b.Append(")" + op + "lower(");
                b.Append(e.Right.Accept(this));
                b.Append("))");
                return b;
            }
            return Binaria(e.Left, op, e.Right);
        }

        public override ISqlFragment Visit(DbArithmeticExpression e)
        {
            if (e.ExpressionKind == DbExpressionKind.UnaryMinus)
            {
                var u = new SqlBuilder();
                u.Append("(-(");
                u.Append(e.Arguments[0].Accept(this));
                u.Append("))");
                return u;
            }
            string op;
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Plus: op = " + "; break;
                case DbExpressionKind.Minus: op = " - "; break;
                case DbExpressionKind.Multiply: op = " * "; break;
                case DbExpressionKind.Divide: op = " / "; break;
                case DbExpressionKind.Modulo: op = " % "; break;
                default: throw new NotSupportedException(e.ExpressionKind.ToString());
            }
            return Binaria(e.Arguments[0], op, e.Arguments[1]);
        }

        public override ISqlFragment Visit(DbCaseExpression e)
        {
            var b = new SqlBuilder();
            b.Append("CASE");
            for (int i = 0; i < e.When.Count; i++)
            {
                b.Append(" WHEN ");
                b.Append(e.When[i].Accept(this));
                b.Append(" THEN ");
                b.Append(e.Then[i].Accept(this));
            }
            if (e.Else != null)
            {
                b.Append(" ELSE ");
                b.Append(e.Else.Accept(this));
            }
            b.Append(" END");
            return b;
        }

        public override ISqlFragment Visit(DbCastExpression e)
        {
            var b = new SqlBuilder();
            string destino = TipoSql(e.ResultType);
            bool truncar = EsPrimitivo(e.Argument.ResultType) && EsEntero(Clase(e.ResultType))
                && (Clase(e.Argument.ResultType) == PrimitiveTypeKind.Decimal || Clase(e.Argument.ResultType) == PrimitiveTypeKind.Double
                    || Clase(e.Argument.ResultType) == PrimitiveTypeKind.Single);
            b.Append("CAST(");
            if (truncar) b.Append("trunc(");
            b.Append(e.Argument.Accept(this));
            if (truncar) b.Append(")");
            b.Append(" AS ");
            b.Append(destino);
            b.Append(")");
            return b;
        }

        public override ISqlFragment Visit(DbConstantExpression e)
        {
            if (modoDml) return ParametroDe(e.Value, e.ResultType);
            var b = new SqlBuilder();
            b.Append(Literal(e.Value, e.ResultType));
            return b;
        }

        internal static string Literal(object valor, TypeUsage tipo)
        {
            if (valor == null || valor == DBNull.Value) return "CAST(NULL AS " + TipoSql(tipo) + ")";
            switch (Clase(tipo))
            {
                case PrimitiveTypeKind.Boolean: return (bool)valor ? "TRUE" : "FALSE";
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.SByte:
                case PrimitiveTypeKind.Int16: return "CAST(" + Convert.ToString(valor, CultureInfo.InvariantCulture) + " AS int2)";
                case PrimitiveTypeKind.Int32:
                    {
                        string s = Convert.ToString(valor, CultureInfo.InvariantCulture);
                        return s.StartsWith("-", StringComparison.Ordinal) ? "(" + s + ")" : s;
                    }
                case PrimitiveTypeKind.Int64: return "CAST(" + Convert.ToString(valor, CultureInfo.InvariantCulture) + " AS int8)";
                case PrimitiveTypeKind.Decimal: return "CAST(" + ((decimal)valor).ToString(CultureInfo.InvariantCulture) + " AS numeric)";
                case PrimitiveTypeKind.Single:
                    {
                        float f = Convert.ToSingle(valor, CultureInfo.InvariantCulture);
                        if (float.IsNaN(f) || float.IsInfinity(f)) return "CAST('" + (float.IsNaN(f) ? "NaN" : f > 0 ? "Infinity" : "-Infinity") + "' AS float4)";
                        return "CAST(" + f.ToString("R", CultureInfo.InvariantCulture) + " AS float4)";
                    }
                case PrimitiveTypeKind.Double:
                    {
                        double d = Convert.ToDouble(valor, CultureInfo.InvariantCulture);
                        if (double.IsNaN(d) || double.IsInfinity(d)) return "CAST('" + (double.IsNaN(d) ? "NaN" : d > 0 ? "Infinity" : "-Infinity") + "' AS float8)";
                        return "CAST(" + d.ToString("R", CultureInfo.InvariantCulture) + " AS float8)";
                    }
                case PrimitiveTypeKind.String: return Cadena(Convert.ToString(valor, CultureInfo.InvariantCulture));
                case PrimitiveTypeKind.DateTime:
                    return "TIMESTAMP '" + ((DateTime)valor).ToString("yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture) + "'";
                case PrimitiveTypeKind.DateTimeOffset:
                    return "TIMESTAMPTZ '" + ((DateTimeOffset)valor).ToString("yyyy-MM-dd HH:mm:ss.ffffffzzz", CultureInfo.InvariantCulture) + "'";
                case PrimitiveTypeKind.Time:
                    {
                        var t = (TimeSpan)valor;
                        return "CAST('" + t.Ticks.ToString(CultureInfo.InvariantCulture) + "' AS int8) * INTERVAL '0.1 microseconds'";
                    }
                case PrimitiveTypeKind.Guid: return "CAST('" + ((Guid)valor).ToString("D") + "' AS uuid)";
                case PrimitiveTypeKind.Binary:
                    {
                        var bytes = (byte[])valor;
                        var sb = new StringBuilder("DECODE('");
                        foreach (byte x in bytes) sb.Append(x.ToString("x2", CultureInfo.InvariantCulture));
                        return sb.Append("', 'hex')").ToString();
                    }
            }
            throw new NotSupportedException("Constante no soportada: " + valor.GetType());
        }

        private static string Cadena(string s)
        {
            return "'" + s.Replace("'", "''") + "'";
        }

        public override ISqlFragment Visit(DbNullExpression e)
        {
            var b = new SqlBuilder();
            if (EsPrimitivo(e.ResultType)) b.Append("CAST(NULL AS " + TipoSql(e.ResultType) + ")");
            else b.Append("NULL");
            return b;
        }

        public override ISqlFragment Visit(DbParameterReferenceExpression e)
        {
            var b = new SqlBuilder();
            b.Append("@" + e.ParameterName);
            return b;
        }

        public override ISqlFragment Visit(DbLikeExpression e)
        {
            var b = new SqlBuilder();
            b.Append("(");
            b.Append(e.Argument.Accept(this));
            b.Append(" ILIKE ");
            b.Append(e.Pattern.Accept(this));
            if (e.Escape != null && !(e.Escape is DbNullExpression))
            {
                b.Append(" ESCAPE ");
                b.Append(e.Escape.Accept(this));
            }
            b.Append(")");
            return b;
        }

        public override ISqlFragment Visit(DbVariableReferenceExpression e)
        {
            if (modoDml) throw new NotSupportedException("Referencia a la fila entera en una modificacion.");
            Symbol resultado = symbolTable.Lookup(e.VariableName);
            if (resultado == null) throw new InvalidOperationException("Variable desconocida: " + e.VariableName);
            SqlSelectStatement actual = CurrentSelectStatement;
            if (actual != null && !actual.FromExtents.Contains(resultado)) actual.OuterExtents[resultado] = true;
            if (EsPrimitivo(e.ResultType))
            {
                // Extension de valores simples (SELECT x AS "X"): su unica columna.
                var b = new SqlBuilder();
                b.Append(resultado);
                b.Append(".");
                b.Append(QuoteIdentifier("X"));
                return b;
            }
            isVarRefSingle = true;
            return resultado;
        }

        public override ISqlFragment Visit(DbPropertyExpression e)
        {
            if (modoDml)
            {
                var columna = new SqlBuilder();
                columna.Append(QuoteIdentifier(e.Property.Name));
                return columna;
            }
            SqlBuilder result;
            ISqlFragment instanceSql = e.Instance.Accept(this);
            if (e.Instance is DbVariableReferenceExpression) isVarRefSingle = false;

            var joinSymbol = instanceSql as JoinSymbol;
            if (joinSymbol != null)
            {
                Symbol extension;
                if (!joinSymbol.NameToExtent.TryGetValue(e.Property.Name, out extension))
                    throw new InvalidOperationException("El join no tiene la extension " + e.Property.Name);
                if (EsPrimitivo(e.ResultType))
                {
                    // Entrada de valores simples dentro del join: su columna "X".
                    var valor = new SqlBuilder();
                    if (joinSymbol.IsNestedJoin)
                    {
                        Symbol columnaX;
                        valor.Append(joinSymbol);
                        valor.Append(".");
                        if (extension.Columns.TryGetValue("X", out columnaX)) valor.Append(columnaX);
                        else valor.Append(QuoteIdentifier("X"));
                    }
                    else
                    {
                        valor.Append(extension);
                        valor.Append(".");
                        valor.Append(QuoteIdentifier("X"));
                    }
                    return valor;
                }
                if (joinSymbol.IsNestedJoin) return new SymbolPair(joinSymbol, extension);
                return extension;
            }

            var symbolPair = instanceSql as SymbolPair;
            if (symbolPair != null)
            {
                var columnJoinSymbol = symbolPair.Column as JoinSymbol;
                if (columnJoinSymbol != null)
                {
                    symbolPair.Column = columnJoinSymbol.NameToExtent[e.Property.Name];
                    if (EsPrimitivo(e.ResultType))
                    {
                        Symbol columnaX;
                        var valor = new SqlBuilder();
                        valor.Append(symbolPair.Source);
                        valor.Append(".");
                        if (symbolPair.Column.Columns.TryGetValue("X", out columnaX)) valor.Append(columnaX);
                        else valor.Append(QuoteIdentifier("X"));
                        return valor;
                    }
                    return symbolPair;
                }
                if (symbolPair.Column.Columns.ContainsKey(e.Property.Name))
                {
                    result = new SqlBuilder();
                    result.Append(symbolPair.Source);
                    result.Append(".");
                    result.Append(symbolPair.Column.Columns[e.Property.Name]);
                    return result;
                }
            }

            result = new SqlBuilder();
            result.Append(instanceSql);
            result.Append(".");
            var symbol = instanceSql as Symbol;
            Symbol colSymbol;
            if (symbol != null && symbol.OutputColumnsRenamed && symbol.OutputColumns.TryGetValue(e.Property.Name, out colSymbol))
                result.Append(colSymbol);
            else
                result.Append(QuoteIdentifier(e.Property.Name));
            return result;
        }

        public override ISqlFragment Visit(DbElementExpression e)
        {
            var b = new SqlBuilder();
            b.Append("(");
            b.Append(VisitExpressionEnsureSqlStatement(e.Argument));
            b.Append(")");
            return b;
        }

        public override ISqlFragment Visit(DbNewInstanceExpression e)
        {
            if (e.ResultType.EdmType is CollectionType) return VisitCollectionConstructor(e);
            throw new NotSupportedException("Construccion de filas o entidades fuera de una proyeccion.");
        }

        private ISqlFragment VisitCollectionConstructor(DbNewInstanceExpression e)
        {
            if (e.Arguments.Count == 1 && e.Arguments[0].ExpressionKind == DbExpressionKind.Element)
            {
                var elemento = (DbElementExpression)e.Arguments[0];
                SqlSelectStatement s = VisitExpressionEnsureSqlStatement(elemento.Argument);
                if (s.Top == null) s.Top = Texto("1");
                return s;
            }
            var b = new SqlBuilder();
            if (e.Arguments.Count == 0)
            {
                TypeUsage tipo = TipoElemento(e.ResultType);
                b.Append("SELECT CAST(NULL AS " + TipoSql(tipo) + ") AS " + QuoteIdentifier("X") + " WHERE FALSE");
                return b;
            }
            for (int i = 0; i < e.Arguments.Count; i++)
            {
                if (i > 0) b.Append("\nUNION ALL\n");
                b.Append("SELECT ");
                b.Append(e.Arguments[i].Accept(this));
                b.Append(" AS " + QuoteIdentifier("X"));
            }
            return b;
        }

        private static SqlBuilder Texto(string s)
        {
            var b = new SqlBuilder();
            b.Append(s);
            return b;
        }

        private ISqlFragment VisitNewInstanceExpression(DbNewInstanceExpression e)
        {
            var result = new SqlBuilder();
            var rowType = e.ResultType.EdmType as RowType;
            if (rowType == null) throw new NotSupportedException("Proyeccion de un tipo que no es fila: " + e.ResultType.EdmType.FullName);
            string separador = "";
            for (int i = 0; i < e.Arguments.Count; ++i)
            {
                DbExpression argumento = e.Arguments[i];
                if (argumento.ResultType.EdmType is RowType)
                    throw new NotSupportedException("Filas anidadas en una proyeccion.");
                result.Append(separador);
                result.Append("\n");
                result.Append(argumento.Accept(this));
                result.Append(" AS ");
                result.Append(QuoteIdentifier(rowType.Properties[i].Name));
                separador = ", ";
            }
            return result;
        }

        #endregion

        #region No soportadas (no aparecen en arboles de almacen)

        public override ISqlFragment Visit(DbDerefExpression e) { throw NoSoportada(e); }
        public override ISqlFragment Visit(DbEntityRefExpression e) { throw NoSoportada(e); }
        public override ISqlFragment Visit(DbRefKeyExpression e) { throw NoSoportada(e); }
        public override ISqlFragment Visit(DbIsOfExpression e) { throw NoSoportada(e); }
        public override ISqlFragment Visit(DbOfTypeExpression e) { throw NoSoportada(e); }
        public override ISqlFragment Visit(DbRefExpression e) { throw NoSoportada(e); }
        public override ISqlFragment Visit(DbRelationshipNavigationExpression e) { throw NoSoportada(e); }
        public override ISqlFragment Visit(DbTreatExpression e) { throw NoSoportada(e); }

        private static Exception NoSoportada(DbExpression e)
        {
            return new NotSupportedException("PostgreSQL: expresion no soportada en un arbol de almacen: " + e.ExpressionKind);
        }

        #endregion

        #region Expresiones relacionales

        public override ISqlFragment Visit(DbScanExpression e)
        {
            var b = new SqlBuilder();
            b.Append(NombreTabla(e.Target));
            return b;
        }

        public override ISqlFragment Visit(DbFilterExpression e)
        {
            return VisitFilterExpression(e.Input, e.Predicate, false);
        }

        private SqlSelectStatement VisitFilterExpression(DbExpressionBinding input, DbExpression predicate, bool negatePredicate)
        {
            Symbol fromSymbol;
            SqlSelectStatement result = VisitInputExpression(input.Expression, input.VariableName, input.VariableType, out fromSymbol);
            if (!IsCompatible(result, DbExpressionKind.Filter))
                result = CreateNewSelectStatement(result, input.VariableName, input.VariableType, out fromSymbol);
            selectStatementStack.Push(result);
            symbolTable.EnterScope();
            AddFromSymbol(result, input.VariableName, fromSymbol);
            if (!result.Where.IsEmpty) result.Where.Append(" AND ");
            if (negatePredicate) result.Where.Append("NOT (");
            result.Where.Append(predicate.Accept(this));
            if (negatePredicate) result.Where.Append(")");
            symbolTable.ExitScope();
            selectStatementStack.Pop();
            return result;
        }

        public override ISqlFragment Visit(DbProjectExpression e)
        {
            Symbol fromSymbol;
            SqlSelectStatement result = VisitInputExpression(e.Input.Expression, e.Input.VariableName, e.Input.VariableType, out fromSymbol);
            if (!IsCompatible(result, e.ExpressionKind))
                result = CreateNewSelectStatement(result, e.Input.VariableName, e.Input.VariableType, out fromSymbol);
            selectStatementStack.Push(result);
            symbolTable.EnterScope();
            AddFromSymbol(result, e.Input.VariableName, fromSymbol);
            var nueva = e.Projection as DbNewInstanceExpression;
            if (nueva != null) result.Select.Append(VisitNewInstanceExpression(nueva));
            else
            {
                result.Select.Append(e.Projection.Accept(this));
                if (EsPrimitivo(e.Projection.ResultType)) result.Select.Append(" AS " + QuoteIdentifier("X"));
            }
            isVarRefSingle = false;
            symbolTable.ExitScope();
            selectStatementStack.Pop();
            return result;
        }

        public override ISqlFragment Visit(DbSortExpression e)
        {
            Symbol fromSymbol;
            SqlSelectStatement result = VisitInputExpression(e.Input.Expression, e.Input.VariableName, e.Input.VariableType, out fromSymbol);
            if (!IsCompatible(result, e.ExpressionKind))
                result = CreateNewSelectStatement(result, e.Input.VariableName, e.Input.VariableType, out fromSymbol);
            selectStatementStack.Push(result);
            symbolTable.EnterScope();
            AddFromSymbol(result, e.Input.VariableName, fromSymbol);
            AddSortKeys(result.OrderBy, e.SortOrder);
            symbolTable.ExitScope();
            selectStatementStack.Pop();
            return result;
        }

        private void AddSortKeys(SqlBuilder orderBy, IList<DbSortClause> sortKeys)
        {
            string separador = "";
            foreach (DbSortClause clave in sortKeys)
            {
                orderBy.Append(separador);
                orderBy.Append(clave.Expression.Accept(this));
                if (!string.IsNullOrEmpty(clave.Collation))
                {
                    orderBy.Append(" COLLATE ");
                    orderBy.Append(QuoteIdentifier(clave.Collation));
                }
                // Como SQL Server: los nulos primero al subir, al final al bajar.
                orderBy.Append(clave.Ascending ? " ASC NULLS FIRST" : " DESC NULLS LAST");
                separador = ", ";
            }
        }

        public override ISqlFragment Visit(DbSkipExpression e)
        {
            Symbol fromSymbol;
            SqlSelectStatement result = VisitInputExpression(e.Input.Expression, e.Input.VariableName, e.Input.VariableType, out fromSymbol);
            if (!IsCompatible(result, e.ExpressionKind))
                result = CreateNewSelectStatement(result, e.Input.VariableName, e.Input.VariableType, out fromSymbol);
            selectStatementStack.Push(result);
            symbolTable.EnterScope();
            AddFromSymbol(result, e.Input.VariableName, fromSymbol);
            AddSortKeys(result.OrderBy, e.SortOrder);
            result.Skip = e.Count.Accept(this);
            symbolTable.ExitScope();
            selectStatementStack.Pop();
            return result;
        }

        public override ISqlFragment Visit(DbLimitExpression e)
        {
            SqlSelectStatement result = VisitExpressionEnsureSqlStatement(e.Argument, false);
            if (!IsCompatible(result, e.ExpressionKind))
            {
                Symbol fromSymbol;
                TypeUsage inputType = TipoElemento(e.Argument.ResultType);
                result = CreateNewSelectStatement(result, "top", inputType, out fromSymbol);
                AddFromSymbol(result, "top", fromSymbol, false);
            }
            result.Top = e.Limit.Accept(this);
            result.TopWithTies = e.WithTies;
            return result;
        }

        public override ISqlFragment Visit(DbDistinctExpression e)
        {
            SqlSelectStatement result = VisitExpressionEnsureSqlStatement(e.Argument);
            if (!IsCompatible(result, e.ExpressionKind))
            {
                Symbol fromSymbol;
                TypeUsage inputType = TipoElemento(e.Argument.ResultType);
                result = CreateNewSelectStatement(result, "distinct", inputType, out fromSymbol);
                AddFromSymbol(result, "distinct", fromSymbol, false);
            }
            result.IsDistinct = true;
            return result;
        }

        public override ISqlFragment Visit(DbQuantifierExpression e)
        {
            var b = new SqlBuilder();
            bool negar = e.ExpressionKind == DbExpressionKind.All;
            b.Append(e.ExpressionKind == DbExpressionKind.Any ? "(EXISTS (" : "(NOT EXISTS (");
            SqlSelectStatement filtro = VisitFilterExpression(e.Input, e.Predicate, negar);
            if (filtro.Select.IsEmpty) AddDefaultColumns(filtro);
            b.Append(filtro);
            b.Append("))");
            return b;
        }

        public override ISqlFragment Visit(DbUnionAllExpression e) { return VisitSetOp(e.Left, e.Right, "UNION ALL"); }
        public override ISqlFragment Visit(DbExceptExpression e) { return VisitSetOp(e.Left, e.Right, "EXCEPT"); }
        public override ISqlFragment Visit(DbIntersectExpression e) { return VisitSetOp(e.Left, e.Right, "INTERSECT"); }

        private ISqlFragment VisitSetOp(DbExpression left, DbExpression right, string operador)
        {
            SqlSelectStatement izquierda = VisitExpressionEnsureSqlStatement(left);
            SqlSelectStatement derecha = VisitExpressionEnsureSqlStatement(right);
            var b = new SqlBuilder();
            b.Append("(");
            b.Append(izquierda);
            b.Append(")\n" + operador + "\n(");
            b.Append(derecha);
            b.Append(")");
            return b;
        }

        public override ISqlFragment Visit(DbCrossJoinExpression e)
        {
            return VisitJoinExpression(e.Inputs, e.ExpressionKind, "CROSS JOIN", null);
        }

        public override ISqlFragment Visit(DbJoinExpression e)
        {
            string union;
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.FullOuterJoin: union = "FULL OUTER JOIN"; break;
                case DbExpressionKind.InnerJoin: union = "INNER JOIN"; break;
                case DbExpressionKind.LeftOuterJoin: union = "LEFT OUTER JOIN"; break;
                default: throw new NotSupportedException(e.ExpressionKind.ToString());
            }
            var entradas = new List<DbExpressionBinding> { e.Left, e.Right };
            return VisitJoinExpression(entradas, e.ExpressionKind, union, e.JoinCondition);
        }

        public override ISqlFragment Visit(DbApplyExpression e)
        {
            var entradas = new List<DbExpressionBinding> { e.Input, e.Apply };
            // CROSS APPLY / OUTER APPLY de SQL Server: JOIN LATERAL de PostgreSQL.
            string union = e.ExpressionKind == DbExpressionKind.OuterApply ? "LEFT OUTER JOIN" : "CROSS JOIN";
            return VisitJoinExpression(entradas, e.ExpressionKind, union, null);
        }

        private ISqlFragment VisitJoinExpression(IList<DbExpressionBinding> inputs, DbExpressionKind joinKind, string joinString, DbExpression joinCondition)
        {
            SqlSelectStatement result;
            if (!IsParentAJoin)
            {
                result = new SqlSelectStatement();
                result.AllJoinExtents = new List<Symbol>();
                selectStatementStack.Push(result);
            }
            else
            {
                result = CurrentSelectStatement;
            }
            bool aplicar = joinKind == DbExpressionKind.CrossApply || joinKind == DbExpressionKind.OuterApply;

            symbolTable.EnterScope();
            string separator = "";
            bool isLeftMostInput = true;
            for (int idx = 0; idx < inputs.Count; idx++)
            {
                DbExpressionBinding input = inputs[idx];
                if (separator.Length != 0) result.From.Append("\n");
                result.From.Append(separator + " ");
                bool needsJoinContext = input.Expression.ExpressionKind == DbExpressionKind.Scan
                    || (isLeftMostInput && (IsJoinExpression(input.Expression) || IsApplyExpression(input.Expression)));
                isParentAJoinStack.Push(needsJoinContext);
                int fromSymbolStart = result.FromExtents.Count;
                ISqlFragment fromExtentFragment = input.Expression.Accept(this);
                isParentAJoinStack.Pop();
                ProcessJoinInputResult(fromExtentFragment, result, input, fromSymbolStart, aplicar && !isLeftMostInput);
                separator = joinString;
                isLeftMostInput = false;
            }

            switch (joinKind)
            {
                case DbExpressionKind.FullOuterJoin:
                case DbExpressionKind.InnerJoin:
                case DbExpressionKind.LeftOuterJoin:
                    result.From.Append(" ON ");
                    isParentAJoinStack.Push(false);
                    result.From.Append(joinCondition.Accept(this));
                    isParentAJoinStack.Pop();
                    break;
                case DbExpressionKind.OuterApply:
                    result.From.Append(" ON TRUE");
                    break;
            }
            symbolTable.ExitScope();
            if (!IsParentAJoin) selectStatementStack.Pop();
            return result;
        }

        private void ProcessJoinInputResult(ISqlFragment fromExtentFragment, SqlSelectStatement result, DbExpressionBinding input, int fromSymbolStart, bool lateral)
        {
            Symbol fromSymbol = null;
            if (result != fromExtentFragment)
            {
                var sqlSelectStatement = fromExtentFragment as SqlSelectStatement;
                if (sqlSelectStatement != null)
                {
                    if (sqlSelectStatement.Select.IsEmpty)
                    {
                        List<Symbol> columns = AddDefaultColumns(sqlSelectStatement);
                        if (IsJoinExpression(input.Expression) || IsApplyExpression(input.Expression))
                        {
                            List<Symbol> extents = sqlSelectStatement.FromExtents;
                            var newJoinSymbol = new JoinSymbol(input.VariableName, input.VariableType, extents);
                            newJoinSymbol.IsNestedJoin = true;
                            newJoinSymbol.ColumnList = columns;
                            fromSymbol = newJoinSymbol;
                        }
                        else
                        {
                            var oldJoinSymbol = sqlSelectStatement.FromExtents.Count > 0 ? sqlSelectStatement.FromExtents[0] as JoinSymbol : null;
                            if (oldJoinSymbol != null)
                            {
                                var newJoinSymbol = new JoinSymbol(input.VariableName, input.VariableType, oldJoinSymbol.ExtentList);
                                newJoinSymbol.IsNestedJoin = true;
                                newJoinSymbol.ColumnList = columns;
                                newJoinSymbol.FlattenedExtentList = oldJoinSymbol.FlattenedExtentList;
                                fromSymbol = newJoinSymbol;
                            }
                        }
                    }
                    result.From.Append(lateral ? "LATERAL (" : "(");
                    result.From.Append(sqlSelectStatement);
                    result.From.Append(")");
                }
                else if (input.Expression is DbScanExpression)
                {
                    result.From.Append(fromExtentFragment);
                }
                else
                {
                    if (lateral) result.From.Append("LATERAL ");
                    WrapNonQueryExtent(result, fromExtentFragment, input.Expression.ExpressionKind);
                }
                if (fromSymbol == null) fromSymbol = new Symbol(input.VariableName, input.VariableType);
                AddFromSymbol(result, input.VariableName, fromSymbol);
                result.AllJoinExtents.Add(fromSymbol);
            }
            else
            {
                var extents = new List<Symbol>();
                for (int i = fromSymbolStart; i < result.FromExtents.Count; ++i) extents.Add(result.FromExtents[i]);
                result.FromExtents.RemoveRange(fromSymbolStart, result.FromExtents.Count - fromSymbolStart);
                fromSymbol = new JoinSymbol(input.VariableName, input.VariableType, extents);
                result.FromExtents.Add(fromSymbol);
                symbolTable.Add(input.VariableName, fromSymbol);
            }
        }

        public override ISqlFragment Visit(DbGroupByExpression e)
        {
            Symbol fromSymbol;
            SqlSelectStatement innerQuery = VisitInputExpression(e.Input.Expression, e.Input.VariableName, e.Input.VariableType, out fromSymbol);
            if (!IsCompatible(innerQuery, e.ExpressionKind))
                innerQuery = CreateNewSelectStatement(innerQuery, e.Input.VariableName, e.Input.VariableType, out fromSymbol);
            selectStatementStack.Push(innerQuery);
            symbolTable.EnterScope();
            AddFromSymbol(innerQuery, e.Input.VariableName, fromSymbol);
            symbolTable.Add(e.Input.GroupVariableName, fromSymbol);

            var groupByType = (RowType)TipoElemento(e.ResultType).EdmType;
            bool needsInnerQuery = GroupByAggregatesNeedInnerQuery(e.Aggregates, e.Input.GroupVariableName)
                || GroupByKeysNeedInnerQuery(e.Keys, e.Input.VariableName);

            SqlSelectStatement result;
            if (needsInnerQuery)
            {
                result = CreateNewSelectStatement(innerQuery, e.Input.VariableName, e.Input.VariableType, false, out fromSymbol);
                AddFromSymbol(result, e.Input.VariableName, fromSymbol, false);
            }
            else result = innerQuery;

            int indice = 0;
            string separator = "";
            foreach (DbExpression key in e.Keys)
            {
                EdmProperty member = groupByType.Properties[indice++];
                string alias = QuoteIdentifier(member.Name);
                result.GroupBy.Append(separator);
                ISqlFragment keySql = key.Accept(this);
                if (!needsInnerQuery)
                {
                    result.Select.Append(separator);
                    result.Select.Append("\n");
                    result.Select.Append(keySql);
                    result.Select.Append(" AS ");
                    result.Select.Append(alias);
                    result.GroupBy.Append(keySql);
                }
                else
                {
                    innerQuery.Select.Append(separator);
                    innerQuery.Select.Append("\n");
                    innerQuery.Select.Append(keySql);
                    innerQuery.Select.Append(" AS ");
                    innerQuery.Select.Append(alias);
                    result.Select.Append(separator);
                    result.Select.Append("\n");
                    result.Select.Append(fromSymbol);
                    result.Select.Append(".");
                    result.Select.Append(alias);
                    result.Select.Append(" AS ");
                    result.Select.Append(alias);
                    result.GroupBy.Append(fromSymbol);
                    result.GroupBy.Append(".");
                    result.GroupBy.Append(alias);
                }
                separator = ", ";
            }

            foreach (DbAggregate aggregate in e.Aggregates)
            {
                EdmProperty member = groupByType.Properties[indice++];
                string alias = QuoteIdentifier(member.Name);
                object argumento;
                if (aggregate.Arguments.Count == 0) argumento = "*";
                else
                {
                    ISqlFragment translated = aggregate.Arguments[0].Accept(this);
                    if (needsInnerQuery)
                    {
                        var envuelto = new SqlBuilder();
                        envuelto.Append(fromSymbol);
                        envuelto.Append(".");
                        envuelto.Append(alias);
                        argumento = envuelto;
                        innerQuery.Select.Append(separator);
                        innerQuery.Select.Append("\n");
                        innerQuery.Select.Append(translated);
                        innerQuery.Select.Append(" AS ");
                        innerQuery.Select.Append(alias);
                    }
                    else argumento = translated;
                }
                result.Select.Append(separator);
                result.Select.Append("\n");
                result.Select.Append(VisitAggregate(aggregate, argumento));
                result.Select.Append(" AS ");
                result.Select.Append(alias);
                separator = ", ";
            }
            symbolTable.ExitScope();
            selectStatementStack.Pop();
            return result;
        }

        private ISqlFragment VisitAggregate(DbAggregate aggregate, object argumento)
        {
            var funcion = aggregate as DbFunctionAggregate;
            if (funcion == null) throw new NotSupportedException("Agregado no soportado: " + aggregate.GetType().Name);
            var b = new SqlBuilder();
            string nombre = funcion.Function.Name;
            string conversion = null;
            string sql;
            if (funcion.Function.NamespaceName == "Edm")
            {
                switch (nombre)
                {
                    case "Count": sql = "COUNT"; conversion = "int4"; break;
                    case "BigCount": sql = "COUNT"; conversion = "int8"; break;
                    case "Sum": sql = "SUM"; conversion = TipoSql(aggregate.ResultType); break;
                    case "Avg": sql = "AVG"; conversion = TipoSql(aggregate.ResultType); break;
                    case "Min": sql = "MIN"; break;
                    case "Max": sql = "MAX"; break;
                    case "StDev": sql = "STDDEV_SAMP"; conversion = "float8"; break;
                    case "StDevP": sql = "STDDEV_POP"; conversion = "float8"; break;
                    case "Var": sql = "VAR_SAMP"; conversion = "float8"; break;
                    case "VarP": sql = "VAR_POP"; conversion = "float8"; break;
                    default: throw new NotSupportedException("Agregado canonico no soportado: " + nombre);
                }
            }
            else sql = NombreFuncion(funcion.Function);
            bool truncar = conversion != null && EsEntero(Clase(aggregate.ResultType)) && sql == "AVG";
            if (conversion != null) b.Append("CAST(");
            if (truncar) b.Append("trunc(");
            b.Append(sql);
            b.Append("(");
            if (funcion.Distinct) b.Append("DISTINCT ");
            b.Append(argumento);
            b.Append(")");
            if (truncar) b.Append(")");
            if (conversion != null) b.Append(" AS " + conversion + ")");
            return b;
        }

        private static bool GroupByAggregatesNeedInnerQuery(IList<DbAggregate> aggregates, string inputVarRefName)
        {
            foreach (DbAggregate aggregate in aggregates)
                if (aggregate.Arguments.Count > 0 && GroupByExpressionNeedsInnerQuery(aggregate.Arguments[0], inputVarRefName, true))
                    return true;
            return false;
        }

        private static bool GroupByKeysNeedInnerQuery(IList<DbExpression> keys, string inputVarRefName)
        {
            foreach (DbExpression key in keys)
                if (GroupByExpressionNeedsInnerQuery(key, inputVarRefName, false)) return true;
            return false;
        }

        private static bool GroupByExpressionNeedsInnerQuery(DbExpression expression, string inputVarRefName, bool permitirConstantes)
        {
            if (permitirConstantes && expression.ExpressionKind == DbExpressionKind.Constant) return false;
            if (expression.ExpressionKind == DbExpressionKind.Cast)
                return GroupByExpressionNeedsInnerQuery(((DbCastExpression)expression).Argument, inputVarRefName, permitirConstantes);
            if (expression.ExpressionKind == DbExpressionKind.Property)
                return GroupByExpressionNeedsInnerQuery(((DbPropertyExpression)expression).Instance, inputVarRefName, permitirConstantes);
            if (expression.ExpressionKind == DbExpressionKind.VariableReference)
                return !((DbVariableReferenceExpression)expression).VariableName.Equals(inputVarRefName);
            return true;
        }

        #endregion

        #region Sentencias y simbolos

        private static bool IsJoinExpression(DbExpression e)
        {
            return e.ExpressionKind == DbExpressionKind.CrossJoin || e.ExpressionKind == DbExpressionKind.FullOuterJoin
                || e.ExpressionKind == DbExpressionKind.InnerJoin || e.ExpressionKind == DbExpressionKind.LeftOuterJoin;
        }

        private static bool IsApplyExpression(DbExpression e)
        {
            return e.ExpressionKind == DbExpressionKind.CrossApply || e.ExpressionKind == DbExpressionKind.OuterApply;
        }

        private static bool IsCompatible(SqlSelectStatement result, DbExpressionKind expressionKind)
        {
            switch (expressionKind)
            {
                case DbExpressionKind.Distinct:
                    return result.Top == null && result.Skip == null && result.OrderBy.IsEmpty;
                case DbExpressionKind.Filter:
                    return result.Select.IsEmpty && result.GroupBy.IsEmpty && result.Top == null && result.Skip == null;
                case DbExpressionKind.GroupBy:
                    return result.Select.IsEmpty && result.GroupBy.IsEmpty && result.OrderBy.IsEmpty && result.Top == null && result.Skip == null;
                case DbExpressionKind.Limit:
                case DbExpressionKind.Element:
                    return result.Top == null;
                case DbExpressionKind.Project:
                    return result.Select.IsEmpty && result.GroupBy.IsEmpty && !result.IsDistinct;
                case DbExpressionKind.Skip:
                    return result.Select.IsEmpty && result.GroupBy.IsEmpty && result.OrderBy.IsEmpty && !result.IsDistinct
                        && result.Top == null && result.Skip == null;
                case DbExpressionKind.Sort:
                    return result.Select.IsEmpty && result.GroupBy.IsEmpty && result.OrderBy.IsEmpty && !result.IsDistinct
                        && result.Top == null && result.Skip == null;
                default:
                    throw new InvalidOperationException(expressionKind.ToString());
            }
        }

        private SqlSelectStatement VisitExpressionEnsureSqlStatement(DbExpression e)
        {
            return VisitExpressionEnsureSqlStatement(e, true);
        }

        private SqlSelectStatement VisitExpressionEnsureSqlStatement(DbExpression e, bool addDefaultColumns)
        {
            SqlSelectStatement result;
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Project:
                case DbExpressionKind.Filter:
                case DbExpressionKind.GroupBy:
                case DbExpressionKind.Sort:
                    result = (SqlSelectStatement)e.Accept(this);
                    break;
                default:
                    {
                        Symbol fromSymbol;
                        string inputVarName = "c";
                        symbolTable.EnterScope();
                        TypeUsage type = TipoElemento(e.ResultType);
                        result = VisitInputExpression(e, inputVarName, type, out fromSymbol);
                        AddFromSymbol(result, inputVarName, fromSymbol);
                        symbolTable.ExitScope();
                        break;
                    }
            }
            if (addDefaultColumns && result.Select.IsEmpty) AddDefaultColumns(result);
            return result;
        }

        private SqlSelectStatement VisitInputExpression(DbExpression inputExpression, string inputVarName, TypeUsage inputVarType, out Symbol fromSymbol)
        {
            ISqlFragment sqlFragment = inputExpression.Accept(this);
            var result = sqlFragment as SqlSelectStatement;
            if (result == null)
            {
                result = new SqlSelectStatement();
                WrapNonQueryExtent(result, sqlFragment, inputExpression.ExpressionKind);
            }
            if (result.FromExtents.Count == 0)
            {
                fromSymbol = new Symbol(inputVarName, inputVarType);
            }
            else if (result.FromExtents.Count == 1)
            {
                fromSymbol = result.FromExtents[0];
            }
            else
            {
                var joinSymbol = new JoinSymbol(inputVarName, inputVarType, result.FromExtents);
                joinSymbol.FlattenedExtentList = result.AllJoinExtents;
                fromSymbol = joinSymbol;
                result.FromExtents.Clear();
                result.FromExtents.Add(fromSymbol);
            }
            return result;
        }

        private static void WrapNonQueryExtent(SqlSelectStatement result, ISqlFragment sqlFragment, DbExpressionKind expressionKind)
        {
            switch (expressionKind)
            {
                case DbExpressionKind.Scan:
                case DbExpressionKind.Function:
                    result.From.Append(sqlFragment);
                    break;
                default:
                    result.From.Append("(");
                    result.From.Append(sqlFragment);
                    result.From.Append(")");
                    break;
            }
        }

        private SqlSelectStatement CreateNewSelectStatement(SqlSelectStatement oldStatement, string inputVarName, TypeUsage inputVarType, out Symbol fromSymbol)
        {
            return CreateNewSelectStatement(oldStatement, inputVarName, inputVarType, true, out fromSymbol);
        }

        private SqlSelectStatement CreateNewSelectStatement(SqlSelectStatement oldStatement, string inputVarName, TypeUsage inputVarType, bool finalizeOldStatement, out Symbol fromSymbol)
        {
            fromSymbol = null;
            if (finalizeOldStatement && oldStatement.Select.IsEmpty)
            {
                List<Symbol> columns = AddDefaultColumns(oldStatement);
                var oldJoinSymbol = oldStatement.FromExtents.Count > 0 ? oldStatement.FromExtents[0] as JoinSymbol : null;
                if (oldJoinSymbol != null)
                {
                    var newJoinSymbol = new JoinSymbol(inputVarName, inputVarType, oldJoinSymbol.ExtentList);
                    newJoinSymbol.IsNestedJoin = true;
                    newJoinSymbol.ColumnList = columns;
                    newJoinSymbol.FlattenedExtentList = oldJoinSymbol.FlattenedExtentList;
                    fromSymbol = newJoinSymbol;
                }
            }
            if (fromSymbol == null) fromSymbol = new Symbol(inputVarName, inputVarType);
            var selectStatement = new SqlSelectStatement();
            selectStatement.From.Append("(");
            selectStatement.From.Append(oldStatement);
            selectStatement.From.Append(")");
            return selectStatement;
        }

        private void AddFromSymbol(SqlSelectStatement selectStatement, string inputVarName, Symbol fromSymbol)
        {
            AddFromSymbol(selectStatement, inputVarName, fromSymbol, true);
        }

        private void AddFromSymbol(SqlSelectStatement selectStatement, string inputVarName, Symbol fromSymbol, bool addToSymbolTable)
        {
            if (selectStatement.FromExtents.Count == 0 || fromSymbol != selectStatement.FromExtents[0])
            {
                selectStatement.FromExtents.Add(fromSymbol);
                selectStatement.From.Append(" AS ");
                selectStatement.From.Append(fromSymbol);
                allExtentNames[fromSymbol.Name] = 0;
            }
            if (addToSymbolTable) symbolTable.Add(inputVarName, fromSymbol);
        }

        private List<Symbol> AddDefaultColumns(SqlSelectStatement selectStatement)
        {
            var columnList = new List<Symbol>();
            var columnDictionary = new Dictionary<string, Symbol>(StringComparer.OrdinalIgnoreCase);
            string separator = selectStatement.Select.IsEmpty ? "" : ", ";
            foreach (Symbol symbol in selectStatement.FromExtents)
                AddColumns(selectStatement, symbol, columnList, columnDictionary, ref separator);
            if (columnList.Count == 0 && selectStatement.Select.IsEmpty)
            {
                // Una extension sin columnas (p. ej. de un join de constantes): PostgreSQL admite SELECT sin columnas, pero se da una.
                selectStatement.Select.Append("1 AS " + QuoteIdentifier("C0"));
            }
            return columnList;
        }

        private void AddColumns(SqlSelectStatement selectStatement, Symbol symbol, List<Symbol> columnList, Dictionary<string, Symbol> columnDictionary, ref string separator)
        {
            var joinSymbol = symbol as JoinSymbol;
            if (joinSymbol != null)
            {
                if (!joinSymbol.IsNestedJoin)
                {
                    foreach (Symbol sym in joinSymbol.ExtentList)
                    {
                        if (sym.Type == null || EsPrimitivo(sym.Type))
                        {
                            if (sym.Type != null) AddColumn(selectStatement, sym, columnList, columnDictionary, ref separator, "X");
                            continue;
                        }
                        AddColumns(selectStatement, sym, columnList, columnDictionary, ref separator);
                    }
                }
                else
                {
                    foreach (Symbol joinColumn in joinSymbol.ColumnList)
                    {
                        selectStatement.Select.Append(separator);
                        selectStatement.Select.Append(symbol);
                        selectStatement.Select.Append(".");
                        selectStatement.Select.Append(joinColumn);
                        if (columnDictionary.ContainsKey(joinColumn.Name))
                        {
                            columnDictionary[joinColumn.Name].NeedsRenaming = true;
                            joinColumn.NeedsRenaming = true;
                        }
                        else columnDictionary[joinColumn.Name] = joinColumn;
                        columnList.Add(joinColumn);
                        separator = ", ";
                    }
                }
            }
            else
            {
                if (symbol.Type == null || EsPrimitivo(symbol.Type))
                    AddColumn(selectStatement, symbol, columnList, columnDictionary, ref separator, "X");
                else
                    foreach (EdmProperty property in Propiedades(symbol.Type))
                        AddColumn(selectStatement, symbol, columnList, columnDictionary, ref separator, property.Name);
            }
        }

        private void AddColumn(SqlSelectStatement selectStatement, Symbol symbol, List<Symbol> columnList, Dictionary<string, Symbol> columnDictionary, ref string separator, string columnName)
        {
            allColumnNames[columnName] = 0;
            Symbol columnSymbol;
            if (!symbol.Columns.TryGetValue(columnName, out columnSymbol))
            {
                columnSymbol = new Symbol(columnName, null);
                symbol.Columns.Add(columnName, columnSymbol);
            }
            selectStatement.Select.Append(separator);
            selectStatement.Select.Append(symbol);
            selectStatement.Select.Append(".");
            selectStatement.Select.Append(QuoteIdentifier(columnName));
            selectStatement.Select.Append(" AS ");
            selectStatement.Select.Append(columnSymbol);
            if (columnDictionary.ContainsKey(columnName))
            {
                columnDictionary[columnName].NeedsRenaming = true;
                columnSymbol.NeedsRenaming = true;
            }
            else columnDictionary[columnName] = symbol.Columns[columnName];
            columnList.Add(columnSymbol);
            separator = ", ";
        }

        #endregion
    }
}
