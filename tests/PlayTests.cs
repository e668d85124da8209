using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Caver.Tests
{
    public class PlayTests : Play
    {
        [Fact]
        public void SteeringIntoAWallEndsTheRun()
        {
            frmMain game = Crash(NewStart());

            Assert.True(Get<long>(game, "HighScore") > 0);
            Assert.False(Get<Timer>(game, "tmrMove").Enabled);
            Assert.True(Get<Timer>(game, "tmrHighscore").Enabled);
            Assert.Same(Images.imgNone, Get<PictureBox>(game, "pictPause").Image);
            int cx = Get<int>(game, "cx");
            Wait(300);
            Assert.Equal(cx, Get<int>(game, "cx"));
        }

        [Fact]
        public void WhiteIsOpenRedSlowsGreenSpeedsAndAnyOtherColourIsAWall()
        {
            frmMain game = StartGame(NewStart());
            Click(game, "pictPause");
            Bitmap strip = new Bitmap(240, 294);
            using (Graphics g = Graphics.FromImage(strip))
            {
                g.Clear(Color.White);
                g.FillRectangle(Brushes.Red, 60, 0, 60, 294);
                g.FillRectangle(Brushes.Lime, 120, 0, 60, 294);
                g.FillRectangle(Brushes.Blue, 180, 0, 60, 294);
            }
            Get<Bitmap[]>(game, "bImages")[Get<int>(game, "CurImage1")] = strip;
            Set(game, "cx", 0);

            Assert.False((bool)Call(game, "CheckCrash", 90, 100));
            Assert.True(Get<bool>(game, "Slo"));
            Assert.False((bool)Call(game, "CheckCrash", 150, 100));
            Assert.True(Get<bool>(game, "Acc"));
            Assert.False(Get<bool>(game, "Slo"));
            Assert.False((bool)Call(game, "CheckCrash", 30, 100));
            Assert.False(Get<bool>(game, "Acc"));
            Assert.True((bool)Call(game, "CheckCrash", 210, 100));
        }

        [Fact]
        public void TheStripsGoRound()
        {
            frmMain game = StartGame(NewStart());

            // Level 1 has three strips: slot 1 shows 1 then 3, slot 2 shows 2 then 1, then 3 and 2.
            Assert.Equal(3, Call(game, "NextImage", 1));
            Assert.Equal(1, Call(game, "NextImage", 2));
            Assert.Equal(2, Call(game, "NextImage", 3));
        }

        [Fact]
        public void ALevelOfOneStripShowsItAgainAfterItsEnd()
        {
            string level = Path.Combine(frmMain.StartupPath, "gfx", "One strip");
            Directory.CreateDirectory(level);
            File.Copy(Path.Combine(frmMain.StartupPath, "gfx", "Level 1", "001.png"), Path.Combine(level, "001.png"), true);
            try
            {
                frmStart start = NewStart();
                Get<ListBox>(start, "lstLevels").SelectedItem = "One strip";
                Tilt(0, 0);
                frmMain game = StartGame(start);

                // The strip's end is on screen from cx 0; the strip follows it at the right edge.
                Assert.True(Pump(() => Get<int>(game, "cx") < -8));
                Assert.Equal(0, Get<long>(game, "HighScore"));
                Assert.Equal(Color.Black.ToArgb(), Get<Bitmap>(game, "myBackBuffer").GetPixel(239, 0).ToArgb());
            }
            finally
            {
                Dispose();
                Directory.Delete(level, true);
            }
        }

        [Fact]
        public void PauseHoldsTheCaveAndResumeGoesOn()
        {
            frmMain game = StartGame(NewStart());

            Click(game, "pictPause");
            Assert.Same(Images.imgResume, Get<PictureBox>(game, "pictPause").Image);
            int cx = Get<int>(game, "cx");
            Wait(300);
            Assert.Equal(cx, Get<int>(game, "cx"));

            Click(game, "pictPause");
            Assert.Same(Images.imgPause, Get<PictureBox>(game, "pictPause").Image);
            Assert.True(Pump(() => Get<int>(game, "cx") < cx));
        }

        [Fact]
        public void BackShowsTheStartFormAndLeavesTheProgramRunning()
        {
            frmStart start = NewStart();
            frmMain game = StartGame(start);

            Click(game, "pictBack");

            Assert.True(game.IsDisposed);
            Assert.True(start.Visible);
            Assert.False(start.IsDisposed);
        }
    }
}
