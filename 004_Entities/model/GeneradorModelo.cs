// Genera el modelo de MileLioEntities (EFModel.csdl, EFModel.ssdl, EFModel.msl) y su esquema PostgreSQL
// a partir de las entidades compiladas (MileLio.Entities.dll), de los conjuntos que crea el contexto
// (CreateObjectSet<T>("...")) y de las vistas de mapeo pregeneradas (nombres de tablas y columnas).
// Uso: mono GeneradorModelo.exe <MileLio.Entities.dll> <carpeta src> <carpeta del modelo> <archivo .sql>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

/// <summary>
/// One scalar property of an entity. Edm and Pg hold the conceptual and PostgreSQL type names from
/// EdmDe, and Columna holds the lowercased store column. Identidad is set only for a lone Int32 or
/// Int64 root key, and it is cleared again when the entity turns out to be a one-to-one dependent.
/// </summary>
class Propiedad { public string Nombre, Edm, Pg, Columna; public bool Nulable, Clave, Identidad; }
/// <summary>
/// A reference or collection property whose target is a registered entity. Asociacion, Desde and
/// Hacia stay null until ArmarAsociaciones pairs it, and navigations left unpaired are removed from
/// their entity's list.
/// </summary>
class Navegacion { public string Nombre, Destino; public bool Coleccion; public PropertyInfo Info; public string Asociacion, Desde, Hacia; }
/// <summary>
/// Base links a table-per-type subtype to its parent. Props holds only the properties the type
/// itself declares, so Todas and Claves walk the chain. Conjunto is the root's set name for every
/// subtype, and Columnas maps property names to view column names.
/// </summary>
class Entidad { public Entidad Base; public Type Tipo; public string Nombre, Conjunto, Tabla; public List<Propiedad> Props = new List<Propiedad>(); public List<Navegacion> Navs = new List<Navegacion>(); public Dictionary<string, string> Columnas; }
/// <summary>
/// One end of an association; Nav is the navigation that starts at this end, or null when that end
/// has none.
/// </summary>
class Extremo { public Entidad E; public string Rol, Mult; public Navegacion Nav; }
/// <summary>
/// An association has one of three store shapes: Tabla with ColA and ColB for a join table, Columna
/// for a foreign key column with no property on the dependent, or neither. In the last case ClavesA
/// and FKsB list the principal key names and the dependent property names, pair by pair. A is the
/// principal end, or the left end of a join table.
/// </summary>
class Asociacion { public string Nombre, Tabla, Columna; public Extremo A, B; public bool Cascada; public List<string> ClavesA, FKsB; public List<string> ColA, ColB; }

/// <summary>
/// All state is static and built once by Main. The writers read the final entities and
/// associations, so they must run after ArmarAsociaciones and MarcarCascadas.
/// </summary>
static class GeneradorModelo
{
    static readonly XNamespace Csdl = "http://schemas.microsoft.com/ado/2008/09/edm";
    static readonly XNamespace Ssdl = "http://schemas.microsoft.com/ado/2009/02/edm/ssdl";
    static readonly XNamespace Msl = "http://schemas.microsoft.com/ado/2008/09/mapping/cs";
    static readonly XNamespace Ann = "http://schemas.microsoft.com/ado/2009/02/edm/annotation";
    static readonly XNamespace Sto = "http://schemas.microsoft.com/ado/2007/12/edm/EntityStoreSchemaGenerator";
    /// <summary>
    /// Opcode lookup keyed by OpCode.Value. Main fills it before any IL is scanned, and Llamadas
    /// stops at the first byte value it cannot find here.
    /// </summary>
    static Dictionary<short, OpCode> opcodes = new Dictionary<short, OpCode>();
    /// <summary>
    /// Entities keyed by simple type name, filled in Main and read by every later step.
    /// </summary>
    static Dictionary<string, Entidad> entidades = new Dictionary<string, Entidad>();
    /// <summary>
    /// Associations in creation order. TablaIntermedia and the third pass check this list so they
    /// do not reuse a join table or a column, so the order of the passes changes the result.
    /// </summary>
    static List<Asociacion> asociaciones = new List<Asociacion>();

    static int Main(string[] args)
    {
        // The arguments are the entities assembly, the source folder, the model output folder and
        // the SQL file; fewer than four throws. The assembly path is made absolute because the
        // resolver below uses its folder.
        string dll = Path.GetFullPath(args[0]), src = args[1], salida = args[2], sql = args[3];
        // Builds the value-to-opcode lookup from every public static field of OpCodes. Two-byte
        // opcodes have negative short values, which Llamadas reproduces by casting 0xFE00 combined
        // with the second byte.
        foreach (var f in typeof(OpCodes).GetFields(BindingFlags.Public | BindingFlags.Static))
        { var o = (OpCode)f.GetValue(null); opcodes[o.Value] = o; }
        // Dependencies of the entities assembly are looked for in its own folder; returning null
        // lets that load fail.
        AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
        {
            string p = Path.Combine(Path.GetDirectoryName(dll), new AssemblyName(e.Name).Name + ".dll");
            return File.Exists(p) ? Assembly.LoadFrom(p) : null;
        };
        var asm = Assembly.LoadFrom(dll);
        Type[] tipos;
        // When some types cannot load, the loadable ones are kept, so entities that depend on
        // missing assemblies simply drop out.
        try { tipos = asm.GetTypes(); } catch (ReflectionTypeLoadException ex) { tipos = ex.Types.Where(t => t != null).ToArray(); }
        // Top-level classes of the entities namespace, by simple name; if two share a name, the
        // first one found is used.
        var porNombre = tipos.Where(t => t.Namespace == "MileLio.Entities" && t.IsClass && !t.IsNested).GroupBy(t => t.Name).ToDictionary(g => g.Key, g => g.First());

        // Conjuntos que crea el contexto
        var conjuntos = new SortedDictionary<string, string>(StringComparer.Ordinal);
        // Captures the type name and the set name from CreateObjectSet<T>("Set"), with or without
        // a global:: or namespace prefix on T.
        var rxSet = new Regex(@"CreateObjectSet<(?:global::)?(?:MileLio\.Entities\.)?(\w+)>\(""(\w+)""\)");
        // The designer file is skipped; every other .cs under the source folder is scanned,
        // including the files that hold the pregenerated views.
        var archivos = Directory.GetFiles(src, "*.cs", SearchOption.AllDirectories).Where(f => !f.EndsWith("EFModel.Designer.cs")).ToList();
        foreach (var f in archivos)
            foreach (Match m in rxSet.Matches(File.ReadAllText(f)))
                conjuntos[m.Groups[2].Value] = m.Groups[1].Value;

        // View texts keyed by extent name; they supply table and column names here and join tables
        // in ArmarAsociaciones.
        var vistas = LeerVistas(archivos);

        foreach (var c in conjuntos)
        {
            Type t;
            // A set whose type is not among the loaded types is reported and skipped.
            if (!porNombre.TryGetValue(c.Value, out t)) { Console.Error.WriteLine("sin tipo: " + c.Value); continue; }
            var e = new Entidad { Tipo = t, Nombre = t.Name, Conjunto = c.Key };
            string[] vista;
            // A set with no view gets null here, and TablaDeVista then falls back to Separar of
            // the type name.
            vistas.TryGetValue("MileLioEntities." + c.Key, out vista);
            TablaDeVista(e, vista);
            entidades[e.Nombre] = e;
        }
        // Tipos derivados (tabla por tipo), en el conjunto de su raíz
        for (bool mas = true; mas; )
        {
            // Repeats until a pass adds nothing, so a grandchild is found once its parent was
            // added in an earlier pass. A type qualifies only if its base class is the very Type
            // registered under that name.
            mas = false;
            foreach (var t in porNombre.Values.Where(x => !entidades.ContainsKey(x.Name) && x.BaseType != null && entidades.ContainsKey(x.BaseType.Name) && entidades[x.BaseType.Name].Tipo == x.BaseType).ToList())
            {
                var b = entidades[t.BaseType.Name];
                // The subtype takes its parent's set name, which is already the root's, and its
                // table is looked up in that set's view.
                var e = new Entidad { Tipo = t, Nombre = t.Name, Conjunto = b.Conjunto, Base = b };
                string[] vista;
                vistas.TryGetValue("MileLioEntities." + e.Conjunto, out vista);
                TablaDeVista(e, vista);
                entidades[e.Nombre] = e;
                mas = true;
            }
        }
        // Properties are read for every entity before navigations, because pairing navigations
        // needs the keys and FK properties of both ends.
        foreach (var e in entidades.Values) LeerPropiedades(e);
        foreach (var e in entidades.Values) LeerNavegaciones(e);
        // Associations need both keys and navigations, and cascades need the finished
        // associations. Every writer below reads the final lists.
        ArmarAsociaciones(vistas);
        MarcarCascadas();

        // The three XML files and the SQL script all come from the same entities and associations.
        Directory.CreateDirectory(salida);
        EscribirCsdl(Path.Combine(salida, "EFModel.csdl"));
        EscribirSsdl(Path.Combine(salida, "EFModel.ssdl"));
        EscribirMsl(Path.Combine(salida, "EFModel.msl"));
        EscribirSql(sql);
        Console.WriteLine("{0} conjuntos, {1} asociaciones", entidades.Count, asociaciones.Count);
        return 0;
    }

