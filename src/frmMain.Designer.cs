namespace Caver
{
    partial class frmMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.tmrMove = new System.Windows.Forms.Timer();
            this.tmrSuspend = new System.Windows.Forms.Timer();
            this.tmrHighscore = new System.Windows.Forms.Timer();
            this.pnlLoading = new System.Windows.Forms.Panel();
            this.lblLoadingDiff = new System.Windows.Forms.Label();
            this.lblLoadingLevel = new System.Windows.Forms.Label();
            this.prgPreload = new System.Windows.Forms.ProgressBar();
            this.tmrStart = new System.Windows.Forms.Timer();
            this.pictBack = new System.Windows.Forms.PictureBox();
            this.pictPause = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlLoading.SuspendLayout();
            this.SuspendLayout();
            // 
            // tmrMove
            // 
            this.tmrMove.Interval = 50;
            this.tmrMove.Tick += new System.EventHandler(this.tmrMove_Tick);
            // 
            // tmrSuspend
            // 
            this.tmrSuspend.Enabled = true;
            this.tmrSuspend.Interval = 10000;
            this.tmrSuspend.Tick += new System.EventHandler(this.tmrSuspend_Tick);
            // 
            // tmrHighscore
            // 
            this.tmrHighscore.Interval = 1000;
            this.tmrHighscore.Tick += new System.EventHandler(this.tmrHighscore_Tick);
            // 
            // pnlLoading
            // 
            this.pnlLoading.Controls.Add(this.pictureBox1);
            this.pnlLoading.Controls.Add(this.label1);
            this.pnlLoading.Controls.Add(this.lblLoadingDiff);
            this.pnlLoading.Controls.Add(this.lblLoadingLevel);
            this.pnlLoading.Controls.Add(this.prgPreload);
            this.pnlLoading.Location = new System.Drawing.Point(0, 0);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new System.Drawing.Size(239, 320);
            // 
            // lblLoadingDiff
            // 
            this.lblLoadingDiff.Location = new System.Drawing.Point(29, 72);
            this.lblLoadingDiff.Name = "lblLoadingDiff";
            this.lblLoadingDiff.Size = new System.Drawing.Size(168, 20);
            this.lblLoadingDiff.Text = "Difficulty: Medium";
            // 
            // lblLoadingLevel
            // 
            this.lblLoadingLevel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblLoadingLevel.Location = new System.Drawing.Point(15, 49);
            this.lblLoadingLevel.Name = "lblLoadingLevel";
            this.lblLoadingLevel.Size = new System.Drawing.Size(222, 23);
            this.lblLoadingLevel.Text = "Loading Level 1";
            // 
            // prgPreload
            // 
            this.prgPreload.Location = new System.Drawing.Point(0, 309);
            this.prgPreload.Name = "prgPreload";
            this.prgPreload.Size = new System.Drawing.Size(240, 11);
            // 
            // tmrStart
            // 
            this.tmrStart.Tick += new System.EventHandler(this.tmrStart_Tick);
            // 
            // pictBack
            // 
            this.pictBack.Location = new System.Drawing.Point(0, 294);
            this.pictBack.Name = "pictBack";
            this.pictBack.Size = new System.Drawing.Size(120, 26);
            this.pictBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictBack.Click += new System.EventHandler(this.pictBack_Click);
            // 
            // pictPause
            // 
            this.pictPause.Location = new System.Drawing.Point(120, 294);
            this.pictPause.Name = "pictPause";
            this.pictPause.Size = new System.Drawing.Size(120, 26);
            this.pictPause.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictPause.Click += new System.EventHandler(this.pictPause_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 224);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(227, 82);
            this.label1.Text = "If you like Caver please support its development with a donation:\r\n\r\nwww.donations.example";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(67, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(105, 30);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // frmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.Controls.Add(this.pnlLoading);
            this.Controls.Add(this.pictPause);
            this.Controls.Add(this.pictBack);
            this.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmMain";
            this.Text = "Caver";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closed += new System.EventHandler(this.frmMain_Closed);
            this.pnlLoading.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Timer tmrMove;
        private System.Windows.Forms.Timer tmrSuspend;
        private System.Windows.Forms.Timer tmrHighscore;
        private System.Windows.Forms.Panel pnlLoading;
        private System.Windows.Forms.ProgressBar prgPreload;
        private System.Windows.Forms.Timer tmrStart;
        private System.Windows.Forms.Label lblLoadingDiff;
        private System.Windows.Forms.Label lblLoadingLevel;
        private System.Windows.Forms.PictureBox pictBack;
        private System.Windows.Forms.PictureBox pictPause;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
