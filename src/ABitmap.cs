using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Caver
{
    /// <summary>
    /// Makes the bitmaps the game draws on and reads them from files and streams.
    /// </summary>
    public static class ABitmap
    {
        public static Bitmap Bmp(int width, int height, PixelFormat format)
        {
            // libgdiplus can't draw on a 16 bit bitmap; 32 bit RGB holds the same colours.
            if (format == PixelFormat.Format16bppRgb565)
                format = PixelFormat.Format32bppRgb;
            return new Bitmap(width, height, format);
        }

        /// <summary>
        /// Read through a FileStream, so the path is mapped like File and Directory calls.
        /// </summary>
        public static Bitmap Bmp(string path)
        {
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                return Bmp(stream);
            }
        }

        /// <summary>
        /// A copy, so the stream may be closed once the bitmap is read.
        /// </summary>
        public static Bitmap Bmp(Stream stream)
        {
            using (Bitmap read = new Bitmap(stream))
            {
                return new Bitmap(read);
            }
        }
    }
}