    // Nombre de tabla o columna a la manera de la base original (IDSKUEmpresa -> ID_SKU_Empresa), en minúsculas
    static string Separar(string n)
    {
        // For example, "IDSKUEmpresa" becomes "ID_SKUEmpresa" here, and the lower-to-upper rule
        // leaves it unchanged. The acronym rule then splits "SKUE" into "SKU_E". "FechaCreacion"
        // only gets "Fecha_Creacion" from the second rule. Lowercasing is left to Pg.
        n = Regex.Replace(n, @"^ID(?=[A-Z])", "ID_");
        n = Regex.Replace(n, @"([a-z0-9])([A-Z])", "$1_$2");
        n = Regex.Replace(n, @"([A-Z]+)([A-Z][a-z])", "$1_$2");
        return n;
    }

    /// <summary>
    /// Store table, column and function names are written through this lowercasing.
    /// </summary>
    static string Pg(string n) { return n.ToLowerInvariant(); }

    // Tabla y columnas de un tipo en la vista de su conjunto: el FROM cuyas columnas llevan más veces el prefijo del tipo
    static void TablaDeVista(Entidad e, string[] vista)
    {
        // Without a view, the table is Separar of the type name, not yet lowercased because the
        // writers apply Pg, and no columns are known.
        e.Tabla = Separar(e.Nombre);
        e.Columnas = new Dictionary<string, string>();
        if (vista == null) return;
        // Each piece before a FROM ends with that FROM's SELECT list, and the piece after it
        // starts with the table name; this is why partes[i] and partes[i + 1] are used together.
        var partes = Regex.Split(vista[1], @"FROM MileLioModelStoreContainer\.");
        int mejor = 0;
        for (int i = 0; i + 1 < partes.Length; i++)
        {
            // Only the text after the last SELECT in the piece is searched, so columns of an
            // earlier branch are not counted for this FROM.
            string select = partes[i].Substring(Math.Max(0, partes[i].LastIndexOf("SELECT", StringComparison.Ordinal)));
            var cols = new Dictionary<string, string>();
            // Matches "T.col AS Type_Prop", where the column may be bracketed; the result maps the
            // property name to the bare column name.
            foreach (Match m in Regex.Matches(select, @"\bT\.(\w+|\[[^\]]+\]) AS " + e.Nombre + @"_(\w+)"))
                cols[m.Groups[2].Value] = m.Groups[1].Value.Trim('[', ']');
            // A FROM must have strictly more columns to win, so on a tie the earliest FROM is
            // kept; with no matches at all, the defaults set above remain.
            if (cols.Count > mejor) { mejor = cols.Count; e.Columnas = cols; e.Tabla = Regex.Match(partes[i + 1], @"^\[?(\w+)").Groups[1].Value; }
        }
    }

    /// <summary>
    /// Root of the table-per-type chain; only the root declares keys.
    /// </summary>
    static Entidad Raiz(Entidad e) { return e.Base == null ? e : Raiz(e.Base); }
    /// <summary>
    /// Base properties come first, then the type's own, so a subtype lists the root key before its
    /// declared properties.
    /// </summary>
    static IEnumerable<Propiedad> Todas(Entidad e) { return e.Base == null ? e.Props : Todas(e.Base).Concat(e.Props); }
    /// <summary>
    /// Any subtype's keys are those of its root.
    /// </summary>
    static List<Propiedad> Claves(Entidad e) { return Raiz(e).Props.Where(p => p.Clave).ToList(); }

    // Vistas de mapeo pregeneradas: clave -> [tabla, texto]
    static Dictionary<string, string[]> LeerVistas(List<string> archivos)
    {
        // The result maps each view key to a pair: the table named after the FROM with alias T,
        // and the whole view text.
        var r = new Dictionary<string, string[]>();
        // Matches a verbatim literal (group 1, doubled quotes) or a regular literal (group 2,
        // backslash escapes).
        var rxLit = new Regex(@"@""((?:[^""]|"""")*)""|""((?:[^""\\]|\\.)*)""");
        foreach (var f in archivos)
        {
            string txt = File.ReadAllText(f);
            // Only files that contain the generated view container are parsed.
            if (!txt.Contains("EntityViewContainer")) continue;
            // Each piece after a GetViewN() opener holds one view's key and its string literals.
            // The piece before the first opener has no key and is skipped below.
            foreach (var trozo in Regex.Split(txt, @"GetView\d+\(\)\s*\{"))
            {
                var k = Regex.Match(trozo, @"KeyValuePair<string, ?string>\(""([^""]+)""");
                if (!k.Success) continue;
                var sb = new StringBuilder();
                foreach (Match m in rxLit.Matches(trozo))
                {
                    // Skips the literal that is the key itself; its match starts one character
                    // before the key text, at the opening quote.
                    if (m.Index == k.Groups[1].Index - 1) continue;
                    // The literals are joined in source order to rebuild the view text: doubled
                    // quotes are decoded in verbatim literals and backslash escapes in regular
                    // ones.
                    sb.Append(m.Groups[1].Success ? m.Groups[1].Value.Replace("\"\"", "\"") : Regex.Unescape(m.Groups[2].Value));
                }
                string vista = sb.ToString();
                var tabla = Regex.Match(vista, @"FROM MileLioModelStoreContainer\.(\w+|\[[^\]]+\]) AS T\b");
                // A view without a "FROM ... AS T" store extent is dropped and provides no table.
                if (!tabla.Success) continue;
                string[] previa;
                // When a key appears more than once, the longest text is kept.
                if (r.TryGetValue(k.Groups[1].Value, out previa) && previa[1].Length >= vista.Length) continue;
                r[k.Groups[1].Value] = new[] { tabla.Groups[1].Value.Trim('[', ']'), vista };
            }
        }
        return r;
    }

    static string[] EdmDe(Type t)
    {
        // Nullable<T> maps like T; the caller decides nullability.
        t = Nullable.GetUnderlyingType(t) ?? t;
        if (t == typeof(bool)) return new[] { "Boolean", "bool" };
        // byte has no one-byte PostgreSQL type, so it is stored as int2.
        if (t == typeof(byte)) return new[] { "Byte", "int2" };
        if (t == typeof(short)) return new[] { "Int16", "int2" };
        if (t == typeof(int)) return new[] { "Int32", "int4" };
        if (t == typeof(long)) return new[] { "Int64", "int8" };
        if (t == typeof(decimal)) return new[] { "Decimal", "numeric" };
        if (t == typeof(float)) return new[] { "Single", "float4" };
        if (t == typeof(double)) return new[] { "Double", "float8" };
        if (t == typeof(string)) return new[] { "String", "text" };
        if (t == typeof(DateTime)) return new[] { "DateTime", "timestamp" };
        if (t == typeof(byte[])) return new[] { "Binary", "bytea" };
        if (t == typeof(Guid)) return new[] { "Guid", "uuid" };
        // Any other type returns null, and its property is left out of the model.
        return null;
    }

    static bool EsPersistente(PropertyInfo p)
    {
        // A persistent property is DataMember-marked, readable, has an instance setter of any
        // visibility and takes no index parameters.
        if (!p.IsDefined(typeof(DataMemberAttribute), true) || !p.CanRead) return false;
        var set = p.GetSetMethod(true);
        return set != null && !set.IsStatic && p.GetIndexParameters().Length == 0;
    }

