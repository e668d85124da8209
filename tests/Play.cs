using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Caver.Tests
{
    /// <summary>
    /// Plays Caver as a user does: through the start form, the pointer as the tilt, and clicks.
    /// Each test class closes what it opened.
    /// </summary>
    public abstract class Play : IDisposable
    {
        protected static readonly string BestFile = Path.Combine(frmMain.StartupPath, "gfx", "Level 1", "highscore.txt");

        // Windows Forms timers tick only while messages are pumped.
        protected static bool Pump(Func<bool> until, int milliseconds = 15000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                    return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
            return true;
        }

        protected static void Wait(int milliseconds)
        {
            Pump(() => false, milliseconds);
        }

        protected static T Get<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        protected static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
        }

        protected static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        protected static void Click(object form, string control)
        {
            Call(Get<Control>(form, control), "OnClick", EventArgs.Empty);
        }

        protected static void Tilt(double x, double y)
        {
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            Cursor.Position = new Point((int)(screen.Width * (1 + x) / 2), (int)(screen.Height * (1 + y) / 2));
        }

        protected static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Single();
        }

        protected static frmStart NewStart()
        {
            frmStart start = new frmStart();
            start.Show();
            return start;
        }

        /// <summary>
        /// Start pressed: the game, once its level is loaded and the cave scrolls.
        /// </summary>
        protected static frmMain StartGame(frmStart start)
        {
            Click(start, "btnStart");
            frmMain game = Open<frmMain>();
            Assert.True(Pump(() => Get<Timer>(game, "tmrMove").Enabled));
            return game;
        }

        /// <summary>
        /// A run of an expert game, held level until the ball is past the start line, then steered
        /// down into the cave's wall.
        /// </summary>
        protected static frmMain Crash(frmStart start)
        {
            Get<ComboBox>(start, "cmbDifficulty").SelectedIndex = 3;
            Tilt(0, 0);
            frmMain game = StartGame(start);
            Assert.True(Pump(() => Get<int>(game, "cx") < 0));
            Tilt(0, 1);
            Assert.True(Pump(() => Get<long>(game, "HighScore") != 0));
            return game;
        }

        public void Dispose()
        {
            foreach (frmMain game in Application.OpenForms.OfType<frmMain>().ToList())
            {
                Get<Timer>(game, "tmrHighscore").Enabled = false;
                game._fExitAppOnClose = false;
                game.Close();
            }
            foreach (Form form in Application.OpenForms.OfType<Form>().ToList())
            {
                form.Close();
            }
            Tilt(0, 0);
        }
    }
}
