/*
 * Validates three identification numbers and returns a NumRegImpositivoResult whose IsValid flag
 * is set and whose Message holds a Spanish error text for the user on failure. ValidarCUIT,
 * ValidarRUT and ValidarCI each follow the same path. They reject null or whitespace input, clean
 * the text with StringUtils helpers, and check its length or numeric form. They then compute a
 * weighted digit sum and compare the check digit it yields with the last digit. When the cleaned
 * text is not numeric, the problem is logged through LogHelper and mailed to support, and an
 * invalid result is returned.
 */
using MileLio.Commons.Exceptions;
using System;

namespace MileLio.Commons.Utils
{
    public static class NumRegImpositivoUtils
    {
        /// <summary>
        /// Pattern of a formatted CUIT: two digits, dash, eight digits, dash, one check digit;
        /// 20-12345678-6 has this shape.
        /// </summary>
        public static string CUIT_MASK = "[0-9]{2}-[0-9]{8}-[0-9]{1}";
        public static string RUT_MASK = "[0-9]{12}";
        /// <summary>
        /// After cleanup exactly 11 digits must remain, the last one being the check digit verified
        /// below. On success IsValid is true and Message is left unset.
        /// </summary>
        public static NumRegImpositivoResult ValidarCUIT(string cuit)
        {
            if (StringUtils.IsNullOrWhiteSpace(cuit))
            {
                return new NumRegImpositivoResult
                {
                    IsValid = false,
                    Message = "El C.U.I.T. no puede ser vacío."
                };
            }

            cuit = StringUtils.RemoveEscapeCharacters(StringUtils.QuitSpaces_Dots_Dash(cuit)).Replace("/", "");
            cuit = cuit.Trim();

            // The length is checked before any parsing so the Substring calls below, which read
            // indexes 0 through 10, cannot run past the end.
            if (cuit.Length != 11)
            {
                return new NumRegImpositivoResult
                {
                    IsValid = false,
                    Message = "El largo del C.U.I.T. debe ser de 11 números (sin contar '-')."
                }
                ;
            }
            try
            {
                // The first ten digits are weighted 5,4,3,2,7,6,5,4,3,2, and int.Parse on a
                // non-digit throws the FormatException handled below. For example, 20123456786
                // gives 10+0+3+4+21+24+25+24+21+16 = 148.
                int a = int.Parse(cuit.Substring(0, 1)) * 5;
                int b = int.Parse(cuit.Substring(1, 1)) * 4;
                int c = int.Parse(cuit.Substring(2, 1)) * 3;
                int d = int.Parse(cuit.Substring(3, 1)) * 2;
                int e = int.Parse(cuit.Substring(4, 1)) * 7;
                int f = int.Parse(cuit.Substring(5, 1)) * 6;
                int g = int.Parse(cuit.Substring(6, 1)) * 5;
                int h = int.Parse(cuit.Substring(7, 1)) * 4;
                int i = int.Parse(cuit.Substring(8, 1)) * 3;
                int j = int.Parse(cuit.Substring(9, 1)) * 2;
                int k = a + b + c + d + e + f + g + h + i + j;
                // For k = 148, 148 % 11 = 5 and (11 - 5) % 11 = 6, which matches the last digit of
                // 20123456786; a k that is a multiple of 11 gives 0. When k % 11 is 1, l is 10,
                // which no single digit equals, so such numbers are always reported incorrect.
                int l = (11 - k % 11) % 11;

                if (l != int.Parse(cuit.Substring(10, 1)))
                {
                    return new NumRegImpositivoResult
                    {
                        IsValid = false,
                        Message = "El C.U.I.T. ingresado es incorrecto."
                    }
                    ;
                }
                else return new NumRegImpositivoResult { IsValid = true };
            }
            catch (FormatException)
            {
                try
                {
                    // The exception is thrown and caught on the spot so it goes through
                    // LogHelper.LogUnhandledException; the two items of the returned tuple are
                    // mailed to support, with " INFO MAIL" appended to the second.
                    throw new ErrorDeProgramacionException("El C.U.I.T. {0} no es un número".FormatString(cuit));
                }
                catch (Exception error)
                {
                    var tuple = LogHelper.LogUnhandledException(error);
                    MileLio.Common.Utils.MailUtils.SendMailToSupport(tuple.Item1, tuple.Item2 + " INFO MAIL");
                }
                // After logging, the caller still receives an ordinary invalid result naming the
                // cleaned value.
                return new NumRegImpositivoResult
                {
                    IsValid = false,
                    Message = "El C.U.I.T. {0} debe ser un número."
                    .FormatString(cuit)
                }
                ;
            }
        }

