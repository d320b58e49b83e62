// Stand-in: EF4 provider services for PostgreSQL through Npgsql. Pieces of SQL text the generator builds (select statements, symbols for extents, joins and columns).
using System;
using System.Collections.Generic;
using System.Data.Metadata.Edm;
using System.Globalization;
using System.IO;

namespace EFPostgreSQL
{
    internal interface ISqlFragment
    {
        void WriteSql(SqlWriter writer, GeneradorSql sqlGenerator);
    }

    internal sealed class SqlWriter : StringWriter
    {
        public SqlWriter() : base(CultureInfo.InvariantCulture) { }
    }

    /// <summary>Secuencia de textos y fragmentos; los simbolos se escriben recien al final, cuando ya tienen nombre definitivo.</summary>
    internal sealed class SqlBuilder : ISqlFragment
    {
        private List<object> partes;

        public void Append(object s)
        {
            if (s == null) return;
            if (partes == null) partes = new List<object>();
            partes.Add(s);
        }

        public void AppendLine() { Append("\n"); }

        public bool IsEmpty { get { return partes == null || partes.Count == 0; } }

        public void WriteSql(SqlWriter writer, GeneradorSql sqlGenerator)
        {
            if (partes == null) return;
            foreach (object o in partes)
            {
                string s = o as string;
                if (s != null) writer.Write(s);
                else
                {
                    var f = o as ISqlFragment;
                    if (f == null) throw new InvalidOperationException("Fragmento SQL desconocido: " + o.GetType());
                    f.WriteSql(writer, sqlGenerator);
                }
            }
        }
    }

    /// <summary>Nombre de una extension (tabla, subconsulta) o de una columna, que puede cambiar para no chocar con otro.</summary>
    internal class Symbol : ISqlFragment
    {
        private readonly Dictionary<string, Symbol> columns = new Dictionary<string, Symbol>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Symbol> outputColumns = new Dictionary<string, Symbol>(StringComparer.OrdinalIgnoreCase);

        public Symbol(string name, TypeUsage type)
        {
            Name = name;
            NewName = name;
            Type = type;
        }

        public Dictionary<string, Symbol> Columns { get { return columns; } }
        /// <summary>Columnas que la subconsulta de este simbolo saca con otro nombre (propiedad -> columna).</summary>
        public Dictionary<string, Symbol> OutputColumns { get { return outputColumns; } }
        public bool OutputColumnsRenamed { get; set; }
        public bool NeedsRenaming { get; set; }
        public string Name { get; private set; }
        public string NewName { get; set; }
        public TypeUsage Type { get; set; }

        public void WriteSql(SqlWriter writer, GeneradorSql sqlGenerator)
        {
            if (NeedsRenaming)
            {
                int i;
                if (!sqlGenerator.AllColumnNames.TryGetValue(NewName, out i)) i = 0;
                string candidato;
                do
                {
                    ++i;
                    candidato = Name + i.ToString(CultureInfo.InvariantCulture);
                } while (sqlGenerator.AllColumnNames.ContainsKey(candidato));
                sqlGenerator.AllColumnNames[NewName] = i;
                NeedsRenaming = false;
                NewName = candidato;
                sqlGenerator.AllColumnNames[candidato] = 0;
            }
            writer.Write(GeneradorSql.QuoteIdentifier(NewName));
        }
    }

    /// <summary>Simbolo de un join: reune los simbolos de sus entradas.</summary>
    internal sealed class JoinSymbol : Symbol
    {
        public JoinSymbol(string name, TypeUsage type, List<Symbol> extents) : base(name, type)
        {
            ExtentList = new List<Symbol>(extents.Count);
            NameToExtent = new Dictionary<string, Symbol>(extents.Count, StringComparer.OrdinalIgnoreCase);
            foreach (Symbol s in extents)
            {
                NameToExtent[s.Name] = s;
                ExtentList.Add(s);
            }
            FlattenedExtentList = new List<Symbol>();
            ColumnList = new List<Symbol>();
        }

        public List<Symbol> ColumnList { get; set; }
        public List<Symbol> ExtentList { get; private set; }
        public List<Symbol> FlattenedExtentList { get; set; }
        public Dictionary<string, Symbol> NameToExtent { get; private set; }
        public bool IsNestedJoin { get; set; }
    }

    /// <summary>Par (extension que se ve, columna o extension de adentro) al navegar propiedades de un join anidado.</summary>
    internal sealed class SymbolPair : ISqlFragment
    {
        public Symbol Source;
        public Symbol Column;

        public SymbolPair(Symbol source, Symbol column)
        {
            Source = source;
            Column = column;
        }

        public void WriteSql(SqlWriter writer, GeneradorSql sqlGenerator)
        {
            Source.WriteSql(writer, sqlGenerator);
        }
    }

    internal sealed class SymbolTable
    {
        private readonly List<Dictionary<string, Symbol>> symbols = new List<Dictionary<string, Symbol>>();

