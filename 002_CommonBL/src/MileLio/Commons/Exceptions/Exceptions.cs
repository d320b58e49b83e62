/*
 * Business exceptions for a missing entity, a concurrent edit and a database timeout. Each one
 * builds a Spanish user message and passes it, with an ExceptionType category, to
 * BusinessException.
 */
using System;
using System.Data.SqlClient;
using MileLio.Commons.Interfaces;

namespace MileLio.Commons.Exceptions
{
    /// <summary>
    /// La entidad buscada no existe (o esta borrada).
    /// </summary>
    public class EntityNotFoundException : BusinessException
    {
        public Type EntityType { get; private set; }
        public long EntityID { get; private set; }

        /// <summary>
        /// The message reads entityType.Name, so a null type throws while the message is built,
        /// before any property is set.
        /// </summary>
        public EntityNotFoundException(Type entityType, long id)
            : base(string.Format("No se encontró {0} con ID {1}.", entityType.Name, id), ExceptionType.ENTITY_NOT_FOUND)
        {
            this.EntityType = entityType;
            this.EntityID = id;
        }
    }

    /// <summary>
    /// Otro usuario modifico la entidad desde que se la leyo.
    /// </summary>
    public class ConcurrencyException : BusinessException
    {
        /// <summary>
        /// Uses the runtime type name of the entity, so entity must not be null.
        /// </summary>
        public ConcurrencyException(ISTEntity entity, Exception innerException)
            : this(entity.GetType().Name, innerException)
        {
        }

        public ConcurrencyException(string entityTypeName, Exception innerException)
            : base(string.Format("Otro usuario modificó {0} mientras se la editaba. Vuelva a cargarla y repita la operación.", entityTypeName), innerException, ExceptionType.CONCURRENCY)
        {
        }

        public ConcurrencyException(Exception innerException)
            : base("Otro usuario modificó los datos mientras se los editaba. Vuelva a cargarlos y repita la operación.", innerException, ExceptionType.CONCURRENCY)
        {
        }
    }

    /// <summary>
    /// La base de datos no respondio a tiempo.
    /// </summary>
    public class TimeOutException : BusinessException
    {
        /// <summary>
        /// additionalInfo is appended right after the period with no separator, so callers supply
        /// any leading space; a null value adds nothing. The category is the generic
        /// DATA_BASE_ERROR, not a separate timeout type.
        /// </summary>
        public TimeOutException(SqlException innerException, string additionalInfo)
            : base("La base de datos no respondió a tiempo." + additionalInfo, innerException, ExceptionType.DATA_BASE_ERROR)
        {
        }
    }
}
