namespace Caver
{
    partial class frmHighscore
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblGameOver = new System.Windows.Forms.Label();
            this.lblLevel = new System.Windows.Forms.Label();
            this.lblScore = new System.Windows.Forms.Label();
            this.lblBest = new System.Windows.Forms.Label();
            this.lblNewBest = new System.Windows.Forms.Label();
            this.btnMenu = new System.Windows.Forms.Button();
            this.btnAgain = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblGameOver
            // 
            this.lblGameOver.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.lblGameOver.ForeColor = System.Drawing.Color.Red;
            this.lblGameOver.Location = new System.Drawing.Point(15, 20);
            this.lblGameOver.Name = "lblGameOver";
            this.lblGameOver.Size = new System.Drawing.Size(210, 30);
            this.lblGameOver.Text = "Game Over";
            this.lblGameOver.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLevel
            // 
            this.lblLevel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblLevel.Location = new System.Drawing.Point(15, 70);
            this.lblLevel.Name = "lblLevel";
            this.lblLevel.Size = new System.Drawing.Size(210, 23);
            this.lblLevel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblScore
            // 
            this.lblScore.Location = new System.Drawing.Point(15, 110);
            this.lblScore.Name = "lblScore";
            this.lblScore.Size = new System.Drawing.Size(210, 20);
            this.lblScore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBest
            // 
            this.lblBest.Location = new System.Drawing.Point(15, 135);
            this.lblBest.Name = "lblBest";
            this.lblBest.Size = new System.Drawing.Size(210, 20);
            this.lblBest.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNewBest
            // 
            this.lblNewBest.ForeColor = System.Drawing.Color.Lime;
            this.lblNewBest.Location = new System.Drawing.Point(15, 165);
            this.lblNewBest.Name = "lblNewBest";
            this.lblNewBest.Size = new System.Drawing.Size(210, 20);
            this.lblNewBest.Text = "New best score!";
            this.lblNewBest.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNewBest.Visible = false;
            // 
            // btnMenu
            // 
            this.btnMenu.Location = new System.Drawing.Point(15, 270);
            this.btnMenu.Name = "btnMenu";
            this.btnMenu.Size = new System.Drawing.Size(100, 30);
            this.btnMenu.Text = "Menu";
            this.btnMenu.Click += new System.EventHandler(this.btnMenu_Click);
            // 
            // btnAgain
            // 
            this.btnAgain.Location = new System.Drawing.Point(125, 270);
            this.btnAgain.Name = "btnAgain";
            this.btnAgain.Size = new System.Drawing.Size(100, 30);
            this.btnAgain.Text = "Again";
            this.btnAgain.Click += new System.EventHandler(this.btnAgain_Click);
            // 
            // frmHighscore
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.Controls.Add(this.btnAgain);
            this.Controls.Add(this.btnMenu);
            this.Controls.Add(this.lblNewBest);
            this.Controls.Add(this.lblBest);
            this.Controls.Add(this.lblScore);
            this.Controls.Add(this.lblLevel);
            this.Controls.Add(this.lblGameOver);
            this.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.Location = new System.Drawing.Point(0, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Name = "frmHighscore";
            this.Text = "Caver";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblGameOver;
        private System.Windows.Forms.Label lblLevel;
        private System.Windows.Forms.Label lblScore;
        private System.Windows.Forms.Label lblBest;
        private System.Windows.Forms.Label lblNewBest;
        private System.Windows.Forms.Button btnMenu;
        private System.Windows.Forms.Button btnAgain;
    }
}