    static void LeerPropiedades(Entidad e)
    {
        // DeclaredOnly: inherited properties belong to the base entity's table and are read there.
        foreach (var p in e.Tipo.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            if (!EsPersistente(p)) continue;
            Type pt;
            // Reading the type can throw when it comes from an assembly that did not load; such
            // properties are reported and skipped.
            try { pt = p.PropertyType; } catch { Console.Error.WriteLine("sin tipo (WPF): " + e.Nombre + "." + p.Name); continue; }
            var edm = EdmDe(pt);
            if (edm == null) continue;
            var pr = new Propiedad { Nombre = p.Name, Edm = edm[0], Pg = edm[1] };
            // Reference types and Nullable<T> are nullable; keys are forced to non-null further
            // down.
            pr.Nulable = !pt.IsValueType || Nullable.GetUnderlyingType(pt) != null;
            // A property is a key when the IL of its setter loads a string that contains the
            // phrase "part of the object's key".
            pr.Clave = Llamadas(p.GetSetMethod(true)).OfType<string>().Any(s => s.Contains("part of the object's key"));
            string col;
            // Uses the view column when the view names one, otherwise Separar of the property
            // name; the result is lowercased either way.
            pr.Columna = Pg(e.Columnas.TryGetValue(p.Name, out col) ? col : Separar(p.Name));
            e.Props.Add(pr);
        }
        // View columns with no matching persistent property are only reported, not added.
        foreach (var c in e.Columnas.Keys.Where(c => !e.Props.Any(p => p.Nombre == c)))
            Console.Error.WriteLine("columna de la vista sin propiedad persistente: " + e.Nombre + "." + c);
        // Subtypes stop here, because keys, identity and column de-duplication are decided on the
        // root.
        if (e.Base != null) return;
        if (!e.Props.Any(p => p.Clave))
        {
            // Fallback key: the value of a public static StaticIDPropertyName property, or else a
            // property named "ID" plus the entity name, such as IDCliente for Cliente. If neither
            // exists, the entity is reported as having no key.
            var sp = e.Tipo.GetProperty("StaticIDPropertyName", BindingFlags.Public | BindingFlags.Static);
            string id = sp != null ? (string)sp.GetValue(null, null) : null;
            var k = e.Props.FirstOrDefault(p => p.Nombre == id) ?? e.Props.FirstOrDefault(p => p.Nombre == "ID" + e.Nombre);
            if (k != null) k.Clave = true; else Console.Error.WriteLine("sin clave: " + e.Nombre);
        }
        foreach (var k in e.Props.Where(p => p.Clave)) k.Nulable = false;
        var claves = e.Props.Where(p => p.Clave).ToList();
        // Only a single Int32 or Int64 key becomes an identity column; composite keys and keys of
        // other types get no generated values.
        if (claves.Count == 1 && (claves[0].Edm == "Int64" || claves[0].Edm == "Int32")) claves[0].Identidad = true;
        // Las columnas de propiedades que falten en la vista no repiten nombres
        foreach (var g in e.Props.GroupBy(p => p.Columna).Where(g => g.Count() > 1))
            foreach (var p in g.Skip(1)) p.Columna = Pg(p.Nombre);
    }

    static Type Elemento(Type t)
    {
        // Any single-argument generic enumerable counts as a collection: a list of Linea yields
        // Linea. Anything else returns null and is treated as a reference.
        if (t.IsGenericType && t.GetGenericArguments().Length == 1 && typeof(System.Collections.IEnumerable).IsAssignableFrom(t) && t != typeof(string))
            return t.GetGenericArguments()[0];
        return null;
    }

    static void LeerNavegaciones(Entidad e)
    {
        foreach (var p in e.Tipo.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            if (!p.IsDefined(typeof(DataMemberAttribute), true) || p.GetIndexParameters().Length > 0) continue;
            Type pt;
            try { pt = p.PropertyType; } catch { continue; }
            var el = Elemento(pt);
            var destino = el ?? pt;
            // The target must be the exact registered Type, not just a type with the same name.
            if (!entidades.ContainsKey(destino.Name) || entidades[destino.Name].Tipo != destino) continue;
            // Reference navigations need a public setter, and collections must implement
            // ICollection<T>, either on the type itself or through its interfaces.
            if (el == null && p.GetSetMethod(false) == null) continue;
            if (el != null && !pt.GetInterfaces().Concat(new[] { pt }).Any(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(ICollection<>))) continue;
            e.Navs.Add(new Navegacion { Nombre = p.Name, Destino = destino.Name, Coleccion = el != null, Info = p });
        }
    }

    // Lista de lo que llama un método: MethodBase de cada call/callvirt y string de cada ldstr
    static List<object> Llamadas(MethodBase m)
    {
        // Returns, in IL order, the MethodBase of each call or callvirt and the string of each
        // ldstr. A null method or one without a body yields an empty list.
        var r = new List<object>();
        if (m == null) return r;
        var body = m.GetMethodBody();
        if (body == null) return r;
        byte[] il = body.GetILAsByteArray();
        int i = 0;
        while (i < il.Length)
        {
            short v = il[i++];
            // 0xFE starts a two-byte opcode, and the combined value matches OpCode.Value: for
            // example, 0xFE01 becomes a negative short.
            if (v == 0xFE) v = (short)(0xFE00 | il[i++]);
            OpCode op;
            // An unknown byte ends the scan, and whatever was found so far is returned.
            if (!opcodes.TryGetValue(v, out op)) break;
            int tam = 0;
            switch (op.OperandType)
            {
                case OperandType.InlineNone: tam = 0; break;
                case OperandType.ShortInlineBrTarget: case OperandType.ShortInlineI: case OperandType.ShortInlineVar: tam = 1; break;
                case OperandType.InlineVar: tam = 2; break;
                case OperandType.InlineI8: case OperandType.InlineR: tam = 8; break;
                // A switch operand is a 4-byte count followed by that many 4-byte targets, so
                // three targets take 4 + 12 = 16 bytes.
                case OperandType.InlineSwitch: tam = 4 + 4 * BitConverter.ToInt32(il, i); break;
                // Tokens, 32-bit integers, long branches and 32-bit floats all take 4 bytes.
                default: tam = 4; break;
            }
            if (op == OpCodes.Call || op == OpCodes.Callvirt)
            {
                // The declaring type's generic arguments are passed so that tokens inside generic
                // classes resolve; tokens that fail to resolve are skipped.
                try { r.Add(m.Module.ResolveMethod(BitConverter.ToInt32(il, i), m.DeclaringType.GetGenericArguments(), null)); } catch { }
            }
            else if (op == OpCodes.Ldstr)
            {
                try { r.Add(m.Module.ResolveString(BitConverter.ToInt32(il, i))); } catch { }
            }
            // i already points past the opcode, so adding the operand size lands on the next
            // instruction.
            i += tam;
        }
        return r;
    }

    static MethodInfo Fixup(Entidad e, Navegacion n)
    {
        // Looks for a method named "Fixup" plus the navigation name, of any visibility; a null
        // result makes Llamadas return an empty list.
        return e.Tipo.GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(m => m.Name == "Fixup" + n.Nombre);
    }

    /// <summary>
    /// Keeps the two ends' role names apart when they would match: entity Cliente with a navigation
    /// named Cliente gets the role "Cliente1".
    /// </summary>
    static string Rol(string nombre, string otro) { return nombre == otro ? nombre + "1" : nombre; }

