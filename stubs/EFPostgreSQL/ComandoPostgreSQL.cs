// Stand-in: EF4 provider services for PostgreSQL through Npgsql. Command, parameters and data reader over Npgsql's.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Npgsql;
using NpgsqlTypes;

namespace EFPostgreSQL
{
    /// <summary>Comando de ConexionPostgreSQL: el texto y los parametros (@nombre) pasan a un NpgsqlCommand.</summary>
    public sealed class ComandoPostgreSQL : DbCommand, ICloneable
    {
        private readonly NpgsqlCommand interno;
        private readonly ColeccionParametros parametros;
        private ConexionPostgreSQL conexion;
        private TransaccionPostgreSQL transaccion;

        /// <summary>Tipos CLR que EF espera por columna del resultado (de la consulta que genero el comando), o null.</summary>
        internal Type[] TiposEsperados;

        public ComandoPostgreSQL()
        {
            interno = new NpgsqlCommand();
            parametros = new ColeccionParametros(interno.Parameters);
        }

        public ComandoPostgreSQL(string commandText) : this()
        {
            CommandText = commandText;
        }

        public ComandoPostgreSQL(string commandText, DbConnection connection) : this(commandText)
        {
            Connection = connection;
        }

        public NpgsqlCommand Interno { get { return interno; } }

        public override string CommandText { get { return interno.CommandText; } set { interno.CommandText = value; } }
        public override int CommandTimeout { get { return interno.CommandTimeout; } set { interno.CommandTimeout = value; } }
        public override CommandType CommandType { get { return interno.CommandType; } set { interno.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get { return interno.UpdatedRowSource; } set { interno.UpdatedRowSource = value; } }

        protected override DbConnection DbConnection
        {
            get { return conexion; }
            set
            {
                if (value == null) { conexion = null; interno.Connection = null; return; }
                var propia = value as ConexionPostgreSQL;
                if (propia != null) { conexion = propia; interno.Connection = propia.Interna; return; }
                var npgsql = value as NpgsqlConnection;
                if (npgsql != null) { conexion = null; interno.Connection = npgsql; return; }
                throw new ArgumentException("La conexion no es de PostgreSQL: " + value.GetType().FullName);
            }
        }

        protected override DbTransaction DbTransaction
        {
            get { return transaccion; }
            set
            {
                transaccion = value as TransaccionPostgreSQL;
                if (transaccion != null) interno.Transaction = transaccion.Interna;
                else interno.Transaction = value as NpgsqlTransaction;
            }
        }

        protected override DbParameterCollection DbParameterCollection { get { return parametros; } }

        protected override DbParameter CreateDbParameter() { return new NpgsqlParameter(); }

        public override void Cancel() { interno.Cancel(); }

        /// <summary>
        /// Prepare is empty in this stub, so nothing is prepared on the server, unlike
        /// NpgsqlCommand.Prepare, which creates a server-side prepared statement.
        /// </summary>
        public override void Prepare() { }

        private void AntesDeEjecutar()
        {
            if (conexion != null) conexion.LiberarLector();
            parametros.Preparar();
        }

        public override int ExecuteNonQuery()
        {
            AntesDeEjecutar();
            int filas = interno.ExecuteNonQuery();
            parametros.DevolverSalidas();
            return filas;
        }

        public override object ExecuteScalar()
        {
            AntesDeEjecutar();
            object valor = interno.ExecuteScalar();
            parametros.DevolverSalidas();
            if (valor != null && valor != DBNull.Value && TiposEsperados != null && TiposEsperados.Length > 0)
                valor = LectorPostgreSQL.Convertir(valor, TiposEsperados[0]);
            return valor;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            AntesDeEjecutar();
            bool cerrarConexion = (behavior & CommandBehavior.CloseConnection) != 0;
            // Npgsql never receives SequentialAccess or CloseConnection here. Columns can
            // therefore be read in any order, and closing the connection is left to
            // LectorPostgreSQL.Close through cerrarConexion.
            behavior &= ~(CommandBehavior.CloseConnection | CommandBehavior.SequentialAccess);
            NpgsqlDataReader lector = interno.ExecuteReader(behavior);
            var resultado = new LectorPostgreSQL(lector, conexion, cerrarConexion, TiposEsperados);
            if (conexion != null) conexion.LectorAbierto = resultado;
            return resultado;
        }

        public object Clone()
        {
            var copia = new ComandoPostgreSQL();
            copia.CommandText = CommandText;
            copia.CommandType = CommandType;
            copia.CommandTimeout = CommandTimeout;
            copia.TiposEsperados = TiposEsperados;
            if (conexion != null) copia.Connection = conexion;
            else if (interno.Connection != null) copia.Connection = interno.Connection;
            if (transaccion != null) copia.Transaction = transaccion;
            foreach (NpgsqlParameter p in interno.Parameters)
                copia.interno.Parameters.Add(p.Clone());
            return copia;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) interno.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>Tipo de Npgsql para un DbType (DbType.Currency no es money: las columnas son numeric).</summary>
        internal static void AjustarTipo(NpgsqlParameter parametro)
        {
            switch (parametro.DbType)
            {
                case DbType.Currency:
                case DbType.VarNumeric:
                    parametro.NpgsqlDbType = NpgsqlDbType.Numeric;
                    break;
                case DbType.DateTime2:
                case DbType.DateTime:
                    parametro.NpgsqlDbType = NpgsqlDbType.Timestamp;
                    break;
                case DbType.AnsiString:
                case DbType.AnsiStringFixedLength:
                case DbType.StringFixedLength:
                    parametro.NpgsqlDbType = NpgsqlDbType.Text;
                    break;
                case DbType.Byte:
                case DbType.SByte:
                    parametro.NpgsqlDbType = NpgsqlDbType.Smallint;
                    break;
            }
        }
    }

