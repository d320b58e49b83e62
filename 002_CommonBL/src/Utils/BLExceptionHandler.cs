using System;
using System.Linq;
using System.Data;
using MileLio.Commons.Exceptions;
using System.Data.SqlClient;
using MileLio.Commons.Utils;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Properties;

namespace MileLio.Common.BL.Utils
{
    public class BLExceptionHandler
    {

        /// <summary>
        /// Manejador de exceptions interno de milelio.
        /// Si la exception es interna y permite mostrarle la exception
        /// al usuario se arma el wrapper de exceptions para que en la UI
        /// cuando se atrape la exception y se le muestre el mensaje al usuario
        /// todo funciona ok. Si la exception no es manejable y se piensa que puede
        /// hacerse algo para controlarla si se envia este caso el desarrollador
        /// deberia atrapar tambien el BusinessException para poder manejarla correctamente
        /// </summary>
        public static Exception HandleException(Exception ex)
        {
            return HandleExceptionPrivate(ex);
        }

        public static Exception HandleExceptionInfo(Exception ex, string additionalInfo)
        {
            return HandleExceptionPrivate(ex, null, null, additionalInfo);
        }

        public static Exception HandleException(Exception ex, ISTEntity entity)
        {
            return HandleExceptionPrivate(ex, entity);
        }

        public static Exception HandleException(Exception ex, string entityTypeName)
        {
            return HandleExceptionPrivate(ex, null, entityTypeName);
        }

        private static Exception HandleExceptionPrivate(Exception ex, ISTEntity entity = null, string entityTypeName = null, string additionalInfo = null)
        {
            // Appended to every message built below. It is empty when there is no extra info,
            // otherwise it starts on a new line.
            string toSum = StringUtils.IsNullOrWhiteSpace(additionalInfo) ? "" : "\nAdditional Info: " + additionalInfo;

            //primero verifico si es un tema de conexion
            if ((ex.Message != null && ex.Message.Contains("A network-related or instance-specific error")) ||
                ex.Message.Contains("Calling 'Read' when the data reader is closed") ||
                ex.Message.Contains("A transport-level error has occurred") ||
                ex.Message.Contains("The underlying provider failed on Open") ||
                ex.Message.Contains("The results, if any, should be discarded") ||
                ex.Message.Contains("ExecuteReader requires an open and available Connection"))
            {
                return new BusinessException(ExceptionsMsgs.DataBase_Error + toSum, ex, ExceptionType.DataBase);
            }
            else if (ex.InnerException != null && ex.InnerException.Message != null &&
                (ex.InnerException.Message.Contains("A network-related or instance-specific error") ||
                ex.InnerException.Message.Contains("Calling 'Read' when the data reader is closed") ||
                ex.InnerException.Message.Contains("A transport-level error has occurred") ||
                ex.InnerException.Message.Contains("The underlying provider failed on Open") ||
                ex.InnerException.Message.Contains("The results, if any, should be discarded") ||
                ex.InnerException.Message.Contains("ExecuteReader requires an open and available Connection")))
            {
                return new BusinessException(ExceptionsMsgs.DataBase_Error + toSum, ex, ExceptionType.DataBase);
            }
            else
            {
                //genero una exception ConcurrencyException
                if (ex is OptimisticConcurrencyException)
                {
                    if (entity != null)
                        ex = new ConcurrencyException(entity, ex);
                    else if (entityTypeName != null)
                        ex = new ConcurrencyException(entityTypeName, ex);
                    else
                        ex = new ConcurrencyException(ex);
                }

                // Returned unwrapped after logging, so the UI can show its message as is.
                if (ex is BusinessException)
                {
                    LogHelper.LogBusinesException(ex as BusinessException, additionalInfo);

                    return ex;
                }

            	//Si no es BusinessException pero la exception es interna y SI es BusinessException
            	if(ex.InnerException != null && ex.InnerException is BusinessException)
            	{
                    LogHelper.LogBusinesException(ex.InnerException as BusinessException, additionalInfo);
                    return ex.InnerException;
                }

                // A SqlException is recognised only as the direct inner exception. A top-level
                // SqlException falls to the generic branch below.
                if (ex.InnerException != null && ex.InnerException is SqlException)
                {
                    SqlException sqlEx = ex.InnerException as SqlException;

                    //Verifico si el campo está muy largo y mando un Businessexception para que el usuario pueda verlo
                    if(sqlEx.Number == (int)SqlExceptionNumber.STRING_BINARY_TOO_LONG )
                    {
                		string message = ExceptionsMsgs.SQLException_ValueTooLong;
                		return new BusinessException(message + toSum, sqlEx);
                	}
                	if(sqlEx.Number == (int)SqlExceptionNumber.PrimaryKeyDuplicateInsert )
                    {
                        string message = String.Format(ExceptionsMsgs.SQLException_UniqueKeyDuplicated, sqlEx.Message);
                        return new BusinessException(message + toSum, sqlEx);
                    }

                    //Muestro un mensaje Amigable para los errores lanzados desde triggers
                    if (sqlEx.Number > 60000 && sqlEx.Number < 61000)
                    {
                        return new BusinessException(sqlEx.Message.Replace("The transaction ended in the trigger. The batch has been aborted.", "") + toSum, sqlEx);
                    }

                    //Envio mail en casos de F.K. por DELETE
                    if(sqlEx.Number == (int)SqlExceptionNumber.Error_Integridad)
                    {
                        if (sqlEx.Message.Contains("DELETE"))
                        {
                            Tuple<string, string> mailInfo = LogHelper.LogUnhandledException(ex);
                            if(!ApplicationHelper.EsPCDesarrollo())
                                MileLio.Common.Utils.MailUtils.SendMailToSupport(mailInfo.Item1, mailInfo.Item2 + " INFO MAIL");
                            return new BusinessException("Error al intentar eliminar la entidad " + toSum, sqlEx);
                        }
                    }
                    // Case-sensitive text match, and only errors not handled above reach it.
                    if ((sqlEx.Message).Contains("Timeout"))
                    {
                        LogHelper.LogUnhandledException(ex, additionalInfo);

                        return new TimeOutException(sqlEx, toSum);
                    }

                    // Any other SQL error is returned without logging and without the additional
                    // info.
                    return sqlEx;
                }
                else
                {
                    //Log de la excepcion original
                    LogHelper.LogUnhandledException(ex, additionalInfo);

                    return new Exception(ex.Message + toSum, ex);
                }
            }
        }
    }
}