    static void ArmarAsociaciones(Dictionary<string, string[]> vistas)
    {
        // Navigations already paired; each pass skips them, so earlier passes take priority.
        var usadas = new HashSet<Navegacion>();
        // 1..* y 0..1..*: una referencia con su clave foránea (Fixup asigna FK = principal.Clave)
        foreach (var e in entidades.Values.OrderBy(x => x.Nombre))
            foreach (var n in e.Navs.Where(x => !x.Coleccion))
            {
                // First pass: each reference navigation from dependent e to principal d. Entities
                // are visited by name so that the results repeat from run to run.
                var d = entidades[n.Destino];
                // The order of the calls matters: a getter on the principal directly followed by a
                // setter on the dependent is read as "copy key X into FK Y".
                var ll = Llamadas(Fixup(e, n)).OfType<MethodInfo>().ToList();
                var claves = new List<string>(); var fks = new List<string>();
                Navegacion inversa = null;
                for (int i = 0; i < ll.Count; i++)
                {
                    var m = ll[i];
                    // For example, get_IDCliente on Cliente followed by set_IDCliente on Pedido
                    // pairs key IDCliente with FK IDCliente. A getter named plain ID maps to the
                    // principal's only key.
                    if (m.Name.StartsWith("get_") && m.DeclaringType.IsAssignableFrom(d.Tipo) && i + 1 < ll.Count && ll[i + 1].Name.StartsWith("set_") && ll[i + 1].DeclaringType.IsAssignableFrom(e.Tipo))
                    {
                        string k = m.Name.Substring(4), fk = ll[i + 1].Name.Substring(4);
                        if (k == "ID" && Claves(d).Count == 1) k = Claves(d)[0].Nombre;
                        // A pair is kept only when the key is really a principal key, the FK
                        // exists on the dependent or its bases, and that FK is not already used.
                        if (Claves(d).Any(p => p.Nombre == k) && Todas(e).Any(p => p.Nombre == fk) && !fks.Contains(fk)) { claves.Add(k); fks.Add(fk); }
                    }
                    // The first principal getter that names an unused navigation of d pointing
                    // back to e is taken as the inverse.
                    if (m.Name.StartsWith("get_") && m.DeclaringType.IsAssignableFrom(d.Tipo) && inversa == null)
                        inversa = d.Navs.FirstOrDefault(x => x.Nombre == m.Name.Substring(4) && x.Destino == e.Nombre && !usadas.Contains(x) && x != n);
                }
                var clavesD = Claves(d).Select(p => p.Nombre).ToList();
                // The pairs must cover the whole principal key; otherwise only a single-key
                // fallback is tried, using "ID" plus the navigation name or a non-key property
                // named like the principal's key.
                if (fks.Count == 0 || fks.Count != clavesD.Count)
                {
                    // sin Fixup legible: la FK de igual nombre que la clave del principal, o ID + navegación
                    string fk = clavesD.Count == 1 ? (Todas(e).Any(p => p.Nombre == "ID" + n.Nombre) ? "ID" + n.Nombre : (Todas(e).Any(p => p.Nombre == clavesD[0]) && !Todas(e).First(p => p.Nombre == clavesD[0]).Clave ? clavesD[0] : null)) : null;
                    // With no FK found, the navigation stays unused and may become an independent
                    // association in the third pass.
                    if (fk == null) continue;
                    claves = clavesD; fks = new List<string> { fk };
                }
                claves = clavesD.Select(k => claves.Contains(k) ? k : null).ToList();
                fks = clavesD.Select(k => fks[claves.IndexOf(k)]).ToList();
                // tipos iguales en clave y FK
                bool compatibles = true;
                // Each FK must have the same Edm type as its key; an Int32 FK against an Int64 key
                // drops the association.
                for (int i = 0; i < fks.Count; i++)
                    if (Todas(e).First(p => p.Nombre == fks[i]).Edm != Todas(d).First(p => p.Nombre == claves[i]).Edm) compatibles = false;
                if (!compatibles) continue;
                // 1..0..1: la FK es la clave de la dependiente (la clave no la da la base)
                bool unoAUno = Claves(e).Select(p => p.Nombre).OrderBy(x => x).SequenceEqual(fks.OrderBy(x => x));
                // A reference inverse is kept only for one-to-one; otherwise it stays free for a
                // later pass.
                if (inversa != null && !inversa.Coleccion && !unoAUno) inversa = null;
                // A one-to-one dependent takes its key from the principal, so no identity is
                // generated on it.
                if (unoAUno) foreach (var p in Todas(e)) p.Identidad = false;
                usadas.Add(n);
                if (inversa != null) usadas.Add(inversa);
                // The principal end is 0..1 when any FK is nullable and 1 otherwise; the dependent
                // end is 0..1 for one-to-one and * otherwise.
                bool nulable = fks.Any(f => Todas(e).First(p => p.Nombre == f).Nulable);
                var a = new Asociacion
                {
                    Nombre = "FK_" + e.Nombre + "_" + n.Nombre,
                    A = new Extremo { E = d, Rol = n.Nombre, Mult = nulable ? "0..1" : "1", Nav = inversa },
                    B = new Extremo { E = e, Rol = Rol(e.Nombre, n.Nombre), Mult = unoAUno ? "0..1" : "*", Nav = n },
                    ClavesA = claves, FKsB = fks
                };
                asociaciones.Add(a);
            }
        // *..*: colecciones en ambos lados, con su tabla intermedia
        foreach (var e in entidades.Values.OrderBy(x => x.Nombre))
            foreach (var n in e.Navs.Where(x => x.Coleccion && !usadas.Contains(x)))
            {
                // Second pass: collection navigations that are still unused.
                var d = entidades[n.Destino];
                var ll = Llamadas(Fixup(e, n)).OfType<MethodInfo>().ToList();
                Navegacion inversa = null;
                // Here the inverse must itself be a collection.
                foreach (var m in ll)
                    if (m.Name.StartsWith("get_") && m.DeclaringType.IsAssignableFrom(d.Tipo) && inversa == null)
                        inversa = d.Navs.FirstOrDefault(x => x.Nombre == m.Name.Substring(4) && x.Destino == e.Nombre && x.Coleccion && !usadas.Contains(x) && x != n);
                if (inversa == null)
                {
                    // colección cuyo elemento tiene una FK hacia esta entidad sin navegación de vuelta
                    var ce = Claves(e).ToList();
                    // Without an inverse, an e with a single key is linked through a non-key
                    // property of d that is named like e's key and has the same Edm type.
                    var fk = ce.Count == 1 ? Todas(d).FirstOrDefault(p => p.Nombre == ce[0].Nombre && !p.Clave && p.Edm == ce[0].Edm) : null;
                    // If no such property exists but a join view between both sets is available,
                    // the link becomes a many-to-many with a navigation on one side only.
                    if (fk == null && TablaIntermedia(vistas, e, d).Key != null)
                    {
                        // *..* con navegación de un solo lado
                        usadas.Add(n);
                        // Returns the same pair as the check above, since no association was added
                        // in between.
                        var t = TablaIntermedia(vistas, e, d);
                        var a1 = new Asociacion
                        {
                            Nombre = t.Key.Substring(16),
                            A = new Extremo { E = e, Rol = e.Nombre, Mult = "*", Nav = n },
                            B = new Extremo { E = d, Rol = Rol(n.Nombre, e.Nombre), Mult = "*" }
                        };
                        // Intermedia fills in the join columns and adds the association.
                        Intermedia(a1, t.Value, e, d);
                        continue;
                    }
                    // With neither an FK nor a join table, the navigation stays unused and is
                    // removed later with a warning.
                    if (fk == null) continue;
                    usadas.Add(n);
                    // One-to-many from e to d through the FK property; ClavesA and FKsB give the
                    // CSDL a ReferentialConstraint.
                    asociaciones.Add(new Asociacion
                    {
                        Nombre = "FK_" + d.Nombre + "_" + e.Nombre + "_" + n.Nombre,
                        A = new Extremo { E = e, Rol = e.Nombre, Mult = fk.Nulable ? "0..1" : "1", Nav = n },
                        B = new Extremo { E = d, Rol = Rol(n.Nombre, e.Nombre), Mult = "*" },
                        ClavesA = new List<string> { ce[0].Nombre }, FKsB = new List<string> { fk.Nombre }
                    });
                    continue;
                }
                // A collection on both sides means a many-to-many through a join table.
                usadas.Add(n); usadas.Add(inversa);
                var a = new Asociacion
                {
                    A = new Extremo { E = e, Rol = inversa.Nombre, Mult = "*", Nav = n },
                    B = new Extremo { E = d, Rol = Rol(n.Nombre, inversa.Nombre), Mult = "*", Nav = inversa }
                };
                // tabla intermedia de la vista original, si la hay
                var tv = TablaIntermedia(vistas, e, d);
                // The name comes from the view key after its 16-character container prefix. With
                // no view, the name is entity_navigation and the table name is derived too: Sku
                // with navigation Categorias gives "sku_categorias".
                a.Nombre = tv.Key != null ? tv.Key.Substring(16) : e.Nombre + "_" + n.Nombre;
                if (tv.Key == null) a.Tabla = Pg(Separar(e.Nombre) + "_" + Separar(n.Nombre));
                Intermedia(a, tv.Value, e, d);
            }
        // 0..1..*: referencia sin propiedad FK (asociación independiente): la columna va en la tabla de la dependiente
        foreach (var e in entidades.Values.OrderBy(x => x.Nombre))
            foreach (var n in e.Navs.Where(x => !x.Coleccion && !usadas.Contains(x)).ToList())
            {
                // Third pass: reference navigations still unused become associations with a
                // foreign key column on the dependent's table and no property for it.
                var d = entidades[n.Destino];
                Navegacion inversa = null;
                foreach (var m in Llamadas(Fixup(e, n)).OfType<MethodInfo>())
                    if (m.Name.StartsWith("get_") && m.DeclaringType.IsAssignableFrom(d.Tipo) && inversa == null)
                        inversa = d.Navs.FirstOrDefault(x => x.Nombre == m.Name.Substring(4) && x.Destino == e.Nombre && !usadas.Contains(x) && x != n);
                Entidad dep = e, pri = d; Navegacion navDep = n, navPri = inversa;
                var tv = TablaIntermedia(vistas, e, d);
                // When a join view exists, the inverse is a reference and the view's table is d's
                // table, d is the side that holds the column, so the ends are swapped.
                if (tv.Key != null && inversa != null && !inversa.Coleccion && Pg(tv.Value[0]) == Pg(d.Tabla)) { dep = d; pri = e; navDep = inversa; navPri = n; }
                var kp = Claves(pri);
                // Only a single-column principal key fits in one column.
                if (kp.Count != 1) continue;
                // The column comes from the view when the view's table is the dependent's;
                // otherwise it is Separar of "ID" plus the navigation, so navigation Vendedor
                // gives "id_vendedor".
                string col = Pg((tv.Key != null && Pg(tv.Value[0]) == Pg(dep.Tabla) ? ColumnaVista(tv.Value, kp[0].Nombre, pri) : null) ?? Separar("ID" + navDep.Nombre));
                // The association is skipped if the column already belongs to a key, a property or
                // another such association on the same dependent.
                if (Claves(dep).Concat(dep.Props).Any(p => p.Columna == col) || asociaciones.Any(x => x.Columna == col && x.B.E == dep)) continue;
                usadas.Add(n); if (inversa != null) usadas.Add(inversa);
                asociaciones.Add(new Asociacion
                {
                    Nombre = tv.Key != null ? tv.Key.Substring(16) : "FK_" + dep.Nombre + "_" + navDep.Nombre,
                    A = new Extremo { E = pri, Rol = navDep.Nombre, Mult = "0..1", Nav = navPri },
                    B = new Extremo { E = dep, Rol = Rol(dep.Nombre, navDep.Nombre), Mult = navPri != null && !navPri.Coleccion ? "0..1" : "*", Nav = navDep },
                    Columna = col
                });
            }
        // Navigations that no pass paired are reported and removed, so the writers never emit a
        // NavigationProperty without a Relationship.
        foreach (var e in entidades.Values)
            foreach (var n in e.Navs.Where(x => !usadas.Contains(x)).ToList())
            { Console.Error.WriteLine("navegación sin asociación, fuera del modelo: " + e.Nombre + "." + n.Nombre); e.Navs.Remove(n); }
        foreach (var a in asociaciones)
        {
            // la navegación de cada extremo va de su rol al del otro
            if (a.A.Nav != null) { a.A.Nav.Asociacion = a.Nombre; a.A.Nav.Desde = a.A.Rol; a.A.Nav.Hacia = a.B.Rol; }
            if (a.B.Nav != null) { a.B.Nav.Asociacion = a.Nombre; a.B.Nav.Desde = a.B.Rol; a.B.Nav.Hacia = a.A.Rol; }
        }
        // Repeated names get numbered suffixes: the first keeps its name, the second becomes Name1
        // and the third Name2. The navigations follow the new name.
        foreach (var g in asociaciones.GroupBy(x => x.Nombre).Where(g => g.Count() > 1))
        { int i = 0; foreach (var a in g.Skip(1)) { a.Nombre += ++i; if (a.A.Nav != null) a.A.Nav.Asociacion = a.Nombre; if (a.B.Nav != null) a.B.Nav.Asociacion = a.Nombre; } }
    }

