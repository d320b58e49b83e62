using System;
using System.Globalization;

namespace MileLio.Commons.Utils
{
    /// <summary>
    /// Utilidades para el manejo de fechas.
    /// </summary>
    public static class DateTimeUtil
    {
        /// <summary>
        /// Obtiene el datetime con las horas llevadas al final del día actual. Por ej 12/6/2015 10:00:00 -> 12/6/2015 23:59:59.
        /// </summary>
        /// <param name="datetime"></param>
        /// <returns></returns>
        public static DateTime GetDateCeiling(this DateTime datetime)
        {
            // The ceiling stops at 23:59:59, not at the day's last tick, so a time such as
            // 23:59:59.5 falls after it. For example, 12/6/2015 10:00:00 becomes 12/6/2015
            // 23:59:59.
            var inicioDelDia = datetime.Date;
            return inicioDelDia.AddHours(23).AddMinutes(59).AddSeconds(59);
        }

        /// <summary>
        /// Obtiene el datetime con las horas llevadas al comienzo del día actual. Por ej 12/6/2015 10:00:00 -> 12/6/2015 00:00:00.
        /// </summary>
        /// <param name="datetime"></param>
        /// <returns></returns>
        public static DateTime GetDateFloor(this DateTime datetime)
        {
            return datetime.Date;
        }

        /// <summary>
        /// Igual a GetDateCeiling, pero devuelve un null si el datetime en null.
        /// </summary>
        /// <param name="datetime"></param>
        /// <returns></returns>
        public static DateTime? GetDateCeilingOrNull(this DateTime? datetime)
        {
            if (!datetime.HasValue) return null;
            return GetDateCeiling(datetime.Value);
        }

        /// <summary>
        /// Igual a GetDateCeiling, pero devuelve la fecha máxima del sistema si el datetime en null.
        /// </summary>
        /// <param name="datetime"></param>
        /// <returns></returns>
        public static DateTime GetDateCeilingOrMaxDate(this DateTime? datetime)
        {
            // A null input yields 9999-01-01 00:00:00 as it stands, with no ceiling applied.
            if (!datetime.HasValue) return GetMaxDate();
            return GetDateCeiling(datetime.Value);
        }

        /// <summary>
        /// Devuelve la fecha mínima del sistema.
        /// </summary>
        /// <returns></returns>
        public static DateTime GetMinDate() { return new DateTime(1990, 1, 1); }

        /// <summary>
        /// Devuelve la fecha máxima del sistema.
        /// </summary>
        /// <returns></returns>
        public static DateTime GetMaxDate() { return new DateTime(9999, 1, 1); }

        /// <summary>
        /// Igual a GetDateFloor, pero devuelve un null si el datetime en null.
        /// </summary>
        /// <param name="datetime"></param>
        /// <returns></returns>
        public static DateTime? GetDateFloorOrNull(this DateTime? datetime)
        {
            if (!datetime.HasValue) return null;
            return GetDateFloor(datetime.Value);
        }

        /// <summary>
        /// Igual a GetDateFloor, pero devuelve la fecha mínima del sistema si el datetime en null.
        /// </summary>
        /// <param name="datetime"></param>
        /// <returns></returns>
        public static DateTime GetDateFloorOrMinDate(this DateTime? datetime)
        {
            // A null input yields 1990-01-01. A non-null earlier date is still floored normally,
            // so results can fall below this minimum.
            if (!datetime.HasValue) return GetMinDate();
            return GetDateFloor(datetime.Value);
        }

        public static DateTime GetStartOfCurrentWeek()
        {
            // DayOfWeek counts Sunday as 0, so the week starts on Sunday. On a Wednesday (3),
            // three days are subtracted.
            var day = (int) DateTime.Now.DayOfWeek;
            var sub = DateTime.Now.Subtract(TimeSpan.FromDays(day));
            return new DateTime(sub.Year, sub.Month, sub.Day, 0, 0, 0, 0);
        }

        public static DateTime GetFirstDayOfCurrentMonth()
        {
            return GetFirstDayOfMonth(DateTime.Today);
        }

        public static DateTime GetFirstDayOfMonth(int year, int month)
        {
            return new DateTime(year, month, 1);
        }

        public static DateTime GetFirstDayOfMonth(this DateTime date)
        {
            return new DateTime(date.Year, date.Month, 1);
        }

        public static DateTime GetLastDayOfMonth(int year, int month)
        {
            // Stepping to the next month's first day and back one day handles 28, 29, 30 and
            // 31-day months. February 2016 goes to March 1, then to February 29. The result is at
            // midnight.
            var date = new DateTime(year, month, 1);
            date = date.AddMonths(1);
            date = date.AddDays(-1);
            return date;
        }

        public static DateTime GetLastDayOfMonth(this DateTime date)
        {
            return GetLastDayOfMonth(date.Year, date.Month);
        }

        public static bool IsSameDay(this DateTime dateTime, DateTime compare)
        {
            // Only the calendar dates are compared, so times of day are ignored.
            return GetDateFloor(dateTime).Equals(GetDateFloor(compare));
        }

        public static DateTime? ParseDayMonthYear(string text)
        {
            // Null or blank text returns null, but unrecognised text throws.
            if (text.IsNullOrWhiteSpace()) return null;

            DateTime result;
            // Formats are tried in order and must match exactly. A "yy" year is placed in a
            // century by the invariant calendar. AssumeLocal gives a Local Kind.
            if(DateTime.TryParseExact(text, "dd/MM/yy", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out result ))
            {
                return result;
            }
            else if(DateTime.TryParseExact(text, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out result ))
            {
                return result;
            }
            else if(DateTime.TryParseExact(text, "dd/MM/yyyy H:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out result)) {
                return result;
            }
            else if (DateTime.TryParseExact(text, "dd/MM/yy H:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out result)) {
                return result;
            }
            else if (DateTime.TryParseExact(text, "dd/M/yyyy H:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out result)) {
                return result;
            }
            else
            {
                // Dots are dropped so a "p.m." designator reaches the tt formats as "pm". The
                // exception message shows this stripped text.
                text = text.Replace(".", "");
                if (DateTime.TryParseExact(text, "dd/M/yyyy h:mm:ss tt", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out result))
                {
                    return result;
                }
                else if (DateTime.TryParseExact(text, "dd/MM/yyyy h:mm:ss tt", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out result))
                {
                    return result;
                }
                else if (DateTime.TryParseExact(text, "dd/MM/yy h:mm:ss tt", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out result))
                {
                    return result;
                }
                else
                { 
                    throw new FormatException(StringUtils.FormatString("La fecha {0} debe ser en formato {1}", text, "\"dd/MM/yyyy\""));
                }
            }
        }
    }
}
