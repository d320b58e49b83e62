/*
 * Checks the DateTimeUtil date helpers: day-first parsing and the bounds of a day and a month.
 * Parsing puts the day before the month and widens a two-digit year. A blank string gives null,
 * and a year-first string throws FormatException. The bounds helpers give the day's first and last
 * second and the month's last day, and a null date has the maximum date as its ceiling.
 */
using System;
using MileLio.Commons.Utils;
using Xunit;

namespace MileLio.Commons.Tests
{
    public class DateTimeUtilTests
    {
        [Fact]
        public void ParseDayMonthYear_reads_day_first()
        {
            Assert.Equal(new DateTime(2015, 6, 12), DateTimeUtil.ParseDayMonthYear("12/06/15"));
            Assert.Equal(new DateTime(2015, 6, 12, 10, 5, 0), DateTimeUtil.ParseDayMonthYear("12/06/2015 10:05:00"));
            Assert.Null(DateTimeUtil.ParseDayMonthYear(" "));
            Assert.Throws<FormatException>(() => DateTimeUtil.ParseDayMonthYear("2015-06-12"));
        }

        [Fact]
        public void Day_and_month_bounds()
        {
            var date = new DateTime(2024, 2, 12, 10, 0, 0);
            // The ceiling is the last whole second of the day and the floor its midnight; the
            // month's last day is the 29th because that February is in a leap year.
            Assert.Equal(new DateTime(2024, 2, 12, 23, 59, 59), date.GetDateCeiling());
            Assert.Equal(new DateTime(2024, 2, 12), date.GetDateFloor());
            Assert.Equal(new DateTime(2024, 2, 29), date.GetLastDayOfMonth());
            Assert.Equal(DateTimeUtil.GetMaxDate(), ((DateTime?)null).GetDateCeilingOrMaxDate());
        }
    }
}