    // Borrado en cascada (OnDelete Cascade del EDMX original) de las partes de un documento: asociaciones con
    // clave foránea cuyo principal es un Documento (o una parte de uno, p. ej. una línea) y tiene a la dependiente
    // como colección, y cuyo Fixup de esa colección suscribe la dependiente a ObjectStateChanging del principal
    // (HandleCascadeDelete: la marca que dejó la plantilla de entidades en las asociaciones en cascada).
    static void MarcarCascadas()
    {
        // The seed set is every entity whose root is Documento.
        var documentos = new HashSet<Entidad>(entidades.Values.Where(x => Raiz(x).Nombre == "Documento"));
        for (bool mas = true; mas; )
        {
            // Repeats until no new association is marked, so cascades spread down a chain, such as
            // document to line to a part of a line.
            mas = false;
            // Only FK-property associations whose principal is in the set and has a collection
            // navigation qualify; dependents rooted in Documento are excluded.
            foreach (var a in asociaciones.Where(x => !x.Cascada && x.ClavesA != null && x.A.Nav != null && x.A.Nav.Coleccion && documentos.Contains(x.A.E) && Raiz(x.B.E).Nombre != "Documento"))
            {
                bool suscribe = a.A.E.Tipo.GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Where(m => m.Name == "Fixup" + a.A.Nav.Nombre)
                    .Any(m => Llamadas(m).OfType<MethodInfo>().Any(l => l.Name == "add_ObjectStateChanging"));
                if (!suscribe) continue;
                a.Cascada = true; mas = true;
                // The dependent and its subtypes join the set and can act as principals in the
                // next round.
                foreach (var x in entidades.Values.Where(x => x == a.B.E || EsDe(x, a.B.E))) documentos.Add(x);
            }
        }
        foreach (var a in asociaciones.Where(x => x.Cascada)) Console.Error.WriteLine("en cascada: " + a.Nombre);
    }

    /// <summary>
    /// True only when b is a proper ancestor of e; e itself does not count.
    /// </summary>
    static bool EsDe(Entidad e, Entidad b) { return e.Base != null && (e.Base == b || EsDe(e.Base, b)); }

    // Tabla (de la jerarquía) que guarda una propiedad de la entidad
    static Entidad TablaDe(Entidad e, string propiedad)
    {
        // Walks from e up the chain and returns the first type that declares the property, or e
        // itself if none does.
        for (var x = e; x != null; x = x.Base) if (x.Props.Any(p => p.Nombre == propiedad)) return x;
        return e;
    }

    static KeyValuePair<string, string[]> TablaIntermedia(Dictionary<string, string[]> vistas, Entidad e, Entidad d)
    {
        // Considers view keys under the conceptual container prefix whose text builds references
        // with CreateRef.
        foreach (var v in vistas.Where(x => x.Key.StartsWith("MileLioEntities.") && x.Value[1].Contains("CreateRef(")))
        {
            var sets = Regex.Matches(v.Value[1], @"CreateRef\(MileLioEntities\.(\w+),").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
            // Needs exactly two CreateRef sets covering both entity sets, and a table not yet
            // taken by an association. The first such view in the dictionary's enumeration order
            // is returned.
            if (sets.Count == 2 && sets.Contains(e.Conjunto) && sets.Contains(d.Conjunto) && !asociaciones.Any(x => x.Tabla == Pg(v.Value[0])))
                return v;
        }
        // No match returns a pair with a null Key, which the callers test.
        return new KeyValuePair<string, string[]>();
    }

    static void Intermedia(Asociacion a, string[] vista, Entidad e, Entidad d)
    {
        // Without a view, a.Tabla keeps any value the caller set.
        if (vista != null) a.Tabla = Pg(vista[0]);
        a.ColA = new List<string>(); a.ColB = new List<string>();
        // Each join column comes from the view's mapping of that key, or else from the key's own
        // column.
        foreach (var k in Claves(e)) a.ColA.Add(Pg(ColumnaVista(vista, k.Nombre, e) ?? k.Columna));
        foreach (var k in Claves(d)) a.ColB.Add(Pg(ColumnaVista(vista, k.Nombre, d) ?? k.Columna));
        // A self-relation with identical columns on both sides gets "_2" on B's columns: "id_sku"
        // and "id_sku_2".
        if (a.ColA.SequenceEqual(a.ColB)) a.ColB = a.ColB.Select(c => c + "_2").ToList();
        asociaciones.Add(a);
    }

