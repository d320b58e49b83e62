/*
 * Tests the date functions available to rules: parsing a date from text, then reading its weekday,
 * weekend flag and month.
 */
using System;
using RuleFunctions;
using Xunit;

namespace MileLio.Tests.RuleFunctions
{
    public class DateFunctionsTests
    {
        private readonly DateFunctions functions = new DateFunctions();

        [Fact]
        public void RuleDateFunctionsReadTheDate()
        {
            DateTime saturday = functions.ToDate("2026-12-12");
            Assert.True(functions.IsWeekend(saturday));
            Assert.False(functions.IsWeekDay(saturday));
            // Two days after the Saturday is a Monday.
            Assert.True(functions.IsWeekDay(saturday.AddDays(2)));
            Assert.Equal(7, functions.GetDayOfWeek(saturday));
            // Days are numbered from Sunday = 1 to Saturday = 7.
            Assert.Equal(1, functions.GetDayOfWeek(saturday.AddDays(1)));
            Assert.Equal(12, functions.GetMonth(saturday));
        }

        [Fact]
        public void ABadDateIsAFormatError()
        {
            Assert.Throws<FormatException>(() => functions.ToDate("not a date"));
        }
    }
}
