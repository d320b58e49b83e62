// Stand-in for WPF's PresentationFramework under Mono: System.Windows.Data.IValueConverter, as far as the
// label converters of the enums use it (ArqueoValorCajaDTO.Nombre creates a TipoValorArqueoLabelConverter).
using System.Globalization;
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Windows.Data
{
    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);

        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }
}
