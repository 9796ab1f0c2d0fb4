using System;
using System.Drawing;
using System.Windows.Forms;

namespace CDCE949Project
{
    /// <summary>
    /// The small "calculating" window that WizardForm.ShowWizardGenerating shows modally on its own
    /// thread while the wizard searches; the wizard aborts that thread when the search is done.
    /// calculatingTimer moves the dots while it is enabled.
    /// </summary>
    public class WizardCalculatingForm : Form
    {
        public Timer calculatingTimer = new Timer();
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

        private void calculatingTimer_Tick(object sender, EventArgs e)
        {
            counter = (counter + 1) % 4;
            calculatingLabel.Text = "Calculating" + new string('.', counter);
        }
    }
}
