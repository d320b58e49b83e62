// Stand-in for WPF's PresentationCore under Mono: System.Windows.Media.Brush, SolidColorBrush and Brushes,
// as far as the entities use them (Factura.ComisionVendedorColorReal).
namespace System.Windows.Media
{
    public abstract class Brush
    {
    }

    public sealed class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }
    }

    public static class Brushes
    {
        public static SolidColorBrush Black { get { return new SolidColorBrush(Colors.Black); } }
    }
}