    /// <summary>
    /// Parametros de un ComandoPostgreSQL. Acepta parametros de otros proveedores (p. ej. SqlParameter del codigo)
    /// y los copia a NpgsqlParameter.
    /// </summary>
    internal sealed class ColeccionParametros : DbParameterCollection
    {
        private readonly NpgsqlParameterCollection interna;
        private readonly List<KeyValuePair<DbParameter, NpgsqlParameter>> ajenos = new List<KeyValuePair<DbParameter, NpgsqlParameter>>();

        internal ColeccionParametros(NpgsqlParameterCollection interna) { this.interna = interna; }

        private NpgsqlParameter Propio(object value)
        {
            var npgsql = value as NpgsqlParameter;
            if (npgsql != null) return npgsql;
            var ajeno = value as DbParameter;
            if (ajeno == null) throw new InvalidCastException("Se esperaba un DbParameter: " + (value == null ? "null" : value.GetType().FullName));
            var copia = new NpgsqlParameter();
            copia.ParameterName = ajeno.ParameterName;
            if (ajeno.DbType != DbType.String || ajeno.Value == null || ajeno.Value == DBNull.Value || ajeno.Value is string) copia.DbType = ajeno.DbType;
            copia.Direction = ajeno.Direction;
            copia.IsNullable = ajeno.IsNullable;
            copia.Size = ajeno.Size;
            copia.Value = ajeno.Value;
            ComandoPostgreSQL.AjustarTipo(copia);
            ajenos.Add(new KeyValuePair<DbParameter, NpgsqlParameter>(ajeno, copia));
            return copia;
        }

        internal void Preparar()
        {
            foreach (var par in ajenos) par.Value.Value = par.Key.Value ?? DBNull.Value;
            foreach (NpgsqlParameter p in interna)
            {
                if (p.Value == null) p.Value = DBNull.Value;
                if (p.Value is byte && p.NpgsqlDbType == NpgsqlDbType.Smallint) p.Value = (short)(byte)p.Value;
            }
        }

