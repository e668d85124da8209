using System.Drawing;
using System.Drawing.Drawing2D;

namespace Caver
{
    public static class Skin
    {
        /// <summary>
        /// The image at path scaled to size.Height; a width of 0 keeps the image's own width.
        /// Nearest-neighbour scaling keeps a strip's colours pure, so CheckCrash still tells them.
        /// </summary>
        public static Bitmap Resize(string path, Rectangle size)
        {
            using (Bitmap source = ABitmap.Bmp(path))
            {
                int width = size.Width == 0 ? source.Width : size.Width;
                Bitmap resized = new Bitmap(width, size.Height);
                using (Graphics g = Graphics.FromImage(resized))
                {
                    g.InterpolationMode = InterpolationMode.NearestNeighbor;
                    g.PixelOffsetMode = PixelOffsetMode.Half;
                    g.DrawImage(source, new Rectangle(0, 0, width, size.Height), new Rectangle(0, 0, source.Width, source.Height), GraphicsUnit.Pixel);
                }
                return resized;
            }
        }
    }
}
