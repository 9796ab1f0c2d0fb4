using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace CDCE949Project
{
    /// <summary>
    /// The small "calculating" window that WizardForm.ShowWizardGenerating shows on its own thread
    /// while the wizard searches; the wizard aborts that thread when the search is done.
    /// calculatingTimer moves the dots while it is enabled.
    /// </summary>
    public class WizardCalculatingForm : Form
    {
        public System.Windows.Forms.Timer calculatingTimer = new System.Windows.Forms.Timer();
        private Label calculatingLabel = new Label();
        private int counter = 0;

        public WizardCalculatingForm()
        {
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(220, 60);
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Text = "Wizard";
            calculatingLabel.Dock = DockStyle.Fill;
            calculatingLabel.TextAlign = ContentAlignment.MiddleCenter;
            calculatingLabel.Text = "Calculating";
            this.Controls.Add(calculatingLabel);
            calculatingTimer.Interval = 300;
            calculatingTimer.Tick += new EventHandler(calculatingTimer_Tick);
        }

        /// <summary>
        /// Shows the window without a modal loop and keeps it going until the thread is aborted,
        /// then closes it. Under Mono an aborted modal loop leaves the windows it disabled
        /// disabled, and an abort inside window code reaches Program's exception handler, so the
        /// window is only built and served in finally blocks, where an abort waits, and the abort
        /// lands in the sleep between them.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            try
            {
                try { } finally { Show(); }
                while (true)
                    try { Thread.Sleep(50); } finally { Application.DoEvents(); }
            }
            catch (ThreadAbortException)
            {
                Thread.ResetAbort();
            }
            Close();
            return DialogResult.None;
        }

        private void calculatingTimer_Tick(object sender, EventArgs e)
        {
            counter = (counter + 1) % 4;
            calculatingLabel.Text = "Calculating" + new string('.', counter);
        }
    }
}
