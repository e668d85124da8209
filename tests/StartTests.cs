/*
 * Two xUnit tests drive the start form and the game form through helpers inherited from Play,
 * reading controls and fields by name. One checks that starting a level passes the level and
 * difficulty on and makes cx decrease; the other checks that a tilt taken at calibration leaves
 * the ball still.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Caver.Tests
{
    public class StartTests : Play
    {
        [Fact]
        public void StartOpensTheChosenLevelAndDifficultyAndScrolls()
        {
            frmStart start = NewStart();
            Assert.Equal("Level 1", Get<ListBox>(start, "lstLevels").SelectedItem);
            // Index 2 is expected to show as "hard" on the loading label.
            Get<ComboBox>(start, "cmbDifficulty").SelectedIndex = 2;

            frmMain game = StartGame(start);

            Assert.False(start.Visible);
            Assert.Equal("Level 1", game.sLevel);
            Assert.Equal("Loading Level 1", Get<Label>(game, "lblLoadingLevel").Text);
            Assert.Equal("Difficulty: hard", Get<Label>(game, "lblLoadingDiff").Text);
            Assert.NotNull(Get<Bitmap[]>(game, "bImages")[3]);
            int cx = Get<int>(game, "cx");
            // cx is read before pumping, so the test passes only once it falls below that value.
            Assert.True(Pump(() => Get<int>(game, "cx") < cx));
        }

        [Fact]
        public void CalibratedTiltCountsAsLevel()
        {
            frmStart start = NewStart();
            Tilt(0.6, -0.5);
            Click(start, "btnCalibrate");
            // The calibrated values must keep the signs of the simulated tilt.
            Assert.True(start.CalX > 0 && start.CalY < 0);

            frmMain game = StartGame(start);
            Assert.True(Pump(() => Get<double>(game, "myDPM") != 0));
            // The tilt is unchanged since calibration, so both velocity parts must stay exactly
            // zero after this half-second.
            Wait(500);

            object ball = Get<object>(game, "myBall");
            object velocity = ball.GetType().GetField("Velocity").GetValue(ball);
            Assert.Equal(0D, Get<double>(velocity, "X"));
            Assert.Equal(0D, Get<double>(velocity, "Y"));
        }
    }
}
