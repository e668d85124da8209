using System.Drawing;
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
