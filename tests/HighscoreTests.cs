using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Caver.Tests
{
    public class HighscoreTests : Play
    {
        private static frmHighscore Highscore(frmStart start)
        {
            File.Delete(BestFile);
            Crash(start);
            Assert.True(Pump(() => Application.OpenForms.OfType<frmHighscore>().Any()));
            return Open<frmHighscore>();
        }

        [Fact]
        public void ACrashShowsTheLevelAndScoreAsTheFirstBest()
        {
            frmStart start = NewStart();
            frmHighscore form = Highscore(start);
            long score = Get<long>(Open<frmMain>(), "HighScore");

            Assert.Equal("Level 1", form.sLevel);
            Assert.Equal(score, form.iHighscore);
            Assert.Equal("Score: " + score, Get<Label>(form, "lblScore").Text);
            Assert.True(Get<Label>(form, "lblNewBest").Visible);
            Assert.Equal(score.ToString(), File.ReadAllText(BestFile));
        }

        [Fact]
        public void OnlyAScoreAboveTheBestReplacesIt()
        {
            frmStart start = NewStart();
            File.WriteAllText(BestFile, "100");

            frmHighscore better = new frmHighscore { sLevel = "Level 1", iHighscore = 150 };
            better.MyMother(null, start);
            better.Show();
            Assert.Equal("150", File.ReadAllText(BestFile));
            Assert.True(Get<Label>(better, "lblNewBest").Visible);

            frmHighscore worse = new frmHighscore { sLevel = "Level 1", iHighscore = 120 };
            worse.MyMother(null, start);
            worse.Show();
            Assert.Equal("150", File.ReadAllText(BestFile));
            Assert.Equal("Best: 150", Get<Label>(worse, "lblBest").Text);
            Assert.False(Get<Label>(worse, "lblNewBest").Visible);
            File.Delete(BestFile);
        }

        [Fact]
        public void AgainStartsANewRunOfTheSameLevelAndDifficulty()
        {
            frmStart start = NewStart();
            frmHighscore form = Highscore(start);
            frmMain game = Open<frmMain>();

            Click(form, "btnAgain");

            frmMain again = Open<frmMain>();
            Assert.NotSame(game, again);
            Assert.True(game.IsDisposed && form.IsDisposed);
            Assert.Equal("Level 1", again.sLevel);
            Assert.Equal("Difficulty: expert", Get<Label>(again, "lblLoadingDiff").Text);
            Assert.True(Pump(() => Get<Timer>(again, "tmrMove").Enabled));
            Assert.False(start.Visible);
        }

        [Fact]
        public void MenuShowsTheStartFormAndLeavesTheProgramRunning()
        {
            frmStart start = NewStart();
            frmHighscore form = Highscore(start);
            frmMain game = Open<frmMain>();

            Click(form, "btnMenu");

            Assert.True(game.IsDisposed && form.IsDisposed);
            Assert.True(start.Visible);
            Assert.False(start.IsDisposed);
        }
    }
}
