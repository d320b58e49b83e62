/*
 * Lists the exception kinds as a data-contract enum. The twelve members marked with EnumMember
 * take the values 0 to 11 in the order they are declared. Every later name is an alias set to one
 * of those members and has no EnumMember attribute of its own. An alias has the same integer as
 * its target, so ExceptionType.Business == ExceptionType.ERROR is true. A switch cannot list an
 * alias and its target as two separate case labels.
 */
using System.Runtime.Serialization;

namespace MileLio.Commons.Exceptions
{
    /// <summary>
    /// With DataContract on the enum, only members marked EnumMember are part of the contract. A
    /// new kind that must serialize needs the attribute as well as a value.
    /// </summary>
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
        /// <summary>
        /// CFE_ERROR is 9. WARNING and INFORMATIVE follow as 10 and 11, and the aliases reuse the
        /// values above, for example Advertencia is 10 and NotLogged is 0.
        /// </summary>
        [EnumMember]
        CFE_ERROR
        , [EnumMember] WARNING, [EnumMember] INFORMATIVE
        , Error = ERROR, Bl = ERROR, BusinessError = ERROR, Business = ERROR, BUSINESS = ERROR, BusinessException = ERROR, CommonBL = ERROR, InvalidBL = ERROR, FunctionalError = ERROR, Functional = ERROR, Operation = ERROR, GenericOperation = ERROR, InvalidOperationException = ERROR, Rule = ERROR, TECHNICAL = ERROR, MessageErrorType = ERROR, Wcf = ERROR, InputOutput = ERROR, NotSupported = ERROR, Unattended = ERROR, Specified = ERROR, Custom = ERROR, CustomMessage = ERROR, Messagebox = ERROR, Normal = ERROR, Visible = ERROR, UsrTest = ERROR, Attended = ERROR, User = ERROR, UserException = ERROR, USER_ERROR = ERROR, UsuarioPorDatos = ERROR, Administrator = ERROR, HasToBeAbleToFix = ERROR, Configuration = ERROR, ConfigurationException = ERROR, BadConfiguration = ERROR, PreconditionFailed = ERROR, CajaCerrada = ERROR, IsArgumentException = ERROR, Argument = ERROR
        , Validation = VALIDATION, Validations = VALIDATION, ValidationError = VALIDATION, ValidationEntity = VALIDATION, ValidationException = VALIDATION, EntityInvalid = VALIDATION, INPUT_INVALID = VALIDATION, EmptyFieldInfo = VALIDATION, MissingOrIncorrectInformation = VALIDATION, Entity = VALIDATION, CantDeleteBecauseIsBeingUsed = VALIDATION, CantDeleteDueToHijos = VALIDATION
        , Warning = WARNING, Advertencia = WARNING, TypeWarning = WARNING, MessageWarningType = WARNING, WarningErrorType = WARNING, Disclaimer = WARNING
        , Informative = INFORMATIVE, USER_INFORMATIVE = INFORMATIVE
        , Security = SECURUTY, NotLogged = SECURUTY
        , NotFound = ENTITY_NOT_FOUND
        , DataBase = DATA_BASE_ERROR
        , ERROR_FACTURACION_ELECTRONICA = CFE_ERROR
    }
}