    static string ColumnaVista(string[] vista, string clave, Entidad e)
    {
        if (vista == null) return null;
        // Finds the alias path under which the key is referenced in a CreateRef for the set, then
        // the T column selected AS that same path.
        var ref_ = Regex.Match(vista[1], @"CreateRef\(MileLioEntities\." + e.Conjunto + @", row\(T\d+\.\[(\w+)\.(\w+)\." + clave + @"\]\)");
        if (!ref_.Success) return null;
        var col = Regex.Match(vista[1], @"\bT\.(\w+) AS \[" + ref_.Groups[1].Value + @"\." + ref_.Groups[2].Value + @"\." + clave + @"\]");
        return col.Success ? col.Groups[1].Value : null;
    }

    static void EscribirCsdl(string archivo)
    {
        // In the conceptual container, entity sets are written only for roots, since subtypes
        // share their root's set.
        var cont = new XElement(Csdl + "EntityContainer", new XAttribute("Name", "MileLioEntities"), new XAttribute(Ann + "LazyLoadingEnabled", "true"));
        var schema = new XElement(Csdl + "Schema", new XAttribute("Namespace", "MileLioModel"), new XAttribute("Alias", "Self"),
            new XAttribute(XNamespace.Xmlns + "annotation", Ann), cont);
        foreach (var e in entidades.Values.Where(x => x.Base == null).OrderBy(x => x.Conjunto))
            cont.Add(new XElement(Csdl + "EntitySet", new XAttribute("Name", e.Conjunto), new XAttribute("EntityType", "MileLioModel." + e.Nombre)));
        foreach (var a in asociaciones)
            cont.Add(new XElement(Csdl + "AssociationSet", new XAttribute("Name", a.Nombre), new XAttribute("Association", "MileLioModel." + a.Nombre),
                new XElement(Csdl + "End", new XAttribute("Role", a.A.Rol), new XAttribute("EntitySet", a.A.E.Conjunto)),
                new XElement(Csdl + "End", new XAttribute("Role", a.B.Rol), new XAttribute("EntitySet", a.B.E.Conjunto))));
        // Each stored procedure is imported with a Collection(Int32) return type and its
        // parameters in the listed order.
        foreach (var f in Funciones)
        {
            var fi = new XElement(Csdl + "FunctionImport", new XAttribute("Name", f.Nombre), new XAttribute("ReturnType", "Collection(Int32)"));
            foreach (var p in f.Parametros)
                fi.Add(new XElement(Csdl + "Parameter", new XAttribute("Name", p[0]), new XAttribute("Mode", p[3]), new XAttribute("Type", p[1])));
            cont.Add(fi);
        }
        foreach (var e in entidades.Values.OrderBy(x => x.Nombre))
        {
            var t = new XElement(Csdl + "EntityType", new XAttribute("Name", e.Nombre));
            // Only roots declare a Key; subtypes name their base type instead.
            if (e.Base != null) t.Add(new XAttribute("BaseType", "MileLioModel." + e.Base.Nombre));
            else t.Add(new XElement(Csdl + "Key", e.Props.Where(p => p.Clave).Select(p => new XElement(Csdl + "PropertyRef", new XAttribute("Name", p.Nombre)))));
            foreach (var p in e.Props)
            {
                var x = new XElement(Csdl + "Property", new XAttribute("Name", p.Nombre), new XAttribute("Type", p.Edm), new XAttribute("Nullable", p.Nulable ? "true" : "false"));
                // Decimals get precision 19 and scale 4, matching ColumnaSsdl and the SQL
                // numeric(19,4).
                if (p.Edm == "Decimal") { x.Add(new XAttribute("Precision", 19), new XAttribute("Scale", 4)); }
                if (p.Identidad) x.Add(new XAttribute(Ann + "StoreGeneratedPattern", "Identity"));
                t.Add(x);
            }
            foreach (var n in e.Navs)
                t.Add(new XElement(Csdl + "NavigationProperty", new XAttribute("Name", n.Nombre), new XAttribute("Relationship", "MileLioModel." + n.Asociacion),
                    new XAttribute("FromRole", n.Desde), new XAttribute("ToRole", n.Hacia)));
            schema.Add(t);
        }
        foreach (var a in asociaciones)
        {
            // An OnDelete Cascade goes on the principal end only for associations marked by
            // MarcarCascadas.
            var x = new XElement(Csdl + "Association", new XAttribute("Name", a.Nombre),
                new XElement(Csdl + "End", new XAttribute("Role", a.A.Rol), new XAttribute("Type", "MileLioModel." + a.A.E.Nombre), new XAttribute("Multiplicity", a.A.Mult),
                    a.Cascada ? new XElement(Csdl + "OnDelete", new XAttribute("Action", "Cascade")) : null),
                new XElement(Csdl + "End", new XAttribute("Role", a.B.Rol), new XAttribute("Type", "MileLioModel." + a.B.E.Nombre), new XAttribute("Multiplicity", a.B.Mult)));
            // A ReferentialConstraint is written only for FK-property associations; join tables
            // and independent columns have none.
            if (a.Tabla == null && a.Columna == null)
                x.Add(new XElement(Csdl + "ReferentialConstraint",
                    new XElement(Csdl + "Principal", new XAttribute("Role", a.A.Rol), a.ClavesA.Select(k => new XElement(Csdl + "PropertyRef", new XAttribute("Name", k)))),
                    new XElement(Csdl + "Dependent", new XAttribute("Role", a.B.Rol), a.FKsB.Select(k => new XElement(Csdl + "PropertyRef", new XAttribute("Name", k))))));
            schema.Add(x);
        }
        new XDocument(schema).Save(archivo);
    }

    // Procedimientos almacenados que el código llama por ExecuteStoreProcedure / ExecuteFunction:
    // nombre, parámetros (nombre, tipo Edm, tipo PostgreSQL, modo)
    class Funcion { public string Nombre; public string[][] Parametros; }
    /// <summary>
    /// Each parameter is name, Edm type, PostgreSQL type and mode. The CSDL uses the Edm type and
    /// the SSDL the PostgreSQL one.
    /// </summary>
    static readonly Funcion[] Funciones =
    {
        new Funcion { Nombre = "GetSiguienteNumeroPreimpreso", Parametros = new[] {
            new[] { "ID_Impresora", "Int64", "int8", "In" }, new[] { "Impresion_Rollo", "Boolean", "bool", "In" }, new[] { "Do_Update", "Boolean", "bool", "In" },
            new[] { "Serie", "String", "varchar", "Out" }, new[] { "Numero", "Int64", "int8", "Out" } } },
        new Funcion { Nombre = "PrepareForPrint", Parametros = new[] {
            new[] { "ID_Documento", "Int64", "int8", "In" }, new[] { "ID_POS", "Int64", "int8", "In" }, new[] { "Fecha_Impresion", "DateTime", "timestamp", "In" },
            new[] { "Fecha_Documento", "DateTime", "timestamp", "In" }, new[] { "ID_Impresora", "Int64", "int8", "In" }, new[] { "ID_Usuario_Creacion", "Int64", "int8", "In" },
            new[] { "Fecha_Creacion", "DateTime", "timestamp", "In" }, new[] { "Cant_Lineas_Doc", "Int32", "int4", "In" } } },
        new Funcion { Nombre = "TakeNextNumeroDocumento", Parametros = new[] {
            new[] { "ID_TIPO_DOCUMENTO", "Int64", "int8", "In" }, new[] { "ID_Sucursal", "Int64", "int8", "In" }, new[] { "NUM_TEMP", "Boolean", "bool", "In" }, new[] { "Return_Serie", "String", "varchar", "Out" }, new[] { "Return_Numero", "Int64", "int8", "Out" } } },
        new Funcion { Nombre = "Create_Producto_Categorias_Table", Parametros = new string[0][] },
        new Funcion { Nombre = "Create_SKU_Categorias_Table", Parametros = new string[0][] },
        new Funcion { Nombre = "LOAD_PRODUCTOS", Parametros = new[] {
            new[] { "Process_ID", "Int64", "int8", "In" }, new[] { "ID_EMPRESA", "Int64", "int8", "In" }, new[] { "PRECIOS_IVA_INC", "Boolean", "bool", "In" }, new[] { "BLOQUEAR_SKUS_INEXISTENTES", "Boolean", "bool", "In" }, new[] { "APLICAR_ACTUALIZACION", "Boolean", "bool", "In" }, new[] { "COD_VAL_CAT_NO_ENCONTRADO", "String", "varchar", "In" }, new[] { "ID_LISTA_PRECIOS_1", "Int64", "int8", "In" }, new[] { "ID_LISTA_PRECIOS_2", "Int64", "int8", "In" }, new[] { "ID_LISTA_PRECIOS_3", "Int64", "int8", "In" }, new[] { "ID_LISTA_PRECIOS_4", "Int64", "int8", "In" }, new[] { "ID_LISTA_PRECIOS_5", "Int64", "int8", "In" }, new[] { "ID_LISTA_PRECIOS_6", "Int64", "int8", "In" } } },
        new Funcion { Nombre = "UPDATE_PRECIOS", Parametros = new[] {
            new[] { "Process_ID", "Int64", "int8", "In" }, new[] { "ID_EMPRESA", "Int64", "int8", "In" }, new[] { "PRECIOS_IVA_INC", "Boolean", "bool", "In" }, new[] { "APLICAR_ACTUALIZACION", "Boolean", "bool", "In" }, new[] { "ID_LISTA_PRECIOS_1", "Int64", "int8", "In" }, new[] { "ID_LISTA_PRECIOS_2", "Int64", "int8", "In" }, new[] { "ID_LISTA_PRECIOS_3", "Int64", "int8", "In" }, new[] { "ID_LISTA_PRECIOS_4", "Int64", "int8", "In" }, new[] { "ID_LISTA_PRECIOS_5", "Int64", "int8", "In" }, new[] { "ID_LISTA_PRECIOS_6", "Int64", "int8", "In" } } },
    };

