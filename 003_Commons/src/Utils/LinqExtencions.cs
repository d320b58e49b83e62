/*
 * Extension methods that return a fixed fallback instead of throwing when a sequence is null or
 * empty. SumIfAny, MaxIfAny and MinIfAny check the source with Any() first and only then call the
 * matching Enumerable aggregate, while GetValue does a dictionary lookup with a default.
 * Non-nullable variants fall back to zero, and the Int32? sum and the DateTime minimum fall back
 * to null. Because Any() and the aggregate each enumerate the source, a deferred query runs twice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace MileLio.Commons.Utils
{
    public static class LinqExtensions
    {
        public static decimal SumIfAny<TSource>(
            this IEnumerable<TSource> source,
            Func<TSource, decimal> selector)
        {
            if (source == null)
                return 0;

            // If Any() itself throws, any stays false and the method returns 0 after calling
            // BreakIntoDebugger. The double overload does the same, but the long and Int32
            // overloads let such an exception propagate.
            bool any = false;
            try
            {
                any = source.Any();
            }
            catch
            {
                WindowExtensions.BreakIntoDebugger();
            }

            if (any)
                return source.Sum(selector);

            return 0;
        }

        public static double SumIfAny<TSource>(
            this IEnumerable<TSource> source,
            Func<TSource, double> selector)
        {
            if (source == null)
                return 0.0;

            bool any = false;
            try
            {
                any = source.Any();
            }
            catch
            {
                WindowExtensions.BreakIntoDebugger();
            }

            if (any)
                return source.Sum(selector);

            return 0.0;
        }

        public static long SumIfAny<TSource>(
            this IEnumerable<TSource> source,
            Func<TSource, long> selector)
        {
            if (source == null)
                return 0;

            if (source.Any())
                return source.Sum(selector);

            return 0;
        }

        public static Int32 SumIfAny<TSource>(
            this IEnumerable<TSource> source,
            Func<TSource, Int32> selector)
        {
            if (source == null)
                return 0;

            // Enumerable.Sum over Int32 uses checked arithmetic, so a total above Int32.MaxValue
            // throws OverflowException rather than wrapping.
            if (source.Any())
                return source.Sum(selector);

            return 0;
        }

        public static Int32? SumIfAny<TSource>(
            this IEnumerable<TSource> source,
            Func<TSource, Int32?> selector)
        {
            if (source == null)
                return null;

            // Enumerable.Sum skips null values, so a non-empty source whose selector returns only
            // nulls gives 0. A null result therefore means only a null or empty source.
            if (source.Any())
                return source.Sum(selector);

            return null;
        }

        public static decimal MaxIfAny<TSource>(
            this IEnumerable<TSource> source,
            Func<TSource, decimal> selector)
        {
            if (source == null)
                return 0.0m;

            // The Any() guard keeps Max from throwing InvalidOperationException on an empty
            // non-nullable sequence. The fallback of 0 cannot be told apart from a real maximum of
            // 0.
            if (source.Any())
                return source.Max(selector);

            return 0;
        }

        public static double MaxIfAny<TSource>(
            this IEnumerable<TSource> source,
            Func<TSource, double> selector)
        {
            if (source == null)
                return 0.0;

            if (source.Any())
                return source.Max(selector);

            return 0.0;
        }

        public static long MaxIfAny<TSource>(
            this IEnumerable<TSource> source,
            Func<TSource, long> selector)
        {
            if (source == null)
                return 0;

            if (source.Any())
                return source.Max(selector);

            return 0;
        }

        public static Int32 MaxIfAny<TSource>(
            this IEnumerable<TSource> source,
            Func<TSource, Int32> selector)
        {
            if (source == null)
                return 0;

            if (source.Any())
                return source.Max(selector);

            return 0;
        }

        public static decimal MinIfAny<TSource>(
            this IEnumerable<TSource> source,
            Func<TSource, decimal> selector)
        {
            if (source == null)
                return 0.0m;

            if (source.Any())
                return source.Min(selector);

            return 0;
        }

        public static DateTime? MinIfAny<TSource>(
            this IEnumerable<TSource> source,
            Func<TSource, DateTime> selector)
        {
            if (source == null)
                return null;

            // Returning DateTime? lets callers tell an empty source apart from any real date,
            // unlike the numeric variants.
            if (source.Any())
                return source.Min(selector);

            return null;
        }

        public static double MinIfAny<TSource>(
            this IEnumerable<TSource> source,
            Func<TSource, double> selector)
        {
            if (source == null)
                return 0.0;

            if (source.Any())
                return source.Min(selector);

            return 0.0;
        }

        public static long MinIfAny<TSource>(
            this IEnumerable<TSource> source,
            Func<TSource, long> selector)
        {
            if (source == null)
                return 0;

            if (source.Any())
                return source.Min(selector);

            return 0;
        }

        public static Int32 MinIfAny<TSource>(
            this IEnumerable<TSource> source,
            Func<TSource, Int32> selector)
        {
            if (source == null)
                return 0;

            if (source.Any())
                return source.Min(selector);

            return 0;
        }

        public static TV GetValue<TK, TV>(this IDictionary<TK, TV> dict, TK key, TV defaultValue = default(TV))
        {
            TV value;
            // Returns defaultValue, which is default(TV) unless given, when the key is absent. A
            // null dict throws NullReferenceException at the TryGetValue call.
            return dict.TryGetValue(key, out value) ? value : defaultValue;
        }
    }
}
