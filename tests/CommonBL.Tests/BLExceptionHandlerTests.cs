/*
 * Checks how BLExceptionHandler turns low-level exceptions into the application's exception types.
 * An optimistic concurrency failure becomes a ConcurrencyException naming the entity and keeping
 * the original as inner exception. A provider connection failure becomes a DATA_BASE_ERROR
 * BusinessException with the extra info at the end of its message. A BusinessException found as an
 * inner exception is returned as-is.
 */
using System;
using System.Data;
using MileLio.Common.BL.Utils;
using MileLio.Commons.Exceptions;
using MileLio.Entities;
using Xunit;

namespace MileLio.Tests.CommonBL
{
    public class BLExceptionHandlerTests
    {
        [Fact]
        public void ConcurrenciaDeEFSeInformaComoConcurrencyExceptionDeLaEntidad()
        {
            // Passing a Usuario entity is what puts "Usuario" into the message.
            var ex = BLExceptionHandler.HandleException(new OptimisticConcurrencyException("store update affected 0 rows"), new Usuario());

            var concurrencia = Assert.IsType<ConcurrencyException>(ex);
            Assert.Equal(ExceptionType.CONCURRENCY, concurrencia.ExceptionType);
            Assert.Contains("Usuario", concurrencia.Message);
            Assert.IsType<OptimisticConcurrencyException>(concurrencia.InnerException);
        }

        [Fact]
        public void FallaDeConexionSeInformaComoErrorDeBaseDeDatos()
        {
            var ex = BLExceptionHandler.HandleExceptionInfo(
                new EntityException("The underlying provider failed on Open."), "GetUsuario");

            var business = Assert.IsType<BusinessException>(ex);
            Assert.Equal(ExceptionType.DATA_BASE_ERROR, business.ExceptionType);
            // The text passed to HandleExceptionInfo appears at the end after "Additional Info: ".
            Assert.EndsWith("Additional Info: GetUsuario", business.Message);
        }

        [Fact]
        public void BusinessExceptionEnvueltaSeDevuelveSinEnvolver()
        {
            var regla = new BusinessException("Caja cerrada", ExceptionType.WARNING);

            var ex = BLExceptionHandler.HandleException(new InvalidOperationException("wrapper", regla));

            // Same checks identity, so the rule exception itself comes back, not a copy or a new
            // wrapper.
            Assert.Same(regla, ex);
        }
    }
}
