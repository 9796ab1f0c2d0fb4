using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace CDCE949Project.Classes
{
    /// <summary>
    /// The start-up splash: Program shows it with ShowDialog on its own thread. Nothing else closes
    /// it, so it closes itself after a short while.
    /// </summary>
    public class SplashScreen : Form
    {
        private System.Windows.Forms.Timer closeTimer = new System.Windows.Forms.Timer();

        /// <summary>
        /// Under Mono, GDI+ crashes when two threads build or draw windows at the same time, so the
        /// splash is built only once the main thread has built its windows and gone idle.
        /// </summary>
        static SplashScreen()
        {
            ManualResetEvent mainThreadIdle = new ManualResetEvent(false);
            EventHandler idle = delegate { mainThreadIdle.Set(); };
            Application.Idle += idle;
            mainThreadIdle.WaitOne(60000);
            Application.Idle -= idle;
        }

        public SplashScreen()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(360, 120);
            this.BackgroundImage = global::CDCE949Project.Properties.Resources.logo;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ShowInTaskbar = false;
            closeTimer.Interval = 2000;
            closeTimer.Tick += delegate { closeTimer.Stop(); this.Close(); };
            closeTimer.Start();
        }
    }
}
