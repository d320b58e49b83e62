/*
 * Wraps DateTime calls so rules can read the clock, parse text into dates and classify a date by
 * weekend, weekday or month; no state is kept, and IsWeekDay is defined as the negation of
 * IsWeekend.
 */
using System;

namespace RuleFunctions
{
    public class DateFunctions
    {
        public DateTime Today()
        {
            return DateTime.Today;
        }

        public DateTime Now()
        {
            return DateTime.Now;
        }

        public DateTime ToDate(string txt)
        {
            try
            {
                // Parsing uses the current culture's date format, so the same text can yield
                // different dates under different culture settings.
                return DateTime.Parse(txt);
            }
            catch (FormatException e)
            {
                throw e;
            }
        }

        public bool IsWeekend(DateTime dt)
        {
            if (dt.DayOfWeek == DayOfWeek.Saturday || dt.DayOfWeek == DayOfWeek.Sunday)
                return true;
            return false;
        }

        public bool IsWeekDay(DateTime d)
        {
            // Monday through Friday return true.
            return !this.IsWeekend(d);
        }

        public int GetDayOfWeek(DateTime d)
        {
            // Shifts the zero-based DayOfWeek enum to 1–7, with Sunday as 1 and Saturday as 7; for
            // example, Wednesday (3) gives 4.
            return 1 + (int)d.DayOfWeek;
        }

        public int GetMonth(DateTime d)
        {
            return d.Month;
        }

    }
}
