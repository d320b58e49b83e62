// Stand-in for WPF's PresentationCore under Mono: System.Windows.Media.Color and Colors, as far as the
// entities use them (Promocion.RealColor, ListaPrecio.MediaColorFondo/MediaColorFuente, ValorCategoria.Color).
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Windows.Media
{
    public struct Color
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }

        public static Color FromArgb(byte a, byte r, byte g, byte b)
        {
            return new Color { A = a, R = r, G = g, B = b };
        }

        public static Color FromRgb(byte r, byte g, byte b)
        {
            return FromArgb(0xFF, r, g, b);
        }

        public bool Equals(Color color)
        {
            return A == color.A && R == color.R && G == color.G && B == color.B;
        }
    }

    public static class Colors
    {
        public static Color Black { get { return Color.FromRgb(0, 0, 0); } }
    }
}