        internal void DevolverSalidas()
        {
            foreach (var par in ajenos)
                if (par.Value.Direction != ParameterDirection.Input) par.Key.Value = par.Value.Value;
        }

        public override int Add(object value) { interna.Add(Propio(value)); return interna.Count - 1; }
        public override void AddRange(Array values) { foreach (object v in values) Add(v); }
        public override void Clear() { interna.Clear(); ajenos.Clear(); }
        public override bool Contains(object value) { return IndexOf(value) >= 0; }
        public override bool Contains(string value) { return interna.Contains(value); }
        public override void CopyTo(Array array, int index) { ((ICollection)interna).CopyTo(array, index); }
        public override int Count { get { return interna.Count; } }
        public override IEnumerator GetEnumerator() { return ((IEnumerable)interna).GetEnumerator(); }

        public override int IndexOf(object value)
        {
            var npgsql = value as NpgsqlParameter;
            if (npgsql != null) return interna.IndexOf(npgsql);
            foreach (var par in ajenos) if (ReferenceEquals(par.Key, value)) return interna.IndexOf(par.Value);
            return -1;
        }

        public override int IndexOf(string parameterName) { return interna.IndexOf(parameterName); }
        public override void Insert(int index, object value) { interna.Insert(index, Propio(value)); }
        public override bool IsFixedSize { get { return false; } }
        public override bool IsReadOnly { get { return false; } }
        public override bool IsSynchronized { get { return false; } }
        public override object SyncRoot { get { return interna; } }

        public override void Remove(object value)
        {
            int i = IndexOf(value);
            if (i >= 0) RemoveAt(i);
        }

        public override void RemoveAt(int index)
        {
            NpgsqlParameter p = interna[index];
            ajenos.RemoveAll(par => ReferenceEquals(par.Value, p));
            interna.RemoveAt(index);
        }

        public override void RemoveAt(string parameterName) { RemoveAt(IndexOf(parameterName)); }
        protected override DbParameter GetParameter(int index) { return interna[index]; }
        protected override DbParameter GetParameter(string parameterName) { return interna[parameterName]; }
        protected override void SetParameter(int index, DbParameter value) { interna[index] = Propio(value); }
        protected override void SetParameter(string parameterName, DbParameter value) { interna[parameterName] = Propio(value); }
    }

    /// <summary>
    /// Lector sobre el de Npgsql. Convierte los valores al tipo que EF espera de cada columna (int2 a Byte,
    /// int8 de count a Int32, ...) y, si otro comando necesita la conexion, pasa lo que falta leer a memoria.
    /// </summary>
    public sealed class LectorPostgreSQL : DbDataReader
    {
        private sealed class Resultado
        {
            public string[] Nombres;
            public Type[] Tipos;
            public string[] NombresTipo;
            public List<object[]> Filas = new List<object[]>();
            public int RegistrosAfectados;
        }

        private NpgsqlDataReader lector;
        private readonly ConexionPostgreSQL conexion;
        private readonly bool cerrarConexion;
        private Type[] tiposEsperados;
        private bool cerrado;

        // Estado cuando el resultado quedo en memoria.
        private List<Resultado> resultados;
        private int indiceResultado;
        private int indiceFila = -1;
        private bool enFila;
        private int registrosAfectados = -1;

        internal LectorPostgreSQL(NpgsqlDataReader lector, ConexionPostgreSQL conexion, bool cerrarConexion, Type[] tiposEsperados)
        {
            this.lector = lector;
            this.conexion = conexion;
            this.cerrarConexion = cerrarConexion;
            this.tiposEsperados = tiposEsperados;
        }