    static void EscribirSsdl(string archivo)
    {
        var cont = new XElement(Ssdl + "EntityContainer", new XAttribute("Name", "MileLioModelStoreContainer"));
        var schema = new XElement(Ssdl + "Schema", new XAttribute("Namespace", "MileLioModel.Store"), new XAttribute("Alias", "Self"),
            new XAttribute("Provider", "System.Data.SqlClient"), new XAttribute("ProviderManifestToken", "PostgreSQL"),
            new XAttribute(XNamespace.Xmlns + "store", Sto), cont);
        // One table set per entity, subtypes included, because each type has its own table.
        foreach (var e in entidades.Values.OrderBy(x => x.Tabla))
            cont.Add(new XElement(Ssdl + "EntitySet", new XAttribute("Name", Pg(e.Tabla)), new XAttribute("EntityType", "MileLioModel.Store." + Pg(e.Tabla)),
                new XAttribute(Sto + "Type", "Tables"), new XAttribute("Schema", "dbo"), new XAttribute("Table", Pg(e.Tabla))));
        foreach (var a in asociaciones.Where(x => x.Tabla != null))
            cont.Add(new XElement(Ssdl + "EntitySet", new XAttribute("Name", a.Tabla), new XAttribute("EntityType", "MileLioModel.Store." + a.Tabla),
                new XAttribute(Sto + "Type", "Tables"), new XAttribute("Schema", "dbo"), new XAttribute("Table", a.Tabla)));
        foreach (var e in entidades.Values.OrderBy(x => x.Tabla))
        {
            var t = new XElement(Ssdl + "EntityType", new XAttribute("Name", Pg(e.Tabla)),
                new XElement(Ssdl + "Key", Claves(e).Select(p => new XElement(Ssdl + "PropertyRef", new XAttribute("Name", p.Columna)))));
            // A subtype's table repeats the root key columns, non-null and not identity, so its
            // rows join to the root table.
            if (e.Base != null)
                foreach (var p in Claves(e)) t.Add(ColumnaSsdl(p.Columna, p.Pg, false, false));
            foreach (var p in e.Props)
                t.Add(ColumnaSsdl(p.Columna, p.Pg, p.Nulable, p.Identidad));
            // Independent association columns are typed like the principal's key and are nullable.
            foreach (var a in asociaciones.Where(x => x.Columna != null && x.B.E == e))
                t.Add(ColumnaSsdl(a.Columna, Claves(a.A.E)[0].Pg, true, false));
            schema.Add(t);
        }
        foreach (var a in asociaciones.Where(x => x.Tabla != null))
        {
            // A join table's key is all of its columns, A's first.
            var t = new XElement(Ssdl + "EntityType", new XAttribute("Name", a.Tabla),
                new XElement(Ssdl + "Key", a.ColA.Concat(a.ColB).Select(c => new XElement(Ssdl + "PropertyRef", new XAttribute("Name", c)))));
            var ka = Claves(a.A.E); var kb = Claves(a.B.E);
            for (int i = 0; i < ka.Count; i++) t.Add(ColumnaSsdl(a.ColA[i], ka[i].Pg, false, false));
            for (int i = 0; i < kb.Count; i++) t.Add(ColumnaSsdl(a.ColB[i], kb[i].Pg, false, false));
            schema.Add(t);
        }
        // claves foráneas en cascada de las partes de un documento
        foreach (var a in asociaciones.Where(x => x.Cascada))
        {
            // Only cascading associations get a store association. The FK column may sit in a base
            // type's table, which TablaDe finds.
            var tb = TablaDe(a.B.E, a.FKsB[0]);
            cont.Add(new XElement(Ssdl + "AssociationSet", new XAttribute("Name", a.Nombre), new XAttribute("Association", "MileLioModel.Store." + a.Nombre),
                new XElement(Ssdl + "End", new XAttribute("Role", a.A.Rol), new XAttribute("EntitySet", Pg(a.A.E.Tabla))),
                new XElement(Ssdl + "End", new XAttribute("Role", a.B.Rol), new XAttribute("EntitySet", Pg(tb.Tabla)))));
            schema.Add(new XElement(Ssdl + "Association", new XAttribute("Name", a.Nombre),
                new XElement(Ssdl + "End", new XAttribute("Role", a.A.Rol), new XAttribute("Type", "MileLioModel.Store." + Pg(a.A.E.Tabla)), new XAttribute("Multiplicity", a.A.Mult),
                    new XElement(Ssdl + "OnDelete", new XAttribute("Action", "Cascade"))),
                new XElement(Ssdl + "End", new XAttribute("Role", a.B.Rol), new XAttribute("Type", "MileLioModel.Store." + Pg(tb.Tabla)), new XAttribute("Multiplicity", a.B.Mult)),
                new XElement(Ssdl + "ReferentialConstraint",
                    new XElement(Ssdl + "Principal", new XAttribute("Role", a.A.Rol), a.ClavesA.Select(k => new XElement(Ssdl + "PropertyRef", new XAttribute("Name", Claves(a.A.E).First(p => p.Nombre == k).Columna)))),
                    new XElement(Ssdl + "Dependent", new XAttribute("Role", a.B.Rol), a.FKsB.Select(k => new XElement(Ssdl + "PropertyRef", new XAttribute("Name", Todas(a.B.E).First(p => p.Nombre == k).Columna)))))));
        }
        // Store function names are lowercased; the MSL maps the import to the same lowercased
        // name.
        foreach (var f in Funciones)
        {
            var x = new XElement(Ssdl + "Function", new XAttribute("Name", Pg(f.Nombre)), new XAttribute("Aggregate", "false"), new XAttribute("BuiltIn", "false"),
                new XAttribute("NiladicFunction", "false"), new XAttribute("IsComposable", "false"), new XAttribute("ParameterTypeSemantics", "AllowImplicitConversion"), new XAttribute("Schema", "dbo"));
            foreach (var p in f.Parametros)
                x.Add(new XElement(Ssdl + "Parameter", new XAttribute("Name", p[0]), new XAttribute("Type", p[2]), new XAttribute("Mode", p[3])));
            schema.Add(x);
        }
        new XDocument(schema).Save(archivo);
    }

    static XElement ColumnaSsdl(string nombre, string tipo, bool nulable, bool identidad)
    {
        var x = new XElement(Ssdl + "Property", new XAttribute("Name", nombre), new XAttribute("Type", tipo), new XAttribute("Nullable", nulable ? "true" : "false"));
        // numeric columns get the same precision 19 and scale 4 as the conceptual decimals.
        if (tipo == "numeric") x.Add(new XAttribute("Precision", 19), new XAttribute("Scale", 4));
        if (identidad) x.Add(new XAttribute("StoreGeneratedPattern", "Identity"));
        return x;
    }

