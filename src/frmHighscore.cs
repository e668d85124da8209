using System;
using System.IO;
using System.Windows.Forms;

namespace Caver
{
    public partial class frmHighscore : Form
    {
        public string sLevel;
        public long iHighscore;
        private frmMain GameMother;
        private frmStart StartMother;

        public frmHighscore()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Needs sLevel and iHighscore set beforehand. Shows the run's score against the level's
        /// best, kept in highscore.txt in the level's folder, and stores a better score as the new
        /// best.
        /// </summary>
        public void MyMother(frmMain game, frmStart start)
        {
            GameMother = game;
            StartMother = start;
            Functions.ResizeAll(this, StartMother.FRatioX, StartMother.FRatioY);

            string sFile = frmMain.StartupPath + "\\gfx\\" + sLevel + "\\highscore.txt";
            long iBest = 0;
            if (File.Exists(sFile))
            {
                iBest = Convert.ToInt64(File.ReadAllText(sFile).Trim());
            }
            if (iHighscore > iBest)
            {
                iBest = iHighscore;
                File.WriteAllText(sFile, Convert.ToString(iBest));
                lblNewBest.Visible = true;
            }
            lblLevel.Text = sLevel;
            lblScore.Text = "Score: " + iHighscore;
            lblBest.Text = "Best: " + iBest;
        }

        /// <summary>
        /// Leaves the game without ending the program, as its Back does, and starts a new run
        /// first when asked.
        /// </summary>
        private void LeaveGame(bool again)
        {
            GameMother._fExitAppOnClose = false;
            StartMother.Show();
            if (again)
            {
                StartMother.RestartGame();
            }
            GameMother.Close();
            this.Close();
        }

        private void btnMenu_Click(object sender, EventArgs e)
        {
            LeaveGame(false);
        }

        private void btnAgain_Click(object sender, EventArgs e)
        {
            LeaveGame(true);
        }
    }
}
