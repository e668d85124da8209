/*
 * Runs one level of a scrolling cave game on a Windows CE device, steered by the G-sensor.
 * MyMother takes the start form, sizes the play area and loads the ball and start images, then
 * enables tmrStart, whose single tick loads the numbered level strips into bImages (sampled for
 * collisions) and aImages (drawn) and starts tmrMove. Every 50 ms tmrMove moves cx left by
 * Velocity and invalidates the form; OnPaint then moves the ball, draws two neighbouring strips
 * into a back buffer and tests five ball points with CheckCrash. A crash stops tmrMove and stores
 * the score in HighScore, and tmrHighscore opens the high-score form one second later.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Caver
{
  public partial class frmMain : Form
  {
        /// <summary>
        /// When true, closing the form ends the application; the back and restart paths clear it
        /// first so the start form stays open.
        /// </summary>
        public bool _fExitAppOnClose = true;
        /// <summary>
        /// Supplies scale ratios, calibration offsets, ball radius and scroll speed; it is set in
        /// MyMother and must be set before any paint or timer tick reads it.
        /// </summary>
        private frmStart StartMother;
        /// <summary>
        /// Zero while playing; a crash sets it to the score, and OnPaint only updates while it is
        /// zero.
        /// </summary>
        private long HighScore = 0;
        /// <summary>
        /// Play area: the full client width and the client height minus the height of the button
        /// row.
        /// </summary>
        private Rectangle FullArea;
    /// <summary>
    /// Summed scaled width of the strips that have scrolled past the left edge; cx + cons is the x
    /// of the leftmost drawn strip.
    /// </summary>
    private int cons = 0;
    public Image lvlImage1;
    public Image lvlImage2;
    /// <summary>
    /// Drawn strips, indexed from 1 like bImages; the same index holds the texture version of the
    /// collision strip, or the same file when no texture exists.
    /// </summary>
    private Image[] aImages;
    /// <summary>
    /// Collision strips, indexed from 1; sized four past the last strip so NextImage can look two
    /// ahead of any loaded index without going out of range.
    /// </summary>
    private Bitmap[] bImages;
    public Image bgImage;
    private Image StartImage;
    private Image BallImage;
    public Bitmap btmlvlImage1;
    public Bitmap btmlvlImage2;
    public string sLevel;
    /// <summary>
    /// Pixels scrolled per tick; recomputed in MyMother from the start form's scroll speed.
    /// </summary>
    int Velocity = 3;
    /// <summary>
    /// Empty, or "Textures\\" when the level has a Textures folder; StartImage is drawn only when
    /// it is set.
    /// </summary>
    string Texture = "";
    /// <summary>
    /// Set by CheckCrash when the last sampled pixel is pure green; each paint then adds 7 to the
    /// ball's horizontal velocity.
    /// </summary>
    private bool Acc = false;
    /// <summary>
    /// Set by CheckCrash when the last sampled pixel is pure red; each paint then takes 7 from the
    /// ball's horizontal velocity.
    /// </summary>
    private bool Slo = false;
    /// <summary>
    /// Dots per meter of the screen; zero until the first paint measures it.
    /// </summary>
    private double myDPM;
    private Bitmap myBackBuffer;
    private Graphics myBackBufferGraphics;
    /// <summary>
    /// Strip index held in slot 1; slot 1 starts on the odd strips and slot 2 on the even ones.
    /// </summary>
    private int CurImage1 = 1;
    private int CurImage2 = 2;
    private Sensors.IGSensor mySensor = Sensors.GSensorFactory.CreateGSensor();
    private IntPtr myPowerRequirement;
    /// <summary>
    /// Screen x where the level begins; it starts right of the left edge and goes negative as the
    /// level scrolls.
    /// </summary>
    int cx = 200;
    /// <summary>
    /// Which slot, 1 or 2, holds the leftmost drawn strip.
    /// </summary>
    int iFront = 1;
    public string slvlImage1 = "";
    public string slvlImage2 = "";
    /// <summary>
    /// Device power states for SetPowerRequirement; the constructor asks for D0 on the backlight.
    /// </summary>
    public enum CEDevicePowerState : int
    {
        D0 = 0,
        D1 = 1,
        D2 = 2,
        D3 = 3,
        D4 = 4
    }
    struct Vector2D
    {
      public Vector2D(double x, double y)
      {
        X = x;
        Y = y;
      }

      public double X;
      public double Y;

      public override string ToString()
      {
        return string.Format("X={0} Y={1}", X, Y);
      }
    }

    /// <summary>
    /// Position is the centre in play-area pixels and Velocity is in pixels per second.
    /// </summary>
    struct Ball
    {
      public int Radius;
      public Vector2D Position;
      public Vector2D Velocity;
    }

    #region Native calls

    [DllImport("coredll.dll", SetLastError = true)]
    static extern IntPtr SetPowerRequirement(string device, CEDevicePowerState ceDevicePowerState, uint deviceFlags, IntPtr systemState, ulong stateFlags);

    [DllImport("coredll.dll", SetLastError = true)]
    static extern int ReleasePowerRequirement(IntPtr handle);

    /// <summary>
    /// Called every 10 seconds by tmrSuspend so the device does not go idle during play.
    /// </summary>
    [DllImport("coredll.dll", SetLastError = true)]
    static extern void SystemIdleTimerReset();

    #endregion 

    #region gdi32.dll

    // DeviceCaps System Metric Constants
    private const int LOGPIXELSY = 88;

    /// <summary>
    /// Queried once with LOGPIXELSY to turn sensor readings into screen units.
    /// </summary>
    [DllImport("Coredll")]
    private static extern int GetDeviceCaps(
        IntPtr hdc,
        int nIndex);

    #endregion 
  
    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
    }

    /***************************************************************************/

    private Ball myBall;
    /// <summary>
    /// Tick count of the last paint; the gap to the next paint drives the physics step.
    /// </summary>
    private int myLastPaint = Environment.TickCount;
    private SolidBrush myCircleBrush = new SolidBrush(Color.OrangeRed);
    private SolidBrush myTextBrush = new SolidBrush(Color.Red);
    private SolidBrush myWhiteBrush = new SolidBrush(Color.White);
    private SolidBrush myBlackBrush = new SolidBrush(Color.Black);
    private Font myFont = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold);

    /***************************************************************************/

    public static string StartupPath
    {
        get
        {
            // Folder of the calling assembly; all level paths under gfx are built from it.
            return Path.GetDirectoryName(Assembly.GetCallingAssembly().Location);
        }
    }

    /***************************************************************************/

    private Ball ApplyScreenBounds(Ball ball)
    {
      // Clamps the centre so the whole ball stays inside FullArea and zeroes the velocity on the
      // axis that hit, so speed does not build up against an edge. Example: width 240 and radius
      // 10 keep X within 10 to 230.
      int maxX = FullArea.Width - ball.Radius;
      int maxY = FullArea.Height - ball.Radius;

      if(ball.Position.X < ball.Radius)
      {
        ball.Velocity.X = 0;
        ball.Position.X = ball.Radius;
      }
      else if (ball.Position.X > maxX)
      {
        ball.Velocity.X = 0;
        ball.Position.X = maxX;
      }

      if (ball.Position.Y < ball.Radius)
      {
        ball.Velocity.Y = 0;
        ball.Position.Y = ball.Radius;
      }
      else if (ball.Position.Y > maxY)
      {
        ball.Velocity.Y = 0;
        ball.Position.Y = maxY;
      }

      return ball;
    }

    private Ball ApplyDevicePhysics(Sensors.GVector gVector, Ball ball, int millisecondsElapsed)
    {
      // Scale the G-force down to something that feels good
      gVector = gVector.Scale(1D / StartMother.myArbitraryFeelGoodConstant);

      // Position is advanced with the velocity from before this step, converting milliseconds to
      // seconds.
      ball.Position.X += ball.Velocity.X * millisecondsElapsed / 1000D;
      ball.Position.Y += ball.Velocity.Y * millisecondsElapsed / 1000D;

      // Example: a scaled X of 300 over 50 ms adds 300 × 50 / 300 = 50 to the horizontal velocity.
      ball.Velocity.X += (gVector.X) * millisecondsElapsed / 300D;
      ball.Velocity.Y += (gVector.Y) * millisecondsElapsed / 300D;

      // These changes are per paint, not per millisecond, so their effect grows with the paint
      // rate.
      if (Slo == true)
          ball.Velocity.X -= 7D;

      if (Acc == true)
          ball.Velocity.X += 7D;

      return ball;
    }

    private void DisposeBackBuffer()
    {
      if (myBackBuffer != null)
      {
        myBackBuffer.Dispose();
        myBackBuffer = null;
      }
      if (myBackBufferGraphics != null)
      {
        myBackBufferGraphics.Dispose();
        myBackBufferGraphics = null;
      }
    }

    /// <summary>
    /// Reuses the back buffer while the play area keeps its size and only reallocates it, as 16-bit
    /// RGB565, when the size changes.
    /// </summary>
    private void PrepareBackBuffer()
    {
      if (FullArea.Width > 0 && FullArea.Height > 0)
      {
        if (myBackBuffer == null || myBackBuffer.Width != FullArea.Width || myBackBuffer.Height != FullArea.Height)
        {
          DisposeBackBuffer();
          myBackBuffer = ABitmap.Bmp(FullArea.Width, FullArea.Height, PixelFormat.Format16bppRgb565);
          myBackBufferGraphics = Graphics.FromImage(myBackBuffer);
        }
      }
    }

    protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
    {
        // Magenta in the ball image is keyed out, so those pixels are not drawn.
        System.Drawing.Imaging.ImageAttributes imgAttr = new System.Drawing.Imaging.ImageAttributes();
        imgAttr.SetColorKey(Color.Magenta, Color.Magenta);
      // Nothing is drawn while paused or after a crash, so the last frame stays on screen.
      if (tmrMove.Enabled && HighScore == 0)
      {
        System.GC.Collect();
        base.OnPaint(e);

        if (FullArea.Width > 0 && FullArea.Height > 0)
        {
          // The screen density is read only on the first paint and then kept.
          if (myDPM == 0)
          {
            IntPtr dc = e.Graphics.GetHdc();
            myDPM = GetDeviceCaps(dc, LOGPIXELSY);
            myDPM *= 39.3700787; // Convert dots per inch to dots per meter
            e.Graphics.ReleaseHdc(dc);
          }

          // Captured before the physics step so the same value is later stored in myLastPaint.
          int tickCount = Environment.TickCount;

          Sensors.GVector gVector = mySensor.GetGVector();

          // Convert the vector to device units
          gVector = gVector.Scale(myDPM);

          // Remove the calibration offsets
          gVector.X -= StartMother.CalX * myDPM;
          gVector.Y -= StartMother.CalY * myDPM;
          gVector.Z -= StartMother.CalZ * myDPM;

          // The elapsed time is measured from myLastPaint, which is reset on start and on resume
          // so a pause does not cause one large step.
          myBall = ApplyDevicePhysics(gVector, myBall, tickCount - myLastPaint);

          myBall = ApplyScreenBounds(myBall);

          // Called each frame, so a change of play-area size is picked up before drawing.
          PrepareBackBuffer();

          myBackBufferGraphics.Clear(SystemColors.Window);

          #region close to textures

          // The start image sits at cx - 200·FRatioX, which is 0 when cx has its starting value,
          // and it is drawn only until cx goes below 0.
          if (cx >= 0)
          {
              if (Texture != "")
              {
                  if (StartImage != null)
                  {
                      myBackBufferGraphics.DrawImage(StartImage, new Rectangle((int)(cx - 200 * StartMother.FRatioX + 0.5), 0, (int)(StartImage.Width * StartMother.RatioX + 0.5), FullArea.Height), new Rectangle(0, 0, StartImage.Width, StartImage.Height), GraphicsUnit.Pixel);
                  }
              }
          }

          // When the front strip's right edge passes the left edge, its width moves into cons, the
          // slot takes the next strip and slot 2 becomes the front. Example with RatioX 1 and a
          // 480-wide strip: at cx = -481 the edge is at -0.5, so cons becomes 480 and slot 2
          // starts at x = -1.
          if (bImages[CurImage1] != null && bImages[CurImage1].Width * StartMother.RatioX + 0.5 + cx + cons < 0 && iFront == 1)
          {
              cons += Convert.ToInt32(bImages[CurImage1].Width * StartMother.RatioX + 0.5);
              CurImage1 = NextImage(CurImage1);
              myBackBufferGraphics.DrawImage(aImages[CurImage1], new Rectangle(cx + (int)(bImages[CurImage2].Width * StartMother.RatioX + 0.5) + cons, 0, (int)(bImages[CurImage1].Width * StartMother.RatioX + 0.5), FullArea.Height), new Rectangle(0, 0, bImages[CurImage1].Width, aImages[CurImage1].Height), GraphicsUnit.Pixel);
              iFront = 2;
          }
          // Same hand-over for slot 2 when it is in front, making slot 1 the front again.
          if (bImages[CurImage2] != null && bImages[CurImage2].Width * StartMother.RatioX + 0.5 + cx + cons < 0 && iFront == 2)
          {
              cons += Convert.ToInt32(bImages[CurImage2].Width * StartMother.RatioX + 0.5);
              CurImage2 = NextImage(CurImage2);
              myBackBufferGraphics.DrawImage(aImages[CurImage2], new Rectangle(cx + (int)(bImages[CurImage1].Width * StartMother.RatioX + 0.5) + cons, 0, (int)(bImages[CurImage2].Width * StartMother.RatioX + 0.5), FullArea.Height), new Rectangle(0, 0, bImages[CurImage2].Width, aImages[CurImage2].Height), GraphicsUnit.Pixel);
              iFront = 1;
          }

          // Draws the front strip at cx + cons and, while its right edge is still on screen, the
          // other slot directly after it.
          if (iFront == 1)
          {
              myBackBufferGraphics.DrawImage(aImages[CurImage1], new Rectangle(cx + cons, 0, (int)(bImages[CurImage1].Width * StartMother.RatioX + 0.5), FullArea.Height), new Rectangle(0, 0, bImages[CurImage1].Width, aImages[CurImage1].Height), GraphicsUnit.Pixel);

              if (cx + cons + (bImages[CurImage1].Width * StartMother.RatioX + 0.5) <= FullArea.Width)
              {
                  myBackBufferGraphics.DrawImage(aImages[CurImage2], new Rectangle(cx + (int)(bImages[CurImage1].Width * StartMother.RatioX + 0.5) + cons, 0, (int)(bImages[CurImage2].Width * StartMother.RatioX + 0.5), FullArea.Height), new Rectangle(0, 0, bImages[CurImage2].Width, aImages[CurImage2].Height), GraphicsUnit.Pixel);
              }
          }
          else if (iFront == 2)
          {
              myBackBufferGraphics.DrawImage(aImages[CurImage2], new Rectangle(cx + cons, 0, (int)(bImages[CurImage2].Width * StartMother.RatioX + 0.5), FullArea.Height), new Rectangle(0, 0, bImages[CurImage2].Width, aImages[CurImage2].Height), GraphicsUnit.Pixel);

              if (cx + cons + (bImages[CurImage2].Width * StartMother.RatioX + 0.5) <= FullArea.Width)
              {
                  myBackBufferGraphics.DrawImage(aImages[CurImage1], new Rectangle(cx + (int)(bImages[CurImage2].Width * StartMother.RatioX + 0.5) + cons, 0, (int)(bImages[CurImage1].Width * StartMother.RatioX + 0.5), FullArea.Height), new Rectangle(0, 0, bImages[CurImage1].Width, aImages[CurImage1].Height), GraphicsUnit.Pixel);
              }
          }
          #endregion

          // The image is stretched to a square of twice the radius centred on the ball; without
          // one, a filled circle is drawn instead.
          if (BallImage != null)
          {
              myBackBufferGraphics.DrawImage(
                 BallImage,
                 new Rectangle((int)Math.Round(myBall.Position.X - myBall.Radius), (int)Math.Round(myBall.Position.Y - myBall.Radius), myBall.Radius * 2, myBall.Radius * 2),
                 0, 0, BallImage.Width, BallImage.Height,
                 GraphicsUnit.Pixel, imgAttr);
          }
          else
          {
              myBackBufferGraphics.FillEllipse(myCircleBrush, (int)Math.Round(myBall.Position.X - myBall.Radius), (int)Math.Round(myBall.Position.Y - myBall.Radius), myBall.Radius * 2, myBall.Radius * 2);
          }
          int tx = (int)Math.Round(myBall.Position.X);
          int ty = (int)Math.Round(myBall.Position.Y);
          int radius = myBall.Radius;

          // Samples the centre and the four points one radius out; || stops at the first crash, so
          // the later points are not tested then.
          if (CheckCrash(tx, ty) || CheckCrash(tx + radius, ty) || CheckCrash(tx - radius, ty) || CheckCrash(tx, ty + radius) || CheckCrash(tx, ty - radius))
          {
              // Game over: a bordered box with text, both buttons blanked and disabled, and
              // scrolling stopped.
              myBackBufferGraphics.FillRectangle(myBlackBrush, FullArea.Width / 2 - (int)(55 * StartMother.FRatioX) - 1, FullArea.Height / 2 - (int)(23 * StartMother.FRatioY) - 1, (int)(100 * StartMother.FRatioX) + 2, (int)(15 * StartMother.FRatioX) + 2);
              myBackBufferGraphics.FillRectangle(myWhiteBrush, FullArea.Width / 2 - (int)(55 * StartMother.FRatioX), FullArea.Height / 2 - (int)(23 * StartMother.FRatioY), (int)(100 * StartMother.FRatioX), (int)(15 * StartMother.FRatioX));
              myBackBufferGraphics.DrawString("Game Over", myFont, myTextBrush, FullArea.Width / 2 - (int)(42 * StartMother.FRatioX), FullArea.Height / 2 - (int)(24 * StartMother.FRatioY));
              pictPause.Enabled = false;
              pictPause.Image = Images.imgNone;
              pictBack.Enabled = false;
              pictBack.Image = Images.imgNone;
              tmrMove.Enabled = false;
              // Score is the level distance to the ball, ball x minus cx, in unscaled pixels.
              // Example: cx = -1000, tx = 50, RatioX 2 gives 1050 × 0.5 + 0.5 = 525.5, stored as
              // 525.
              HighScore = (int)((((cx * (-1) + tx) * (1 / StartMother.RatioX)) + 0.5));

              // The high-score form opens on this timer's first tick, one second later.
              tmrHighscore.Enabled = true;
          }

          myBackBufferGraphics.FillRectangle(myBlackBrush, 0, 0, (int)(60 * StartMother.FRatioX) + 1, (int)(15 * StartMother.FRatioY) + 1);
          myBackBufferGraphics.FillRectangle(myWhiteBrush, 0, 0, (int)(60 * StartMother.FRatioX), (int)(15 * StartMother.FRatioY));
          int score = (int)(((cx * (-1) + tx) * (1 / StartMother.RatioX)) + 0.5);
          if (score > 0)
          {
              // Right-aligns the number: each digit moves the start 7 scaled pixels left of 49.
              myBackBufferGraphics.DrawString(Convert.ToString(score), myFont, myBlackBrush, (int)(49 * StartMother.FRatioX) - Convert.ToString(score).Length * (int)(7 * StartMother.FRatioX), 0);
          }

          e.Graphics.DrawImage(myBackBuffer, 0, 0);
        
          // Set only after a frame that ran the physics, so skipped paints do not count as elapsed
          // game time.
          myLastPaint = tickCount;
        }
      }
    }
    /// <summary>
    /// Maps a screen point into the collision strip under it. White is open cave, pure red sets Slo
    /// and pure green sets Acc; any other colour is a wall. Any exception counts as no crash.
    /// </summary>
    private bool CheckCrash(int x, int y)
    {
        try
        {
            // Screen points are scaled into strip pixels by the ratio of strip size to play area,
            // always using slot 1's strip for both slots. Example: a 480-wide strip on a 240-wide
            // area gives scaleW 2.
            double scaleW = 1;
            double scaleH = 1;
            if (bImages[CurImage1] != null)
            {
                scaleW = Convert.ToDouble(bImages[CurImage1].Width) / Convert.ToDouble(FullArea.Width);
                scaleH = Convert.ToDouble(bImages[CurImage1].Height) / Convert.ToDouble(FullArea.Height);
            }

            x = (int)(x * scaleW);
            y = (int)(y * scaleH);
            int tcx = (int)(cx * scaleW);
            int tcons = (int)(cons * scaleW);

            // Points at or left of where the level starts are never tested, so nothing crashes
            // before the level arrives.
            if (x - tcx > 0)
            {
                if (iFront == 1)
                {
                    // Points inside the front strip are read from it; points past its end are read
                    // from the other slot at an offset of the front strip's width.
                    if (tcons + tcx + bImages[CurImage1].Width > x)
                    {
                        // Points outside the strip neither crash nor change Acc and Slo.
                        if (x - tcx - tcons >= 0 && y >= 0 && x - tcx - tcons <= bImages[CurImage1].Width && y < bImages[CurImage1].Height)
                        {
                            Color pixel = bImages[CurImage1].GetPixel(x - tcx - tcons, y);

                            //Abfragen ob eingefärbte Stelle berührt wurde.
                            if (pixel != Color.FromArgb(255, 255, 255) && pixel != Color.FromArgb(255, 0, 0) && pixel != Color.FromArgb(0, 255, 0))
                            {
                                return true;
                            }
                            // Only white, red or green get past the wall test, so each tested
                            // point sets both flags again; the last point tested decides them.
                            if (pixel == Color.FromArgb(255, 0, 0))
                            {
                                    Slo = true;
                            }
                            else
                            {
                                Slo = false;
                            }
                            if (pixel == Color.FromArgb(0, 255, 0))
                            {
                                    Acc = true;
                            }
                            else
                            {
                                Acc = false;
                            }
                        }
                    }
                    else
                    {
                        // Offset by the front strip's width to address the second strip.
                        if (x - tcx - tcons - bImages[CurImage1].Width >= 0 && y >= 0 && x - tcx - tcons - bImages[CurImage1].Width <= bImages[CurImage2].Width && y < bImages[CurImage2].Height)
                        {
                            Color pixel = bImages[CurImage2].GetPixel(x - tcx - tcons - bImages[CurImage1].Width, y);

                            //Abfragen ob eingefärbte Stelle berührt wurde.
                            if (pixel != Color.FromArgb(255, 255, 255) && pixel != Color.FromArgb(255, 0, 0) && pixel != Color.FromArgb(0, 255, 0))
                            {
                                return true;
                            }
                            if (pixel == Color.FromArgb(255, 0, 0))
                            {
                  Slo = true;
                            }
                            else
                            {
                                Slo = false;
                            }
                        if (pixel == Color.FromArgb(0, 255, 0))
                      {
                  Acc = true;
                            }
                            else
                            {
                                Acc = false;
                            }
                        }
                    }
                }

                // Mirror of the slot-1 branch with the slots swapped; iFront is not changed above,
                // so only one branch runs per call.
                if (iFront == 2)
                {
                    if (tcons + tcx + bImages[CurImage2].Width > x)
                    {
                        if (x - tcx - tcons >= 0 && y >= 0 && x - tcx - tcons <= bImages[CurImage2].Width && y < bImages[CurImage2].Height)
                        {
                            Color pixel = bImages[CurImage2].GetPixel(x - tcx - tcons, y);

                            //Abfragen ob eingefärbte Stelle berührt wurde.
                            if (pixel != Color.FromArgb(255, 255, 255) && pixel != Color.FromArgb(255, 0, 0) && pixel != Color.FromArgb(0, 255, 0))
                            {
                                return true;
                            }
                            if (pixel == Color.FromArgb(255, 0, 0))
                            {
                  Slo = true;
                            }
                            else
                            {
                                Slo = false;
                            }
                        if (pixel == Color.FromArgb(0, 255, 0))
                      {
                Acc = true;
                            }
                            else
                            {
                                Acc = false;
                            }
                        }
                    }
                    else
                    {
                        if (x - tcx - tcons - bImages[CurImage2].Width >= 0 && y >= 0 && x - tcx - tcons - bImages[CurImage2].Width <= bImages[CurImage1].Width && y < bImages[CurImage1].Height)
                        {
                            Color pixel = bImages[CurImage1].GetPixel(x - tcx - tcons - bImages[CurImage2].Width, y);

                            //Abfragen ob eingefärbte Stelle berührt wurde.
                            if (pixel != Color.FromArgb(255, 255, 255) && pixel != Color.FromArgb(255, 0, 0) && pixel != Color.FromArgb(0, 255, 0))
                            {
                                return true;
                            }
                            if (pixel == Color.FromArgb(255, 0, 0))
                            {
                                Slo = true;
                            }
                            else
                            {
                                Slo = false;
                            }
                        if (pixel == Color.FromArgb(0, 255, 0))
                      {
                  Acc = true;
                            }
                            else
                            {
                                Acc = false;
                            }
                        }
                    }
                }
            }
        }
        catch (Exception)
        {

        }
        // Reached for open cave, points outside the strips, and any exception caught above.
        return false;
    }

    /// <summary>
    /// Left empty so the form is not erased before each back-buffer copy.
    /// </summary>
    protected override void OnPaintBackground(PaintEventArgs paintg)
    {
    }

    private void UpdatePositions()
    {
        // Only cx moves here; the ball moves in OnPaint by elapsed time.
        cx -= Velocity;
    }

    private void tmrMove_Tick(object sender, EventArgs e)
    {
      UpdatePositions();
      // The repaint triggers all drawing, physics and collision work for this tick.
      this.Invalidate();
    }

    private void tmrSuspend_Tick(object sender, EventArgs e)
    {
        // tmrSuspend is enabled from the start and ticks every 10 seconds.
        SystemIdleTimerReset();
    }

    /// <summary>
    /// Steps by two because each slot alternates with the other. When current + 2 is missing the
    /// slot wraps: to 1 if current + 1 exists, else to 2. With five strips slot 2 goes 2, 4, 1 and
    /// slot 1 goes 1, 3, 5, 2, so they play 1 to 5 and loop. 999 maps to 2 and 998 to 1.
    /// </summary>
    private int NextImage(int current)
    {
        if (current == 999)
            return 2;
        if (current == 998)
            return 1;
   
        int Next = current + 2;
        if (bImages[Next] == null)
        {
            Next--;
            if (bImages[Next] != null)
                return 1;
            else
                return 2;
        }
        else
            return Next;
    }

    /// <summary>
    /// Buttons stay blank and disabled until loading ends; the backlight is held at full power
    /// until the form closes.
    /// </summary>
    public frmMain()
    {
        InitializeComponent();
        pictBack.Image = Images.imgNone;
        pictPause.Image = Images.imgNone;
        pictBack.Enabled = false;
        pictPause.Enabled = false;
        //Bildschirm nicht abschalten
        myPowerRequirement = SetPowerRequirement("BKL1:", CEDevicePowerState.D0, 1, IntPtr.Zero, 0);

        this.WindowState = FormWindowState.Maximized;
        this.Text = "Caver";
        this.Visible = true;
    }

    /// <summary>
    /// Must be called after sLevel is set, because every level path is built from it; the actual
    /// loading waits for tmrStart so the loading panel can show first.
    /// </summary>
    public void  MyMother(frmStart frm)
    {
        StartMother = frm;
        Functions.ResizeAll(this, StartMother.FRatioX, StartMother.FRatioY);
        FullArea = new Rectangle(0, 0, this.ClientSize.Width, this.ClientSize.Height - this.pictPause.Height);
        this.pnlLoading.Width = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
        this.pnlLoading.Height = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;

        myBall.Radius = StartMother.myRadius;
        // The ball starts at the left edge, halfway down; the first bounds check moves X to
        // Radius.
        myBall.Position = new frmMain.Vector2D(0, FullArea.Height / 2);
        myBall.Velocity = new frmMain.Vector2D(0, 0);

        if (Directory.Exists(StartupPath + "\\gfx\\" + this.sLevel + "\\Textures"))
        {
            Texture = "Textures\\";
        }

        if (System.IO.File.Exists(StartupPath + "\\gfx\\" + this.sLevel + "\\" + Texture + "000.png"))
        {
            // 000.png is loaded only when it exists, and only when the Textures folder exists.
            StartImage = Skin.Resize(StartupPath + "\\gfx\\" + this.sLevel + "\\" + Texture + "000.png", new Rectangle(0, 0, 0, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - pictPause.Height));
        }

        if (System.IO.File.Exists(StartupPath + "\\gfx\\" + this.sLevel + "\\ball.png"))
        {
            BallImage = ABitmap.Bmp(StartupPath + "\\gfx\\" + this.sLevel + "\\ball.png");
        }
        else
        {
            // Without ball.png in the level folder, the ball image embedded in the assembly is
            // used.
            BallImage =  ABitmap.Bmp(Assembly.GetExecutingAssembly().GetManifestResourceStream("Caver.ball.png"));
        }

        // Example: a scroll speed of 4 with RatioX 1.5 gives (int)(6 + 0.5) = 6 pixels per tick.
        Velocity = (int)((StartMother.myScrollingVelocity * StartMother.RatioX) + 0.5);

        pnlLoading.BringToFront();
        pnlLoading.Visible = true;
        string diff = "";
        // Only 2, 4, 6 and 8 have names; any other speed is shown as medium.
        switch (StartMother.myScrollingVelocity)
        {
            case 2:
                diff = "easy";
                break;
            case 4:
                diff = "medium";
                break;
            case 6:
                diff = "hard";
                break;
            case 8:
                diff = "expert";
                break;
            default:
                diff = "medium";
                break;
        }
        this.lblLoadingDiff.Text = "Difficulty: "+diff;
        this.lblLoadingLevel.Text = "Loading " + this.sLevel;
        tmrStart.Enabled = true;
    }

    private void frmMain_Closed(object sender, EventArgs e)
    {
        // Releases the backlight requirement taken in the constructor.
        ReleasePowerRequirement(myPowerRequirement);
        tmrSuspend.Enabled = false;
        // Starts at 1 because index 0 is never loaded.
        for (int i = 1; i < bImages.Length; i++)
        {
            if (bImages[i] != null)
            {
                bImages[i].Dispose();
            }
            if (aImages[i] != null)
            {
                aImages[i].Dispose();
            }
        }
        if (BallImage != null)
            BallImage.Dispose();
        if (StartImage != null)
            StartImage.Dispose();
        if (_fExitAppOnClose == true)
            Application.Exit();
    }

    /// <summary>
    /// Disabled at once so the high-score form opens only once.
    /// </summary>
    private void tmrHighscore_Tick(object sender, EventArgs e)
    {
        tmrHighscore.Enabled = false;
        frmHighscore HighScoreForm = new frmHighscore();
        HighScoreForm.sLevel = this.sLevel;
        HighScoreForm.iHighscore = HighScore;
        HighScoreForm.MyMother(this, StartMother);
        HighScoreForm.Activate();
        HighScoreForm.Visible = true;
    }

    private void tmrStart_Tick(object sender, EventArgs e)
    {
        // Disabled at once so the loading runs only once.
        tmrStart.Enabled = false;
        String tns;
        int imlmax = 0;
        int im;
        // Counts strips named with three digits from 001, for example 7 gives 007.png and 42 gives
        // 042.png, and stops at the first missing number.
        for (im = 1; im < 999; im++)
        {
            if (im > 99)
                tns = Convert.ToString(im) + ".png";
            else if (im > 9)
                tns = "0" + Convert.ToString(im) + ".png";
            else
                tns = "00" + Convert.ToString(im) + ".png";

            if (System.IO.File.Exists(StartupPath + "\\gfx\\" + sLevel + "\\" + tns))
            {
                imlmax = im;
            }
            else
            {
                break;
            }
        }
        this.prgPreload.Maximum = imlmax;
        this.prgPreload.Minimum = 0;
        // Four spare slots past the last strip, so NextImage can read current + 2 as null.
        bImages = new Bitmap[imlmax + 5];
        aImages = new Image[imlmax + 5];
        // Loads the counted strips; the collision strip comes from the level folder and the drawn
        // strip from textures when a file of the same name is there.
        for (im = 1; im < bImages.Length; im++)
        {
            if (im > 99)
                tns = Convert.ToString(im) + ".png";
            else if (im > 9)
                tns = "0" + Convert.ToString(im) + ".png";
            else
                tns = "00" + Convert.ToString(im) + ".png";

            if (System.IO.File.Exists(StartupPath + "\\gfx\\" + sLevel + "\\" + tns))
            {
                bImages[im] = Skin.Resize(StartupPath + "\\gfx\\" + sLevel + "\\" + tns, new Rectangle(0, 0, 0, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - pictPause.Height));
                if (System.IO.File.Exists(StartupPath + "\\gfx\\" + sLevel + "\\textures\\" + tns))
                {
                    aImages[im] = Skin.Resize(StartupPath + "\\gfx\\" + sLevel + "\\textures\\" + tns, new Rectangle(0, 0, 0, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - pictPause.Height));
                }
                else
                {
                    aImages[im] = Skin.Resize(StartupPath + "\\gfx\\" + sLevel + "\\" + tns, new Rectangle(0, 0, 0, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - pictPause.Height));
                }

                // The range check keeps Value inside the bar's limits.
                if (prgPreload.Maximum >= im && prgPreload.Minimum <= im)
                {
                    prgPreload.Value = im;
                }
                this.Invalidate();
            }
            else
                break;
        }
        // A level of a single strip shows it in both slots, so it follows itself like longer ones.
        if (bImages[2] == null)
        {
            bImages[2] = bImages[1];
            aImages[2] = aImages[1];
        }
        // Puts the level start 200 scaled pixels from the left edge, where the start image begins
        // at x = 0.
        cx = (int)(200 * StartMother.FRatioX + 0.5);
        cons = 0;
        iFront = 1;
        pnlLoading.Visible = false;
        pictBack.Enabled = true;
        pictBack.Image = Images.imgBack;
        pictPause.Enabled = true;
        pictPause.Image = Images.imgPause;
        // Reset so the first physics step does not include the loading time.
        myLastPaint = Environment.TickCount;
        tmrMove.Enabled = true;
    }

    private void pictBack_Click(object sender, EventArgs e)
    {
        // The start form is shown again instead of the application exiting.
        this._fExitAppOnClose = false;
        StartMother.Show();
        this.Close();
    }

    private void pictPause_Click(object sender, EventArgs e)
    {
        // The button's image holds its state: pause, resume or restart.
        if (pictPause.Image == Images.imgPause)
        {
            tmrMove.Enabled = false;
            pictPause.Image = Images.imgResume;
        }
        else if (pictPause.Image == Images.imgResume)
        {
            // On resume the time and velocity are reset so the ball does not jump by the time
            // spent paused.
            myLastPaint = Environment.TickCount;
            myBall.Velocity = new frmMain.Vector2D(0, 0);
            tmrMove.Enabled = true;
            pictPause.Image = Images.imgPause;
        }
        else if (pictPause.Image == Images.imgRestart)
        {
            // Hands control back to the start form, which restarts the game before this form
            // closes.
            this._fExitAppOnClose = false;
            StartMother.Show();
            StartMother.RestartGame();
            this.Close();
        }
    }

    }
}