    static void EscribirMsl(string archivo)
    {
        var cont = new XElement(Msl + "EntityContainerMapping", new XAttribute("StorageEntityContainer", "MileLioModelStoreContainer"), new XAttribute("CdmEntityContainer", "MileLioEntities"));
        foreach (var r in entidades.Values.Where(x => x.Base == null).OrderBy(x => x.Conjunto))
        {
            // Hierarchy members come with the root first, because its sort key is the empty
            // string, then the subtypes by name.
            var jerarquia = entidades.Values.Where(x => Raiz(x) == r).OrderBy(x => x == r ? "" : x.Nombre).ToList();
            var m = new XElement(Msl + "EntitySetMapping", new XAttribute("Name", r.Conjunto));
            // With subtypes, each mapping uses IsTypeOf; a subtype's fragment lists the root keys
            // and then its own properties, each on its own table.
            foreach (var e in jerarquia)
                m.Add(new XElement(Msl + "EntityTypeMapping", new XAttribute("TypeName", jerarquia.Count > 1 ? "IsTypeOf(MileLioModel." + e.Nombre + ")" : "MileLioModel." + e.Nombre),
                    new XElement(Msl + "MappingFragment", new XAttribute("StoreEntitySet", Pg(e.Tabla)),
                        (e.Base != null ? Claves(e) : new List<Propiedad>()).Concat(e.Props)
                            .Select(p => new XElement(Msl + "ScalarProperty", new XAttribute("Name", p.Nombre), new XAttribute("ColumnName", p.Columna))))));
            cont.Add(m);
        }
        foreach (var a in asociaciones.Where(x => x.Tabla != null))
        {
            var ka = Claves(a.A.E); var kb = Claves(a.B.E);
            // For a join table, each end maps its keys by position to ColA or ColB.
            cont.Add(new XElement(Msl + "AssociationSetMapping", new XAttribute("Name", a.Nombre), new XAttribute("TypeName", "MileLioModel." + a.Nombre), new XAttribute("StoreEntitySet", a.Tabla),
                new XElement(Msl + "EndProperty", new XAttribute("Name", a.A.Rol), ka.Select((k, i) => new XElement(Msl + "ScalarProperty", new XAttribute("Name", k.Nombre), new XAttribute("ColumnName", a.ColA[i])))),
                new XElement(Msl + "EndProperty", new XAttribute("Name", a.B.Rol), kb.Select((k, i) => new XElement(Msl + "ScalarProperty", new XAttribute("Name", k.Nombre), new XAttribute("ColumnName", a.ColB[i]))))));
        }
        foreach (var a in asociaciones.Where(x => x.Columna != null))
        {
            var ka = Claves(a.A.E); var kb = Claves(a.B.E);
            // An independent association is mapped on the dependent's table: A's end maps the
            // principal key to the column, B's end maps the dependent's key, and IsNull="false"
            // limits it to rows that have a value.
            cont.Add(new XElement(Msl + "AssociationSetMapping", new XAttribute("Name", a.Nombre), new XAttribute("TypeName", "MileLioModel." + a.Nombre), new XAttribute("StoreEntitySet", Pg(a.B.E.Tabla)),
                new XElement(Msl + "EndProperty", new XAttribute("Name", a.A.Rol), new XElement(Msl + "ScalarProperty", new XAttribute("Name", ka[0].Nombre), new XAttribute("ColumnName", a.Columna))),
                new XElement(Msl + "EndProperty", new XAttribute("Name", a.B.Rol), kb.Select(k => new XElement(Msl + "ScalarProperty", new XAttribute("Name", k.Nombre), new XAttribute("ColumnName", k.Columna)))),
                new XElement(Msl + "Condition", new XAttribute("ColumnName", a.Columna), new XAttribute("IsNull", "false"))));
        }
        foreach (var f in Funciones)
            cont.Add(new XElement(Msl + "FunctionImportMapping", new XAttribute("FunctionImportName", f.Nombre), new XAttribute("FunctionName", "MileLioModel.Store." + Pg(f.Nombre))));
        new XDocument(new XElement(Msl + "Mapping", new XAttribute("Space", "C-S"), cont)).Save(archivo);
    }

    /// <summary>
    /// Identifiers are written inside double quotes exactly as given.
    /// </summary>
    static string Q(string n) { return "\"" + n + "\""; }

    static void EscribirSql(string archivo)
    {
        var sb = new StringBuilder();
        sb.AppendLine("-- Esquema de MileLioEntities en PostgreSQL, generado por 004_Entities/model/GeneradorModelo.cs (no editar a mano).");
        sb.AppendLine("SET client_min_messages = warning;");
        // Running the script drops the dbo schema and everything in it before recreating it.
        sb.AppendLine("DROP SCHEMA IF EXISTS dbo CASCADE;");
        sb.AppendLine("CREATE SCHEMA dbo;");
        sb.AppendLine("SET search_path TO dbo, public;");
        sb.AppendLine("-- el esquema por omisión de la base es dbo, como en SQL Server: el SQL directo del código nombra las tablas sin esquema");
        // Sets the database's default search_path, so later sessions also find dbo first.
        sb.AppendLine("DO $$ BEGIN EXECUTE format('ALTER DATABASE %I SET search_path = dbo, public', current_database()); END $$;");
        sb.AppendLine();
        foreach (var e in entidades.Values.OrderBy(x => x.Tabla))
        {
            sb.AppendLine("CREATE TABLE dbo." + Q(Pg(e.Tabla)) + " (");
            // The column list holds subtype key columns (non-null), then properties, then
            // independent association columns typed like the principal key and nullable. Identity
            // columns use GENERATED BY DEFAULT, which still accepts explicit values.
            var lineas = (e.Base != null ? Claves(e).Select(p => new Propiedad { Nombre = p.Nombre, Columna = p.Columna, Pg = p.Pg, Clave = true }) : Enumerable.Empty<Propiedad>()).Concat(e.Props).Concat(asociaciones.Where(x => x.Columna != null && x.B.E == e).Select(x => new Propiedad { Columna = x.Columna, Pg = Claves(x.A.E)[0].Pg, Nulable = true })).Select(p => "    " + Q(p.Columna) + " " + (p.Pg == "numeric" ? "numeric(19,4)" : p.Pg) + (p.Identidad ? " GENERATED BY DEFAULT AS IDENTITY" : "") + (p.Nulable ? "" : " NOT NULL")).ToList();
            // las entidades de clave ancha eran vistas de la base original: sin clave primaria en la tabla
            if (Claves(e).Count <= 3)
                lineas.Add("    PRIMARY KEY (" + string.Join(", ", Claves(e).Select(p => Q(p.Columna))) + ")");
            // The lines are joined with ",\n", so the last column or key line has no trailing
            // comma.
            sb.AppendLine(string.Join(",\n", lineas));
            sb.AppendLine(");");
        }
        foreach (var a in asociaciones.Where(x => x.Tabla != null))
        {
            var ka = Claves(a.A.E); var kb = Claves(a.B.E);
            var cols = ka.Select((k, i) => Q(a.ColA[i]) + " " + k.Pg + " NOT NULL").Concat(kb.Select((k, i) => Q(a.ColB[i]) + " " + k.Pg + " NOT NULL")).ToList();
            // A join table holds both key sets, all NOT NULL, and its primary key spans every
            // column.
            sb.AppendLine("CREATE TABLE dbo." + Q(a.Tabla) + " (\n    " + string.Join(",\n    ", cols) + ",\n    PRIMARY KEY (" + string.Join(", ", a.ColA.Concat(a.ColB).Select(Q)) + ")\n);");
        }
        // FK constraints come after all CREATE TABLE statements, so the referenced tables already
        // exist; only cascading associations get one.
        foreach (var a in asociaciones.Where(x => x.Cascada))
            sb.AppendLine("ALTER TABLE dbo." + Q(Pg(TablaDe(a.B.E, a.FKsB[0]).Tabla)) + " ADD CONSTRAINT " + Q(Pg(a.Nombre)) + " FOREIGN KEY (" + string.Join(", ", a.FKsB.Select(k => Q(Todas(a.B.E).First(p => p.Nombre == k).Columna))) +
                ") REFERENCES dbo." + Q(Pg(a.A.E.Tabla)) + " (" + string.Join(", ", a.ClavesA.Select(k => Q(Claves(a.A.E).First(p => p.Nombre == k).Columna))) + ") ON DELETE CASCADE;");
        // AppendLine writes the platform newline, so replacing CRLF gives LF-only output on any
        // platform.
        File.WriteAllText(archivo, sb.ToString().Replace("\r\n", "\n"));
    }
}