        internal static object Convertir(object valor, Type tipo)
        {
            if (valor == null || valor == DBNull.Value || tipo == null) return valor;
            Type actual = valor.GetType();
            if (actual == tipo) return valor;
            if (tipo == typeof(DateTimeOffset) && valor is DateTime) return new DateTimeOffset((DateTime)valor);
            if (tipo == typeof(DateTime) && valor is DateTimeOffset) return ((DateTimeOffset)valor).DateTime;
            if (tipo == typeof(TimeSpan) && valor is DateTime) return ((DateTime)valor).TimeOfDay;
            if (tipo == typeof(Guid) && valor is string) return new Guid((string)valor);
            if (valor is IConvertible && typeof(IConvertible).IsAssignableFrom(tipo))
                return Convert.ChangeType(valor, tipo, CultureInfo.InvariantCulture);
            return valor;
        }

        private Type TipoEsperado(int ordinal)
        {
            if (tiposEsperados == null || ordinal >= tiposEsperados.Length || (resultados == null ? false : indiceResultado > 0)) return null;
            return tiposEsperados[ordinal];
        }

        /// <summary>Lee a memoria lo que queda (fila actual incluida) y libera la conexion para otro comando.</summary>
        internal void Bufferizar()
        {
            if (lector == null || cerrado) return;
            var lista = new List<Resultado>();
            bool primero = true;
            do
            {
                var r = new Resultado();
                int n = lector.FieldCount;
                r.Nombres = new string[n];
                r.Tipos = new Type[n];
                r.NombresTipo = new string[n];
                for (int i = 0; i < n; i++)
                {
                    r.Nombres[i] = lector.GetName(i);
                    r.Tipos[i] = lector.GetFieldType(i);
                    r.NombresTipo[i] = lector.GetDataTypeName(i);
                }
                if (primero && enFila)
                {
                    var actual = new object[n];
                    lector.GetValues(actual);
                    r.Filas.Add(actual);
                }
                while (lector.Read())
                {
                    var fila = new object[n];
                    lector.GetValues(fila);
                    r.Filas.Add(fila);
                }
                r.RegistrosAfectados = lector.RecordsAffected;
                lista.Add(r);
                primero = false;
            } while (lector.NextResult());
            registrosAfectados = lector.RecordsAffected;
            lector.Dispose();
            lector = null;
            resultados = lista;
            indiceResultado = 0;
            indiceFila = enFila ? 0 : -1;
        }

        internal void LiberarConexion()
        {
            if (lector != null) { lector.Dispose(); lector = null; }
            cerrado = true;
        }

        private Resultado Actual { get { return resultados[indiceResultado]; } }

        public override bool Read()
        {
            if (cerrado) return false;
            if (lector != null) { enFila = lector.Read(); return enFila; }
            if (indiceResultado >= resultados.Count) return enFila = false;
            indiceFila++;
            enFila = indiceFila < Actual.Filas.Count;
            return enFila;
        }

        public override bool NextResult()
        {
            enFila = false;
            if (cerrado) return false;
            if (lector != null)
            {
                bool hay = lector.NextResult();
                if (hay) tiposEsperados = null;
                return hay;
            }
            indiceResultado++;
            indiceFila = -1;
            tiposEsperados = null;
            return indiceResultado < resultados.Count;
        }

        public override void Close()
        {
            if (cerrado) return;
            cerrado = true;
            if (lector != null) { lector.Dispose(); lector = null; }
            if (conexion != null && ReferenceEquals(conexion.LectorAbierto, this)) conexion.LectorAbierto = null;
            if (cerrarConexion && conexion != null) conexion.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }

        public override bool IsClosed { get { return cerrado; } }
        public override int Depth { get { return 0; } }
        public override int RecordsAffected { get { return lector != null ? lector.RecordsAffected : registrosAfectados; } }
        public override bool HasRows { get { return lector != null ? lector.HasRows : (indiceResultado < resultados.Count && Actual.Filas.Count > 0); } }

        public override int FieldCount
        {
            get
            {
                if (lector != null) return lector.FieldCount;
                return indiceResultado < resultados.Count ? Actual.Nombres.Length : 0;
            }
        }

