using System;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace CDCE949Project
{
    /// <summary>
    /// Tools > Pulling Range Plot: the ppm error of each output Y1..Y9 against the reference taken
    /// with "Reset PPM Reference", as the main window shows it in pPM1TextBox..pPM9TextBox. It is
    /// drawn again from the current setup each time the window opens.
    /// </summary>
    public class PullingRangePlotForm : Form
    {
        private ZedGraphControl zedGraphControl;

        public PullingRangePlotForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.zedGraphControl = new ZedGraph.ZedGraphControl();
            this.SuspendLayout();
            // 
            // zedGraphControl
            // 
            this.zedGraphControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zedGraphControl.Name = "zedGraphControl";
            this.zedGraphControl.TabIndex = 0;
            // 
            // PullingRangePlotForm
            // 
            this.ClientSize = new System.Drawing.Size(640, 420);
            this.Controls.Add(this.zedGraphControl);
            this.Name = "PullingRangePlotForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pulling Range Plot";
            this.ResumeLayout(false);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            if (this.Visible) DrawPlot();
            base.OnVisibleChanged(e);
        }

        private void DrawPlot()
        {
            TextBox[] pPMTextBox = new TextBox[] { Program.mainForm.pPM1TextBox, Program.mainForm.pPM2TextBox, Program.mainForm.pPM3TextBox,
                Program.mainForm.pPM4TextBox, Program.mainForm.pPM5TextBox, Program.mainForm.pPM6TextBox,
                Program.mainForm.pPM7TextBox, Program.mainForm.pPM8TextBox, Program.mainForm.pPM9TextBox };
            string[] outputs = new string[9];
            PointPairList ppm = new PointPairList();
            for (int i = 0; i < 9; i++)
            {
                outputs[i] = "Y" + (i + 1);
                // The boxes read "<ppm> ppm."; "No ppm." (no reference) is drawn as a gap.
                double value;
                if (!double.TryParse(pPMTextBox[i].Text.Replace(" ppm.", ""), out value)) value = PointPair.Missing;
                ppm.Add(i + 1, value);
            }

            GraphPane pane = zedGraphControl.GraphPane;
            pane.CurveList.Clear();
            pane.Title.Text = "Pulling Range - " + Program.mainForm.SignalSourceComboBox.Text + ", Crystal Load " + Program.mainForm.crystalLoadComboBox.Text;
            pane.XAxis.Title.Text = "Output";
            pane.YAxis.Title.Text = "ppm";
            pane.XAxis.Type = AxisType.Text;
            pane.XAxis.Scale.TextLabels = outputs;
            pane.AddBar("ppm from the reference", ppm, Color.RoyalBlue);
            zedGraphControl.AxisChange();
            zedGraphControl.Invalidate();
        }
    }
}
