using System.Drawing;
using System.Windows.Forms;

namespace Caver
{
    public static class Functions
    {
        /// <summary>
        /// Scales the location and size of every control inside ctl, nested ones too, so that a
        /// form designed for 240x320 fills the screen.
        /// </summary>
        public static void ResizeAll(Control ctl, double fx, double fy)
        {
            foreach (Control child in ctl.Controls)
            {
                child.Location = new Point((int)(child.Left * fx), (int)(child.Top * fy));
                child.Size = new Size((int)(child.Width * fx), (int)(child.Height * fy));
                ResizeAll(child, fx, fy);
            }
        }
    }
}