        /// <summary>
        /// The first eleven of twelve digits carry a mod-11 check digit in the twelfth place, and
        /// the leading two digits and the six after them are range-checked as well.
        /// </summary>
        public static NumRegImpositivoResult ValidarRUT(string rut)
        {
            if (StringUtils.IsNullOrWhiteSpace(rut))
            {
                return new NumRegImpositivoResult
                {
                    IsValid = false,
                    Message = "El R.U.T. no puede ser vacío."
                };
            }

            long _r, _dv;
            rut = StringUtils.RemoveEscapeCharacters(StringUtils.QuitSpaces_Dots_Dash(rut)).Replace("/", "");
            // Left-padding to 12 with zeros validates short input as if its leading zeros had been
            // typed. Longer input is not cut, so the checks read only its first 11 characters and
            // its final digit.
            rut = rut.Trim().PadLeft(12, '0');

            if (!long.TryParse(rut, out _r))
            {
                //No es número
                try
                {
                    throw new ErrorDeProgramacionException("El RUT {0} no es un número".FormatString(rut));
                }
                catch (Exception e)
                {
                    var tuple = LogHelper.LogUnhandledException(e);
                    MileLio.Common.Utils.MailUtils.SendMailToSupport(tuple.Item1, tuple.Item2 + " INFO MAIL");
                }
                return new NumRegImpositivoResult
                {
                    IsValid = false,
                    Message = "El R.U.T. {0} debe ser un número.".FormatString(rut)
                }
                ;
            }
            else
            {
                //Es número, hallo dígito verificador
                _dv = _r - (_r / 10) * 10;
                // The line above keeps the last digit of the whole number as _dv; the string is
                // then cut to the 11 digits that feed the weighted sum.
                rut = rut.Substring(0, 11);
                int suma;
                int mult;
                int result;
                int dv;

                // The weights are 4,3,2,9,8,7,6,5,4,3,2. For example, 211234560019 gives
                // 8+3+2+18+24+28+30+30+0+0+2 = 145.
                suma = int.Parse(rut.Substring(0, 1)) * 4;
                suma += int.Parse(rut.Substring(1, 1)) * 3;
                suma += int.Parse(rut.Substring(2, 1)) * 2;
                suma += int.Parse(rut.Substring(3, 1)) * 9;
                suma += int.Parse(rut.Substring(4, 1)) * 8;
                suma += int.Parse(rut.Substring(5, 1)) * 7;
                suma += int.Parse(rut.Substring(6, 1)) * 6;
                suma += int.Parse(rut.Substring(7, 1)) * 5;
                suma += int.Parse(rut.Substring(8, 1)) * 4;
                suma += int.Parse(rut.Substring(9, 1)) * 3;
                suma += int.Parse(rut.Substring(10, 1)) * 2;

                // mult is suma % 11 computed with integer division; for 145 it is 2, so result is
                // 9, matching the final digit of 211234560019.
                mult = suma - (suma / 11) * 11;
                result = 11 - mult;

                // A remainder of 0 yields 11 and maps to 0. A remainder of 1 yields 10 and maps to
                // -1, which no final digit matches, so those numbers are always rejected.
                if (result == 11)
                    result = 0;
                else
                    if (result == 10)
                    result = -1;

                // Besides the check digit, the first two digits must lie in 1..21 and the next six
                // must not all be zero; 211234560019 passes with 21 and 123456.
                if (result == _dv && int.Parse(rut.Substring(0, 2)) >= 1 && int.Parse(rut.Substring(0, 2)) <= 21 && int.Parse(rut.Substring(2, 6)) >= 1 && int.Parse(rut.Substring(2, 6)) <= 999999)
                    return new NumRegImpositivoResult { IsValid = true };
                else
                    return new NumRegImpositivoResult
                    {
                        IsValid = false,
                        Message = "El R.U.T. ingresado es incorrecto."
                    }
                ;
            }
        }

