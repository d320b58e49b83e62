/*
 * Describes a stored procedure parameter, either a scalar one (name, value, DbType, direction,
 * nullability) or a table-valued one backed by a DataTable and a database type name, and turns it
 * into an EntityParameter or a SqlParameter. A private flag set by the DataTable constructor
 * decides the conversion: CreateEntityParameter rejects table parameters, while CreateSqlParameter
 * marks them Structured and sets their TypeName. CreateIDsTableParameter builds a one-column table
 * of IDs for the Filter_ID table type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.EntityClient;
using System.Data.SqlClient;
using MileLio.Commons.Exceptions;

namespace MileLio.Entities.Utils
{
    public class StoredProcedureParameter
    {
        #region Members
        /// <summary>
        /// Set to true only by the DataTable constructor; both Create methods branch on it.
        /// </summary>
        private bool isTableTypeParameter = false;
        private string TableTypeName;
        #endregion

        #region Properties
        public string Name { get; set; }
        public object Value { get; set; }
        public DbType Type { get; set; }
        public ParameterDirection Direction { get; set; }
        public bool IsNulleable { get; set; }
        #endregion

        #region Constructors
        public StoredProcedureParameter(string name, object value, DbType type, bool isNulleable, ParameterDirection direction = ParameterDirection.Input)
        {
            this.Name = name;
            this.Value = value;
            this.Type = type;
            this.Direction = direction;
            this.IsNulleable = isNulleable;
        }
        public StoredProcedureParameter(string name, DataTable value, string typeNameInDB)
        {
            this.isTableTypeParameter = true;
            this.Name = name;
            this.Value = value;
            this.TableTypeName = typeNameInDB;
            this.Direction = ParameterDirection.Input;
            // Table parameters are always input and never nullable.
            this.IsNulleable = false;
        }
        #endregion

        public EntityParameter CreateEntityParameter()
        {
            if (isTableTypeParameter)
                throw new ErrorDeProgramacionException("Table Type Parameters no soportados en EntityParameter");

            // A null Value is replaced by DBNull.Value so that it reaches the database as NULL.
            return new EntityParameter(Name, Type) { IsNullable = IsNulleable, Value = Value ?? DBNull.Value, Direction = Direction };
        }
        public SqlParameter CreateSqlParameter()
        {
            SqlParameter ret = new SqlParameter(Name, Value ?? DBNull.Value);

            ret.IsNullable = IsNulleable;

            // A table-valued parameter needs SqlDbType.Structured; scalar parameters keep the
            // DbType given at construction.
            if (isTableTypeParameter)
                ret.SqlDbType = SqlDbType.Structured;
            else
                ret.DbType = Type;

            ret.Direction = Direction;

            // TypeName tells SQL Server which table type the DataTable matches.
            if (isTableTypeParameter)
                ret.TypeName = TableTypeName;

            return ret;
        }



        /// <summary>
        /// Crea un parámetro cuyo tipo es Filter_ID y se utiliza para enviarle
        ///  N diferentes entidades a la parte screen y que puedan ser encoladas.
        /// </summary>
        /// <param name="paramName">Nombre del parámetro. Debe ser el mismo que en la parte Screen</param>
        /// <param name="entityIDs">ID's a encolar</param>
        public static StoredProcedureParameter CreateIDsTableParameter(string paramName, List<long> entityIDs)
        {
            if (entityIDs == null)
                throw new ArgumentNullException("entityIDs");

            // Each list element becomes one row in list order, so [5, 7] gives two rows, and an
            // empty list gives a table with no rows.
            DataTable idsTable = new DataTable();
            idsTable.Columns.Add("ID", typeof(long));
            entityIDs.ForEach(x => idsTable.Rows.Add(x));

            return new StoredProcedureParameter(paramName, idsTable, "Filter_ID");
        }
    }
}