        public override string GetName(int ordinal) { return lector != null ? lector.GetName(ordinal) : Actual.Nombres[ordinal]; }

        public override int GetOrdinal(string name)
        {
            if (lector != null) return lector.GetOrdinal(name);
            string[] nombres = Actual.Nombres;
            for (int i = 0; i < nombres.Length; i++) if (nombres[i] == name) return i;
            for (int i = 0; i < nombres.Length; i++) if (string.Equals(nombres[i], name, StringComparison.OrdinalIgnoreCase)) return i;
            throw new IndexOutOfRangeException(name);
        }

        public override string GetDataTypeName(int ordinal) { return lector != null ? lector.GetDataTypeName(ordinal) : Actual.NombresTipo[ordinal]; }

        public override Type GetFieldType(int ordinal)
        {
            return TipoEsperado(ordinal) ?? (lector != null ? lector.GetFieldType(ordinal) : Actual.Tipos[ordinal]);
        }

        public override object GetValue(int ordinal)
        {
            object valor = lector != null ? lector.GetValue(ordinal) : Actual.Filas[indiceFila][ordinal];
            return Convertir(valor, TipoEsperado(ordinal));
        }

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }

        public override bool IsDBNull(int ordinal) { return lector != null ? lector.IsDBNull(ordinal) : Actual.Filas[indiceFila][ordinal] == DBNull.Value; }

        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }

        private T Valor<T>(int ordinal)
        {
            object v = GetValue(ordinal);
            if (v is T) return (T)v;
            return (T)Convertir(v, typeof(T));
        }

        public override bool GetBoolean(int ordinal) { return Valor<bool>(ordinal); }
        public override byte GetByte(int ordinal) { return Valor<byte>(ordinal); }
        public override char GetChar(int ordinal) { object v = GetValue(ordinal); var s = v as string; return s != null ? s[0] : Convert.ToChar(v, CultureInfo.InvariantCulture); }
        public override DateTime GetDateTime(int ordinal) { return Valor<DateTime>(ordinal); }
        public override decimal GetDecimal(int ordinal) { return Valor<decimal>(ordinal); }
        public override double GetDouble(int ordinal) { return Valor<double>(ordinal); }
        public override float GetFloat(int ordinal) { return Valor<float>(ordinal); }
        public override Guid GetGuid(int ordinal) { return Valor<Guid>(ordinal); }
        public override short GetInt16(int ordinal) { return Valor<short>(ordinal); }
        public override int GetInt32(int ordinal) { return Valor<int>(ordinal); }
        public override long GetInt64(int ordinal) { return Valor<long>(ordinal); }
        public override string GetString(int ordinal) { object v = GetValue(ordinal); return v as string ?? Convert.ToString(v, CultureInfo.InvariantCulture); }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            var datos = (byte[])GetValue(ordinal);
            if (buffer == null) return datos.Length;
            int n = (int)Math.Max(0, Math.Min(length, datos.Length - dataOffset));
            Array.Copy(datos, dataOffset, buffer, bufferOffset, n);
            return n;
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            string datos = GetString(ordinal);
            if (buffer == null) return datos.Length;
            int n = (int)Math.Max(0, Math.Min(length, datos.Length - dataOffset));
            datos.CopyTo((int)dataOffset, buffer, bufferOffset, n);
            return n;
        }

        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }

        public override DataTable GetSchemaTable()
        {
            if (lector != null) return lector.GetSchemaTable();
            var tabla = new DataTable("SchemaTable");
            tabla.Columns.Add("ColumnName", typeof(string));
            tabla.Columns.Add("ColumnOrdinal", typeof(int));
            tabla.Columns.Add("DataType", typeof(Type));
            tabla.Columns.Add("AllowDBNull", typeof(bool));
            for (int i = 0; i < FieldCount; i++) tabla.Rows.Add(GetName(i), i, GetFieldType(i), true);
            return tabla;
        }
    }
}