        /// <summary>
        /// Accepts 7 or 8 significant digits, the last being a mod-10 check digit over the digits
        /// before it.
        /// </summary>
        public static NumRegImpositivoResult ValidarCI(string ci)
        {
            if (StringUtils.IsNullOrWhiteSpace(ci))
            {
                return new NumRegImpositivoResult
                {
                    IsValid = false,
                    Message = "La Cédula de Identidad no puede ser vacío."
                };
            }

            long _r;
            // Dashes are removed here, so "1234567-2" becomes 12345672.
            ci = StringUtils.RemoveEscapeCharacters(StringUtils.QuitSpaces_Dots_Dash(ci)).Replace("-", "");
            ci = ci.Trim();

            if (!long.TryParse(ci, out _r))
            {
                //No es número
                try
                {
                    throw new ErrorDeProgramacionException("La Cédula de Identidad {0} no es un número".FormatString(ci));
                }
                catch (Exception e)
                {
                    var tuple = LogHelper.LogUnhandledException(e);
                    MileLio.Common.Utils.MailUtils.SendMailToSupport(tuple.Item1, tuple.Item2 + " INFO MAIL");
                }
                return new NumRegImpositivoResult
                {
                    IsValid = false,
                    Message = "La Cédula de Identidad {0} debe ser un número.".FormatString(ci)
                }
                ;
            }
            else
            {
                // The length comes from the parsed number, so leading zeros are dropped:
                // "01234567" counts as 7 digits.
                if (_r.ToString().Length == 8 || _r.ToString().Length == 7)
                {
                    // The weights apply to the first seven of eight positions; Numero[7] holds the
                    // check digit.
                    int[] codver = { 2, 9, 8, 7, 6, 3, 4 };
                    int suma = 0;
                    int digver = 0;
                    int totalver = 0;
                    int[] Numero = new int[8];

                    if (_r.ToString().Length == 8)
                    {
                        Numero[0] = Convert.ToInt32(_r.ToString()[0].ToString());
                        Numero[1] = Convert.ToInt32(_r.ToString()[1].ToString());
                        Numero[2] = Convert.ToInt32(_r.ToString()[2].ToString());
                        Numero[3] = Convert.ToInt32(_r.ToString()[3].ToString());
                        Numero[4] = Convert.ToInt32(_r.ToString()[4].ToString());
                        Numero[5] = Convert.ToInt32(_r.ToString()[5].ToString());
                        Numero[6] = Convert.ToInt32(_r.ToString()[6].ToString());
                        Numero[7] = Convert.ToInt32(_r.ToString()[7].ToString());
                    }
                    else if (_r.ToString().Length == 7)
                    {
                        // A 7-digit number gets a leading 0 so both lengths share the same
                        // eight-position layout and weights.
                        Numero[0] = 0;
                        Numero[1] = Convert.ToInt32(_r.ToString()[0].ToString());
                        Numero[2] = Convert.ToInt32(_r.ToString()[1].ToString());
                        Numero[3] = Convert.ToInt32(_r.ToString()[2].ToString());
                        Numero[4] = Convert.ToInt32(_r.ToString()[3].ToString());
                        Numero[5] = Convert.ToInt32(_r.ToString()[4].ToString());
                        Numero[6] = Convert.ToInt32(_r.ToString()[5].ToString());
                        Numero[7] = Convert.ToInt32(_r.ToString()[6].ToString());
                    }
                    // For example, 12345672 gives 1*2+2*9+3*8+4*7+5*6+6*3+7*4 = 148.
                    suma = (
                        Numero[0] * codver[0]) +
                        (Numero[1] * codver[1]) +
                        (Numero[2] * codver[2]) +
                        (Numero[3] * codver[3]) +
                        (Numero[4] * codver[4]) +
                        (Numero[5] * codver[5]) +
                        (Numero[6] * codver[6]);

                    // This finds the smallest i from 0 to 9 that brings suma to a multiple of 10,
                    // which is (10 - suma % 10) % 10; setting i to 10 ends the loop. For 148 this
                    // is 2, matching the last digit of 12345672.
                    for (int i = 0; i < 10; i++)
                    {
                        totalver = suma + i;
                        if (totalver % 10 == 0)
                        {
                            digver = totalver - suma;
                            i = 10;
                        }
                    }

                    if (Numero[7] == digver)
                        return new NumRegImpositivoResult { IsValid = true };
                    else
                        return new NumRegImpositivoResult
                        {
                            IsValid = false,
                            Message = "La Cédula de Identidad ingresada no es correcta."
                        }
                    ;
                }
                else
                {
                    return new NumRegImpositivoResult
                    {
                        IsValid = false,
                        Message = "La Cédula de Identidad debe tener 7 u 8 caractéres."
                    }
                ;
                }
            }
        }
    }
}
