using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Caver
{
    public partial class frmStart : Form
    {
        // Divides the G-force, so that the ball stays controllable.
        public double myArbitraryFeelGoodConstant = 200;
        // Calibration offsets in m/s2, 0 until calibrated.
        public double CalX = 0;
        public double CalY = 0;
        public double CalZ = 0;
        // The screen's size over the 240x320 the forms are designed for.
        public double FRatioX;
        public double FRatioY;
        // How much wider a level strip is drawn: strips are as wide as the 240 pixel play area.
        public double RatioX;
        public int myRadius;
        public int myScrollingVelocity = 4;

        public frmStart()
        {
            InitializeComponent();
            FRatioX = Screen.PrimaryScreen.Bounds.Width / 240D;
            FRatioY = Screen.PrimaryScreen.Bounds.Height / 320D;
            RatioX = FRatioX;
            myRadius = (int)(6 * FRatioX + 0.5);
            Functions.ResizeAll(this, FRatioX, FRatioY);

            string[] levels = Directory.GetDirectories(frmMain.StartupPath + "\\gfx");
            Array.Sort(levels);
            foreach (string level in levels)
            {
                lstLevels.Items.Add(Path.GetFileName(level));
            }
            if (lstLevels.Items.Count > 0)
            {
                lstLevels.SelectedIndex = 0;
            }
            cmbDifficulty.SelectedIndex = 1;
        }

        /// <summary>
        /// Starts a game of the selected level and hides the start form until the game returns.
        /// </summary>
        public void RestartGame()
        {
            frmMain Game = new frmMain();
            // Where nothing maximizes the game (no window manager, as under Xvfb), it still
            // starts at the top left corner, as its designer places it.
            Game.Location = new Point(0, 0);
            Game.sLevel = (string)lstLevels.SelectedItem;
            Game.MyMother(this);
            this.Hide();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            RestartGame();
        }

        /// <summary>
        /// The way the device is held now counts as level.
        /// </summary>
        private void btnCalibrate_Click(object sender, EventArgs e)
        {
            Sensors.GVector gVector = Sensors.GSensorFactory.CreateGSensor().GetGVector();
            CalX = gVector.X;
            CalY = gVector.Y;
            CalZ = gVector.Z;
        }

        /// <summary>
        /// Easy, medium, hard and expert scroll 2, 4, 6 and 8 pixels a tick.
        /// </summary>
        private void cmbDifficulty_SelectedIndexChanged(object sender, EventArgs e)
        {
            myScrollingVelocity = (cmbDifficulty.SelectedIndex + 1) * 2;
        }
    }
}
