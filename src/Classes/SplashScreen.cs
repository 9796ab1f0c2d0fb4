using System;
using System.Drawing;
using System.Windows.Forms;

namespace CDCE949Project.Classes
{
    /// <summary>
    /// The start-up splash: Program shows it with ShowDialog on its own thread while the main forms
    /// are built. Nothing else closes it, so it closes itself after a short while.
    /// </summary>
    public class SplashScreen : Form
    {
        private Timer closeTimer = new Timer();

        public SplashScreen()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Size = new Size(360, 120);
            this.BackColor = Color.White;
            this.ShowInTaskbar = false;
            Label titleLabel = new Label();
            titleLabel.Text = "CDCE9xx Clock Synthesizer Setup\n\nLoading...";
            titleLabel.Dock = DockStyle.Fill;
            titleLabel.TextAlign = ContentAlignment.MiddleCenter;
            titleLabel.Font = new Font(FontFamily.GenericSansSerif, 11);
            this.Controls.Add(titleLabel);
            closeTimer.Interval = 2000;
            closeTimer.Tick += delegate { closeTimer.Stop(); this.Close(); };
            closeTimer.Start();
        }
    }
}
