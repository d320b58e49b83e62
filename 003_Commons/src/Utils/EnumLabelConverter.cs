/*
 * Base for WPF converters that show an enum as text by position and turn the text back into that
 * position. A subclass supplies Labels. Convert returns Labels[(int)value]. ConvertBack returns
 * the index of the first equal label. ProvideValue returns the instance itself, so a subclass can
 * be written inline as a converter in XAML.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace MileLio.Commons.Utils
{
    public abstract class EnumLabelConverter : MarkupExtension, IValueConverter
    {
        abstract public string[] Labels { get; }

        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) return null;
            if (value.ToStringOrEmpty().IsNullOrWhiteSpace()) return null;
            int intValue;
            try
            {
                // Unboxing succeeds only for an int or an int-based enum. Any other value type
                // ends in the catch and yields null.
                intValue = (int)value;
            }
            catch (Exception)
            {
                return null;
            }
            try
            {
                return this.Labels[intValue];
            }
            catch (IndexOutOfRangeException)
            {
                // A negative or too large integer lands here, for example 5 against a two-label
                // array, and the binding gets null.
                WindowExtensions.BreakIntoDebugger();
                return null;
            }
        }

        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var stringValue = value as string;
            if(stringValue == null) return null;

            for (int i = 0; i < this.Labels.Length; i++)
            {
                if(this.Labels[i] == stringValue)
                {
                    // The result is the position as a boxed int, not an enum member, so the
                    // binding target must accept that integer.
                    return i;
                }
            }

            return null;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }
}
