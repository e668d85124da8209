using System.Drawing;

namespace Caver
{
    /// <summary>
    /// The pictures of the two buttons under the cave. Each is made once, because frmMain tells
    /// the game's state by which of these objects its pause button holds.
    /// </summary>
    public static class Images
    {
        public static readonly Bitmap imgNone = Button("");
        public static readonly Bitmap imgBack = Button("Back");
        public static readonly Bitmap imgPause = Button("Pause");
        public static readonly Bitmap imgResume = Button("Resume");
        public static readonly Bitmap imgRestart = Button("Restart");

        /// <summary>
        /// A plain 120x26 button with its caption centred.
        /// </summary>
        private static Bitmap Button(string caption)
        {
            Bitmap bmp = new Bitmap(120, 26);
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font font = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold))
            using (StringFormat format = new StringFormat())
            {
                g.Clear(Color.Black);
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                g.DrawString(caption, font, Brushes.WhiteSmoke, new RectangleF(0, 0, 120, 26), format);
            }
            return bmp;
        }
    }
}
