/*
 * Converts a System.Drawing Bitmap into a frozen WPF BitmapSource by writing it as PNG bytes to
 * memory and decoding them again.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media.Imaging;

namespace MileLio.Commons.Utils
{
    public static class ImageHelper
    {
        /// <summary>
        /// Convierte un Bitmap de System.Drawing en una imagen de WPF.
        /// </summary>
        public static BitmapSource ToBitmapSource(Bitmap bitmap)
        {
            if (bitmap == null) return null;
            using (var stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                // Save leaves the stream at its end, so it is rewound for the decoder to read from
                // the start.
                stream.Position = 0;
                var image = new BitmapImage();
                image.BeginInit();
                // OnLoad decodes everything during EndInit, so the image still works after the
                // using block disposes the stream.
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = stream;
                image.EndInit();
                image.Freeze();
                return image;
            }
        }
    }
}