        public void EnterScope() { symbols.Add(new Dictionary<string, Symbol>(StringComparer.OrdinalIgnoreCase)); }
        public void ExitScope() { symbols.RemoveAt(symbols.Count - 1); }
        public void Add(string name, Symbol value) { symbols[symbols.Count - 1][name] = value; }

        public Symbol Lookup(string name)
        {
            for (int i = symbols.Count - 1; i >= 0; --i)
            {
                Symbol s;
                if (symbols[i].TryGetValue(name, out s)) return s;
            }
            return null;
        }
    }

    /// <summary>Una sentencia SELECT en construccion: SELECT [DISTINCT] ... FROM ... WHERE ... GROUP BY ... ORDER BY ... LIMIT ... OFFSET ...</summary>
    internal sealed class SqlSelectStatement : ISqlFragment
    {
        public SqlSelectStatement()
        {
            Select = new SqlBuilder();
            From = new SqlBuilder();
            Where = new SqlBuilder();
            GroupBy = new SqlBuilder();
            OrderBy = new SqlBuilder();
            FromExtents = new List<Symbol>();
            OuterExtents = new Dictionary<Symbol, bool>();
        }

        public bool IsDistinct { get; set; }
        public List<Symbol> AllJoinExtents { get; set; }
        public List<Symbol> FromExtents { get; private set; }
        public Dictionary<Symbol, bool> OuterExtents { get; private set; }
        public ISqlFragment Top { get; set; }
        public ISqlFragment Skip { get; set; }
        public bool TopWithTies { get; set; }
        public SqlBuilder Select { get; private set; }
        public SqlBuilder From { get; private set; }
        public SqlBuilder Where { get; private set; }
        public SqlBuilder GroupBy { get; private set; }
        public SqlBuilder OrderBy { get; private set; }
        public bool IsTopMost { get; set; }
        /// <summary>Columnas de salida con nombre propio (para quien use esta sentencia como subconsulta).</summary>
        public Dictionary<string, Symbol> OutputColumns { get; set; }
        public bool OutputColumnsRenamed { get; set; }

        public void WriteSql(SqlWriter writer, GeneradorSql sqlGenerator)
        {
            List<string> outerExtentAliases = null;
            if (OuterExtents.Count > 0)
            {
                foreach (Symbol outerExtent in OuterExtents.Keys)
                {
                    var joinSymbol = outerExtent as JoinSymbol;
                    if (outerExtentAliases == null) outerExtentAliases = new List<string>();
                    if (joinSymbol != null)
                        foreach (Symbol s in joinSymbol.FlattenedExtentList) outerExtentAliases.Add(s.NewName);
                    else
                        outerExtentAliases.Add(outerExtent.NewName);
                }
            }
            List<Symbol> extentList = AllJoinExtents ?? FromExtents;
            foreach (Symbol fromAlias in extentList)
            {
                if (outerExtentAliases != null && outerExtentAliases.Contains(fromAlias.Name))
                {
                    int i;
                    if (!sqlGenerator.AllExtentNames.TryGetValue(fromAlias.Name, out i)) i = 0;
                    string newName;
                    do
                    {
                        ++i;
                        newName = fromAlias.Name + i.ToString(CultureInfo.InvariantCulture);
                    } while (sqlGenerator.AllExtentNames.ContainsKey(newName));
                    sqlGenerator.AllExtentNames[fromAlias.Name] = i;
                    fromAlias.NewName = newName;
                    sqlGenerator.AllExtentNames[newName] = 0;
                }
                if (outerExtentAliases == null) outerExtentAliases = new List<string>();
                outerExtentAliases.Add(fromAlias.NewName);
            }

            writer.Write("SELECT ");
            if (IsDistinct) writer.Write("DISTINCT ");
            if (Select.IsEmpty) writer.Write("*");
            else Select.WriteSql(writer, sqlGenerator);
            if (!From.IsEmpty)
            {
                writer.Write("\nFROM ");
                From.WriteSql(writer, sqlGenerator);
            }
            if (!Where.IsEmpty)
            {
                writer.Write("\nWHERE ");
                Where.WriteSql(writer, sqlGenerator);
            }
            if (!GroupBy.IsEmpty)
            {
                writer.Write("\nGROUP BY ");
                GroupBy.WriteSql(writer, sqlGenerator);
            }
            if (!OrderBy.IsEmpty && (IsTopMost || Top != null || Skip != null))
            {
                writer.Write("\nORDER BY ");
                OrderBy.WriteSql(writer, sqlGenerator);
            }
            if (Skip != null)
            {
                writer.Write("\nOFFSET ");
                Skip.WriteSql(writer, sqlGenerator);
            }
            if (Top != null && TopWithTies && !OrderBy.IsEmpty)
            {
                writer.Write("\nFETCH FIRST (");
                Top.WriteSql(writer, sqlGenerator);
                writer.Write(") ROWS WITH TIES");
            }
            else if (Top != null)
            {
                writer.Write("\nLIMIT ");
                Top.WriteSql(writer, sqlGenerator);
            }
        }
    }
}
