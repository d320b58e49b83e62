/*
 * Checks the tax and identity number validators: the CUIT, the RUT and the CI. Each one ignores
 * separators, checks the length and checks the verification digit, and returns a result with
 * IsValid and a message.
 */
using MileLio.Commons.Utils;
using Xunit;

namespace MileLio.Commons.Tests
{
    public class NumRegImpositivoUtilsTests
    {
        [Fact]
        public void ValidarCUIT_checks_the_verification_digit()
        {
            // With weights 5,4,3,2,7,6,5,4,3,2 the digits 2012345678 sum to 148; 148 mod 11 is 5,
            // and 11 − 5 = 6, so 6 is accepted and 7 is refused.
            Assert.True(NumRegImpositivoUtils.ValidarCUIT("20-12345678-6").IsValid);
            var result = NumRegImpositivoUtils.ValidarCUIT("20-12345678-7");
            Assert.False(result.IsValid);
            Assert.Equal("El C.U.I.T. ingresado es incorrecto.", result.Message);
        }

        [Fact]
        public void ValidarCUIT_rejects_wrong_length_blank_and_letters()
        {
            Assert.Equal("El largo del C.U.I.T. debe ser de 11 números (sin contar '-').", NumRegImpositivoUtils.ValidarCUIT("20-1234567-6").Message);
            Assert.False(NumRegImpositivoUtils.ValidarCUIT("  ").IsValid);
            // The message shows the number with its dashes removed.
            var result = NumRegImpositivoUtils.ValidarCUIT("20-1234567A-6");
            Assert.False(result.IsValid);
            Assert.Equal("El C.U.I.T. 201234567A6 debe ser un número.", result.Message);
        }

        [Fact]
        public void ValidarRUT_checks_digit_and_ranges()
        {
            // Weights 4,3,2,9,8,7,6,5,4,3,2 on 21123456001 sum to 145, which is 2 mod 11, and 11 −
            // 2 = 9, so the spaced form is valid.
            Assert.True(NumRegImpositivoUtils.ValidarRUT("21 123456 001 9").IsValid);
            Assert.False(NumRegImpositivoUtils.ValidarRUT("211234560018").IsValid);
            // Correct verification digit, but the first two digits must be 01..21.
            Assert.False(NumRegImpositivoUtils.ValidarRUT("221234560016").IsValid);
        }

        [Fact]
        public void ValidarCI_checks_digit_and_length()
        {
            // Weights 2,9,8,7,6,3,4 on 1234567 sum to 148, and 10 − 8 = 2; the shorter 123456 is
            // filled out to 0123456, which sums to 109, and 10 − 9 = 1.
            Assert.True(NumRegImpositivoUtils.ValidarCI("1.234.567-2").IsValid);
            Assert.True(NumRegImpositivoUtils.ValidarCI("123.456-1").IsValid);
            Assert.False(NumRegImpositivoUtils.ValidarCI("1.234.567-3").IsValid);
            Assert.Equal("La Cédula de Identidad debe tener 7 u 8 caractéres.", NumRegImpositivoUtils.ValidarCI("123456").Message);
        }
    }
}
