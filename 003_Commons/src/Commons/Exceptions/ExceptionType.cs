using System.Runtime.Serialization;

namespace MileLio.Commons.Exceptions
{
    [DataContract]
    public enum ExceptionType
    {
        [EnumMember]
        SECURUTY,
        [EnumMember]
        VALIDATION,
        [EnumMember]
        ERROR,
        [EnumMember]
        CONCURRENCY,
        [EnumMember]
        ENTITY_NOT_FOUND,
        [EnumMember]
        FACTURA_ROLLBACK,
        [EnumMember]
        DATA_BASE_ERROR,
        [EnumMember]
        SISTEMA_EXTERNO_ERROR,
        [EnumMember]
        INVALID_LICENCE,
        [EnumMember]
        CFE_ERROR
    }
}
