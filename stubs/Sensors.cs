// Stand-in for the device's G-sensor library: the device isn't here, so the tilt is taken from
// the mouse pointer. With the pointer at the centre of the screen the device lies flat; its
// offset from the centre, as a share of half the screen, tilts it that far along X (right) and
// Y (down), up to one g each way.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sensors
{
    /// <summary>
    /// The force of gravity on the device's axes, in m/s2.
    /// </summary>
    public struct GVector
    {
        public double X;
        public double Y;
        public double Z;

        public GVector Scale(double factor)
        {
            GVector scaled;
            scaled.X = X * factor;
            scaled.Y = Y * factor;
            scaled.Z = Z * factor;
            return scaled;
        }
    }

    public interface IGSensor
    {
        GVector GetGVector();
    }

    public static class GSensorFactory
    {
        public static IGSensor CreateGSensor()
        {
            return new PointerGSensor();
        }
    }

    class PointerGSensor : IGSensor
    {
        private const double Gravity = 9.81;

        public GVector GetGVector()
        {
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            Point pointer = Control.MousePosition;
            GVector v;
            v.X = Tilt(pointer.X - screen.Left, screen.Width);
            v.Y = Tilt(pointer.Y - screen.Top, screen.Height);
            v.Z = -Math.Sqrt(Math.Max(0, Gravity * Gravity - v.X * v.X - v.Y * v.Y));
            return v;
        }

        private static double Tilt(int position, int size)
        {
            double share = (position - size / 2D) / (size / 2D);
            return Gravity * Math.Max(-1, Math.Min(1, share));
        }
    }
}
