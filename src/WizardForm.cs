/*
 * Collects an input frequency, a setup name and up to 16 output frequencies with optional
 * spread-spectrum settings, then hands them to the frequency-plan calculation and shows the
 * result. The constructor builds twenty output group boxes in code, lays them out in two columns,
 * shows the first one and opens the form modally. The input-frequency, output and count handlers
 * keep entered values in range and switch the Generate and Skip buttons on and off. Generate
 * copies the visible outputs into the static fOut, fin, sscPer and sscOff arrays and runs
 * generateMultipleOutputs while a calculating window animates on a second thread. It then fills
 * and shows the shared setup selection form, including a list of outputs that could not be
 * produced. Skip hides the wizard and moves to device selection on the main form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
namespace CDCE949Project
{
    /// <summary>
    /// Wizard to enter the input frequency and the output frequencies of a setup
    /// </summary>
    public partial class WizardForm : Form
    {
        /* Windows Dimension Variables */
        public int generatingCounter = 0;
        /// <summary>
        /// Number of output group boxes built. The count handler clamps to 16, so boxes beyond that
        /// stay hidden.
        /// </summary>
        private const int MAXOUTPUTS = 20;
        /// <summary>
        /// Created on the splash thread in ShowWizardGenerating and replaced on every Generate run.
        /// </summary>
        public static WizardCalculatingForm calculatingForm;
        /// <summary>
        /// Set at the start of generateButton_Click and cleared at its end, including when the
        /// outputs are rejected.
        /// </summary>
        public bool generateButtonFlag = false;
        public string setupNameText = "";
        public static int pLLNumber_aux;
        /// <summary>
        /// Parallel arrays of per-output controls. Index i in each array belongs to output Y(i+1),
        /// and the handlers recover i from the sender's Name to reach the matching controls.
        /// </summary>
        private TextBox[] outputTextBox = new TextBox[MAXOUTPUTS];
        private Label[] outputFreqLabel = new Label[MAXOUTPUTS];
        private Label[] outputSSCLabel = new Label[MAXOUTPUTS];
        private ComboBox[] outputDcComboBox = new ComboBox[MAXOUTPUTS];
        private ComboBox[] outputSscComboBox = new ComboBox[MAXOUTPUTS];
        private GroupBox[] outputGroupBox = new GroupBox[MAXOUTPUTS];
        public static SetupSelectionForm setupSelectionForm = new SetupSelectionForm();
        public static double[,,] total_pdiv;
        public static int[,,] total_yx;
        public static int[,,] total_muxYx;
        public static double[,,,] total_muxPLL;
        public static object[][] deviceList;
        public static string[][] deviceTags;
        public double[,,] total_Generated = new double[5000, 50, 9];
        /// <summary>
        /// These start with a zero-length second dimension, so a column count of zero means nothing
        /// has been stored.
        /// </summary>
        public double[,] total_fOut = new double[5000, 0];
        public int[,] total_sscPer = new int[5000, 0];
        public int[,] total_sscOff = new int[5000, 0];
        /// <summary>
        /// generateButton_Click reads this as three rows (frequency, SSC option index, down/center
        /// index), with one column per output that could not be generated.
        /// </summary>
        public double[,] total_noGenerated = new double[3, 0];
        public double[] foutNotUsedY1 = new double[0];
        public double[] foutNotGeneratableY1 = new double[0];
        public double[] foutUsedY1 = new double[0];
        /// <summary>
        /// 0 means the last range check passed; 1 means the value was out of range and was
        /// replaced.
        /// </summary>
        public int flagValidationFin = 0;
        public int flagValidationOutput = 0;
        public bool dontDoAnythingFlag = true;

        /* Project Setup Variables */
        private static double[] fOut;
        public static double fin;
        private static int[] sscPer;
        private static int[] sscOff;
        public static double[] fvco;
        public static double[,] pdiv;
        private static uint[,] pDiv;
        private static double[,] errorPPM;
        private static int[,] yxPerPLL;
        private static int[,] fvcoPerPLL;
        public static int[,] muxYx;
        public static double[,] muxPLL;
        private static double[, ,] divPComb;
        private static int[] divPCombskipIndex;
        private static int[] outputIndexToPLLBypass;
        private static int[] divPCombRowSel;
        private static int[] divPCombDiffNo;
        private static int[] noOutputsPerComb;
        public static int[] yx;
        /// <summary>
        /// Last accepted input frequency text. It is restored when the box is left empty or an
        /// out-of-range value is entered.
        /// </summary>
        public string lastFin;
        private static int validSetup;

        /* Form Controls */
        private Label finLabel;
        private TextBox finTextBox;
        private NumericUpDown noOutputsNumericUpDown;
        private Label noOutputsLabel;
        private Button generateButton;
        private Button skipButton;
        private Label calculatingLabel;
        private CheckBox sSCCheckBox;
        private TextBox setupNameTextBox;
        private Label setupNameLabel;
        private Button programmingButton;
        private IContainer components = null;

        /// <summary>
        /// Builds the designer controls and the twenty output groups, then shows the form modally.
        /// A failure in either build step is reported in a message box and construction continues.
        /// </summary>
        public WizardForm()
        {
            /* Component initialization */
            try
            {
                InitializeComponent();
                // Handlers for one event run in subscription order. finValidation therefore sets
                // flagValidationFin before finTextBox_Leave and finTextBox_KeyPress decide whether
                // to store the text as lastFin.
                finTextBox.Leave += new EventHandler(this.finValidation);
                finTextBox.KeyPress += new KeyPressEventHandler(this.finValidation);
                finTextBox.Leave += new EventHandler(this.finTextBox_Leave);
                finTextBox.KeyPress += new KeyPressEventHandler(this.finTextBox_KeyPress);
                lastFin = "27.0";
            }
            catch
            {
                MessageBox.Show("ClockPro GUI - Wizard Constructor - InitializeComponent() - FAILED");
            }
            //Loop initialization.
            try
            {
                for (int i = 0; i < MAXOUTPUTS; i++)
                {
                    /* Form components instanciation */
                    outputTextBox[i]= new TextBox();
                    // Positions are relative to the output's group box, which all five controls
                    // are added to below.
                    outputTextBox[i].Location = new Point(10, 31);
                    outputTextBox[i].Name = "Output" + i + "TextBox";
                    outputTextBox[i].Size = new Size(55, 20);
                    outputTextBox[i].TabIndex = 1;
                    outputTextBox[i].Text = "0.00";
                    // Every output box shares these handlers; they find their index from the Name
                    // set just above.
                    outputTextBox[i].TextChanged += new EventHandler(outputTextBox_TextChanged);
                    outputTextBox[i].Leave += new EventHandler(this.outputTextBox_Leave);
                    outputTextBox[i].KeyPress += new KeyPressEventHandler(this.outputTextBox_KeyPress);

                    outputFreqLabel[i]=new Label();
                    outputFreqLabel[i].Location = new Point(7, 15);
                    outputFreqLabel[i].AutoSize = true;
                    outputFreqLabel[i].Name = "outputFreq" + i + "Label";
                    outputFreqLabel[i].Size = new Size(49, 13);
                    outputFreqLabel[i].TabIndex = 0;
                    outputFreqLabel[i].Text = "Freq. [MHz]";
                   
                    outputSSCLabel[i]=new Label();
                    outputSSCLabel[i].Location = new Point(85, 15);
                    outputSSCLabel[i].AutoSize = true;
                    outputSSCLabel[i].Name = "outputSSC" + i + "Label";
                    outputSSCLabel[i].Size = new Size(88, 17);
                    outputSSCLabel[i].TabIndex = 0;
                    outputSSCLabel[i].Text = "SSC Options:";
                    outputSSCLabel[i].Enabled = false;
                   
                    outputDcComboBox[i]=new ComboBox();
                    outputDcComboBox[i].DropDownStyle = ComboBoxStyle.DropDownList;
                    outputDcComboBox[i].FormattingEnabled = true;
                    outputDcComboBox[i].Items.AddRange(new object[] { "Down", "Center" });
                    outputDcComboBox[i].Location = new Point(88, 31);
                    outputDcComboBox[i].Name = "Output" + i + "dcComboBox";
                    outputDcComboBox[i].Size = new Size(71, 21);
                    outputDcComboBox[i].TabIndex = 3;
                    // Down/center starts as Down and disabled; it is only enabled when that
                    // output's SSC choice is not Off.
                    outputDcComboBox[i].SelectedIndex = 0;
                    outputDcComboBox[i].Enabled = false;
                   
                    outputSscComboBox[i] = new ComboBox();
                    outputSscComboBox[i].DropDownStyle = ComboBoxStyle.DropDownList;
                    outputSscComboBox[i].FormattingEnabled = true;
                    outputSscComboBox[i].Items.AddRange(new object[] {
                        "SSC: Off",
                        "SSC: 0.25%",
                        "SSC: 0.50%",
                        "SSC: 0.75%",
                        "SSC: 1.00%",
                        "SSC: 1.25%",
                        "SSC: 1.50%",
                        "SSC: 2.00%"});
                    outputSscComboBox[i].Location = new Point(165, 31);
                    outputSscComboBox[i].Name = "Output" + i + "sscComboBox";
                    outputSscComboBox[i].Size = new Size(84, 21);
                    outputSscComboBox[i].TabIndex = 3;
                    outputSscComboBox[i].SelectedIndex = 0;
                    outputSscComboBox[i].Enabled = false;
                    // Keeps the down/center box in step with the SSC choice for this output.
                    outputSscComboBox[i].SelectedIndexChanged += new EventHandler(this.outputSscComboBox_SelectedIndexChanged);
                    
                    outputGroupBox[i] = new GroupBox();
                    outputGroupBox[i].Controls.Add(outputTextBox[i]);
                    outputGroupBox[i].Controls.Add(outputSscComboBox[i]);
                    outputGroupBox[i].Controls.Add(outputDcComboBox[i]);
                    outputGroupBox[i].Controls.Add(outputFreqLabel[i]);
                    outputGroupBox[i].Controls.Add(outputSSCLabel[i]);
                    // Two columns 270 px apart and rows 65 px apart. For example, i = 3 gives
                    // column 1, row 1, at (282, 139).
                    outputGroupBox[i].Location = new Point(12+(i%2)*270, 74+(i/2)*65);
                    outputGroupBox[i].Name = "Output"+i+"GroupBox";
                    outputGroupBox[i].Size = new Size(256, 57);
                    outputGroupBox[i].TabIndex = 4;
                    outputGroupBox[i].TabStop = false;
                    outputGroupBox[i].Text = "Y"+(i+1);
                    Controls.Add(outputGroupBox[i]);
                    outputGroupBox[i].ResumeLayout(false);
                    outputGroupBox[i].PerformLayout();
                    
                    // Client height grows by 65 for each pair of visible outputs, since (n+1)/2
                    // rounds up. One output gives 100 + 65 = 165.
                    ClientSize = new Size(560, 100 + ((((int)noOutputsNumericUpDown.Value+1)/2)* 65));
                }
            }
            catch { MessageBox.Show("ClockPro GUI - Wizard Constructor - InitializeLoopComponent() - FAILED"); } 
            // Starts with one output; the loop below sets group visibility and button state
            // directly.
            noOutputsNumericUpDown.Value = 1;
            generateButton.Enabled = false;
            //Loop initialization
            for (int i = 0; i < MAXOUTPUTS; i++)
            {
                // Here the button state depends only on whether the input frequency box has text.
                // The setup name is also required later by the text and count handlers.
                if (finTextBox.Text == "")
                {
                    generateButton.Enabled = false;
                    skipButton.Enabled = false;
                }
                else
                {
                    generateButton.Enabled = true;
                    skipButton.Enabled = true;
                }

                if (i < noOutputsNumericUpDown.Value)
                    outputGroupBox[i].Visible = true;
                else
                    outputGroupBox[i].Visible = false;
            }

            // ShowDialog makes construction block until the wizard is closed or hidden.
            ShowDialog();
        }

        private void outputSscComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The name is "Output" + i + "sscComboBox", so 6 + 11 = 17 characters surround the
            // index. For "Output3sscComboBox" (18 chars), Substring(6, 1) gives "3".
            int loops = Convert.ToInt32(((ComboBox)sender).Name.Substring(6, ((ComboBox)sender).Name.Length - 17));

            // Index 0 is "SSC: Off". The down/center choice is forced back to Down and locked, and
            // becomes selectable again when a nonzero spread is picked.
            if (outputSscComboBox[loops].SelectedIndex == 0)
            {
                outputDcComboBox[loops].SelectedIndex = 0;
                outputDcComboBox[loops].Enabled = false;
            }
            else
                outputDcComboBox[loops].Enabled = true;
        }

        private void sSCCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking resets all twenty outputs to Off and Down, so old SSC choices do not
            // reach Generate. Checking enables only the SSC boxes and leaves down/center to
            // outputSscComboBox_SelectedIndexChanged.
            if (sSCCheckBox.Checked == false)
            {
                for (int i = 0; i < MAXOUTPUTS; i++)
                {
                    outputSSCLabel[i].Enabled = false;
                    outputDcComboBox[i].Enabled = false;
                    outputDcComboBox[i].SelectedIndex = 0;
                    outputSscComboBox[i].Enabled = false;
                    outputSscComboBox[i].SelectedIndex = 0;
                }
            }
            else if (sSCCheckBox.Checked == true)
            {
                for (int i = 0; i < MAXOUTPUTS; i++)
                {
                    outputSSCLabel[i].Enabled = true;
                    outputSscComboBox[i].Enabled = true;
                }
            }  
        }

        private void noOutputsNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Assigning Value inside this handler raises ValueChanged again, and the nested call
            // lays out the form with the clamped value.
            if (noOutputsNumericUpDown.Value > 16)
                noOutputsNumericUpDown.Value = 16;
            if (noOutputsNumericUpDown.Value < 1)
                noOutputsNumericUpDown.Value = 1; 

            for (int i = 0; i < MAXOUTPUTS; i++)
            {
                if (i < noOutputsNumericUpDown.Value)
                {
                    outputGroupBox[i].Visible = true;
                }
                else
                {
                    // Hidden outputs go back to defaults. They then hold parseable zero text for
                    // the nonnegative check over all twenty boxes in generateButton_Click, and
                    // they reappear blank when the count grows.
                    outputGroupBox[i].Visible = false;
                    outputTextBox[i].Text = "0.00";
                    outputDcComboBox[i].SelectedIndex = 0;
                    outputSscComboBox[i].SelectedIndex = 0;
                }

            }

            // Generate and Skip need at least one output, input frequency text and a setup name.
            if (noOutputsNumericUpDown.Value == 0 || finTextBox.Text == "" || (setupNameTextBox.Text == ""))
            {
                generateButton.Enabled = false;
                skipButton.Enabled = false;
            }
            else
            {
                generateButton.Enabled = true;
                skipButton.Enabled = true;
            }

            // The outer size is 10 px taller than the constructor's client formula. For example, 5
            // outputs give 110 + 3·65 = 305.
            this.MinimumSize = new Size(560, 110 + ((((int)noOutputsNumericUpDown.Value+1)/2)* 65));
            Size = new Size(560, 110 + ((((int)noOutputsNumericUpDown.Value + 1) / 2) * 65));
        }

        private void finTextBox_TextChanged(object sender, EventArgs e)
        {
            // ValidateNumericTextBox runs on the new text before the button rule is evaluated.
            ValidateNumericTextBox(finTextBox);
            if (noOutputsNumericUpDown.Value == 0 || finTextBox.Text == ""  || setupNameTextBox.Text == "")
            {
                generateButton.Enabled = false;
                skipButton.Enabled = false;
            }
            else
            {
                generateButton.Enabled = true;
                skipButton.Enabled =true;
            }
        }

        private void finTextBox_Leave(object sender, EventArgs e)
        {
            try
            {
                // An empty box gets lastFin back. lastFin is only updated when finValidation,
                // which ran earlier on the same Leave, found the value in range.
                if (finTextBox.Text == "")
                    finTextBox.Text = lastFin;
                if (flagValidationFin == 0)
                {
                    lastFin = finTextBox.Text;
                }
            }
            catch
            {}
        }

        private void finTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Only the Enter key commits the value, mirroring finTextBox_Leave.
                if (e.KeyChar == '\r')
                {
                    if (finTextBox.Text == "")
                        finTextBox.Text = lastFin;
                    if (flagValidationFin == 0)
                    {
                        lastFin = finTextBox.Text;
                    }

                }
            }
            catch { }
        }

        private void outputTextBox_TextChanged(object sender, EventArgs e)
        {
            // The name is "Output" + i + "TextBox", so 6 + 7 = 13 characters surround the index.
            // For "Output12TextBox" (15 chars), Substring(6, 2) gives "12".
            int loops = Convert.ToInt32(((TextBox)sender).Name.Substring(6, ((TextBox)sender).Name.Length - 13));
            ValidateNumericTextBox(outputTextBox[loops]);
        }

        private void outputTextBox_Leave(object sender, EventArgs e)
        {
            try
            {
                // Empty text becomes "0.00". A value above 230 shows a message, sets the flag to 1
                // and is clamped to 230. Text that fails to convert throws inside the try and
                // leaves the flag unchanged.
                if (((TextBox)sender).Text == "")
                    ((TextBox)sender).Text = "0.00";
                if (Convert.ToDouble(((TextBox)sender).Text) > 230)
                {
                    MessageBox.Show("Output value out of range (0MHz - 230MHz)");
                    flagValidationOutput = 1;
                    ((TextBox)sender).Text = "230";
                }    
                else
                    flagValidationOutput = 0;
            }
            catch { }
        }

        private void outputTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Same rules as outputTextBox_Leave, applied when Enter is pressed.
                if (e.KeyChar == '\r')
                {
                    if (((TextBox)sender).Text == "")
                        ((TextBox)sender).Text = "0.00";
                    if (Convert.ToDouble(((TextBox)sender).Text) > 230)
                    {
                        MessageBox.Show("Output value out of range (0MHz - 230MHz)");
                        flagValidationOutput = 1;
                        ((TextBox)sender).Text = "230";
                    }
                    else
                        flagValidationOutput = 0;
                }
            }
            catch { }
        }

        private void skipButton_Click(object sender, EventArgs e)
        {  
            // When device selection is not already open, the main form's setup controls are
            // cleared and disabled before switching to it. Otherwise the wizard is simply hidden.
            if (!Program.mainForm.devSelectForm.Visible)
            {
                try
                {
                    // Index 4 is preferred; if setting it throws, for example because the list has
                    // fewer than five entries, the first entry is used.
                    Program.mainForm.devSelectForm.DevSelectComboBox.SelectedIndex = 4;
                }
                catch
                {
                    Program.mainForm.devSelectForm.DevSelectComboBox.SelectedIndex = 0;
                }
                setupSelectionForm.devicesListBox.Items.Clear();
                Program.mainForm.devicesListBox.Items.Clear();
                Program.mainForm.selectSetupDevComboBox.Enabled = false;
                Program.mainForm.devicesListBox.Enabled = false;
                // generateButton_Click re-enables these three controls only when it finds all of
                // them disabled.
                Program.mainForm.goButton.Enabled = false;
                Hide();
                Program.mainForm.devSelectForm.Show();
            }
            else
            {
                Hide();
            }
           
        }

        public static void ShowWizardGenerating()
        {
            // Runs on Program.SplashThread. ShowDialog runs a message loop on that thread, so the
            // window keeps updating while the UI thread is busy in generateMultipleOutputs.
            calculatingForm = new WizardCalculatingForm();
            // The timer is enabled before the modal loop starts.
            calculatingForm.calculatingTimer.Enabled = true;
            calculatingForm.ShowDialog();
        }

        private void generateButton_Click(object sender, EventArgs e)
        {
            generateButtonFlag = true;
            setupNameText = setupNameTextBox.Text;
            /* Local Variables */
            double[] outputValues = new double[(int)noOutputsNumericUpDown.Value];
            int[] sscOption = new int[(int)noOutputsNumericUpDown.Value];
            int[] dcOption = new int[(int)noOutputsNumericUpDown.Value];
            bool stop = false;
            fin = Convert.ToDouble(finTextBox.Text);
            // Reset before every calculation run.
            pLLNumber_aux = 0;
            int[] indexFinder = new int[0];
            /* Get Output Values from Wizard Form */
            for (int i = 0; i < (int)noOutputsNumericUpDown.Value; i++)
            {
                outputValues[i] = Convert.ToDouble(outputTextBox[i].Text);
                sscOption[i] = Convert.ToInt32(outputSscComboBox[i].SelectedIndex);
                dcOption[i] = Convert.ToInt32(outputDcComboBox[i].SelectedIndex);
            }
            // fOut holds what NonVoidElementsZero returns for the entered values. indexFinder
            // gives the positions in outputValues that are not zero, and the SSC and down/center
            // choices at those positions are copied into sscPer and sscOff.
            fOut = NonVoidElementsZero(outputValues);
            sscPer = new int[fOut.Length];
            sscOff = new int[fOut.Length];
            indexFinder = findIndexWhereNot(outputValues, 0);
            for (int j = 0; j < indexFinder.Length; j++)
            {
                sscPer[j] = sscOption[indexFinder[j]];
                sscOff[j] = dcOption[indexFinder[j]];
            }
            // Checks all twenty boxes, hidden ones included. Hidden boxes hold "0.00" from the
            // count handler, so only a negative entry sets stop.
            for (int i = 0; i < MAXOUTPUTS; i++)
            {
                if ((double.Parse(outputTextBox[i].Text) < 0) || (outputTextBox[i].Text == ""))
                {
                    stop = true;
                    break;
                }
            }
            // The calculation runs only when at least one output is nonzero and none is negative;
            // otherwise the message below is shown.
            if ((fOut.Length != 0) && (!stop))
            {
                // The "calculating" window runs on its own thread, so it keeps animating
                // while this thread is busy in the calculation. It is aborted once the results are
                // shown.
                Program.SplashThread = new System.Threading.Thread(new System.Threading.ThreadStart(ShowWizardGenerating));
                Program.SplashThread.Start();
                calculatingLabel.Visible = true;
                // Disabling the wizard blocks input while the calculation runs on this thread.
                this.Enabled = false;
                // Restores the main form controls that Skip turns off, only when all three are
                // off.
                if (!Program.mainForm.selectSetupDevComboBox.Enabled && !Program.mainForm.devicesListBox.Enabled && !Program.mainForm.goButton.Enabled)
                {
                    Program.mainForm.selectSetupDevComboBox.Enabled = true;
                    Program.mainForm.devicesListBox.Enabled = true;
                    Program.mainForm.goButton.Enabled = true;
                }
                // The calculation is given the static arrays just filled. Afterwards,
                // total_noGenerated decides whether the not-generated list is shown.
                generateMultipleOutputs(fOut, fin, sscPer, sscOff);
                if (total_noGenerated.GetLength(1) != 0)
                {
                    setupSelectionForm.notGenerableLabel.Visible = true;
                    setupSelectionForm.notGeneratedComboBox.Visible = true;
                }
                if (total_noGenerated.GetLength(1) != 0)
                {
                    setupSelectionForm.notGeneratedComboBox.Items.Clear();
                    Object[] tmpNames = new Object[total_noGenerated.GetLength(1)];
                    if (sSCCheckBox.Checked)
                    {
                        // The SSC and down/center names come from the combo item lists, indexed by
                        // rows 1 and 2. For example, a column (100, 2, 1) gives "100 Mhz, [SSC:
                        // 0.50%,Center]".
                        for (int i = 0; i < total_noGenerated.GetLength(1); i++)
                        {
                            tmpNames[i] = Convert.ToString(total_noGenerated[0, i]) + " Mhz, [" + outputSscComboBox[i].Items[(int)total_noGenerated[1, i]] + "," + outputDcComboBox[i].Items[(int)total_noGenerated[2, i]] + "]";
                        }
                    }
                    else
                    {
                        for (int i = 0; i < total_noGenerated.GetLength(1); i++)
                        {
                            tmpNames[i] = (Convert.ToString(total_noGenerated[0, i]) + "Mhz.");
                        }
                    }
                    
                    setupSelectionForm.notGeneratedComboBox.Items.AddRange(tmpNames);
                    // Selects the first entry so the combo shows an entry.
                    setupSelectionForm.notGeneratedComboBox.SelectedIndex = 0;
                }
                else
                {
                    setupSelectionForm.notGenerableLabel.Visible = false;
                    setupSelectionForm.notGeneratedComboBox.Visible = false;
                }
                // The shared setup selection form is made visible on the first run and brought to
                // the front on later runs.
                if (!setupSelectionForm.Visible)
                {
                    setupSelectionForm.Visible = true;
                    setupSelectionForm.PerformAutoScale();
                }
                else
                {
                    setupSelectionForm.BringToFront();
                    setupSelectionForm.PerformAutoScale();
                }
                calculatingLabel.Visible = false;
                // Ends the calculating window's thread before the wizard is re-enabled and hidden.
                Program.SplashThread.Abort();
                this.Enabled = true;
                this.Hide();
                this.Visible = false;
            }
            else
                MessageBox.Show("All Outputs must be greater than zero");
            // Cleared on both paths.
            generateButtonFlag = false;
        }

        private void finValidation(object sender, EventArgs e) 
        {
            try
            {
                // The accepted range is 8 to 160 inclusive. An out-of-range value shows a message,
                // sets the flag to 1 and restores lastFin. Text that fails to convert throws
                // inside the try, and the flag keeps its previous value.
                if ((Convert.ToDouble(((TextBox)sender).Text) < 8) || (Convert.ToDouble(((TextBox)sender).Text) > 160))
                {
                    MessageBox.Show("FIn value out of range: \n\n - XTAL(8 MHz - 32 MHz) \n - LVCMOS(8 MHz - 160 MHz)");
                    flagValidationFin = 1;
                    finTextBox.Text = lastFin;
                }
                else
                    flagValidationFin = 0;
            }
            catch { }
        }

        private void finValidation(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Same check as the Leave overload, applied when Enter is pressed.
                if (e.KeyChar == '\r')
                {
                    if ((Convert.ToDouble(((TextBox)sender).Text) < 8) || (Convert.ToDouble(((TextBox)sender).Text) > 160))
                    {
                        MessageBox.Show("FIn value out of range: \n\n - XTAL(8 MHz - 32 MHz) \n - LVCMOS(8 MHz - 160 MHz)");
                        flagValidationFin = 1;
                        finTextBox.Text = lastFin;
                    }
                    else
                        flagValidationFin = 0;
                }
            }
            catch { }
        }

        public void generatingSetupText(int counter)
        {
            // Six steps cycle through one, two, three, two, one and zero dots. For example,
            // counter 8 gives 8 % 6 = 2, which is three dots.
            int i = counter % 6;
            if(i==0)
                calculatingLabel.Text = "Calculating.";
            else if (i == 1)
                calculatingLabel.Text = "Calculating..";
            else if (i == 2)
                calculatingLabel.Text = "Calculating...";
            else if (i == 3)
                calculatingLabel.Text = "Calculating..";
            else if (i == 4)
                calculatingLabel.Text = "Calculating.";
            else if (i == 5)
                calculatingLabel.Text = "Calculating";
        }

        /// <summary>
        /// Combines three parallel lines into one numeric key per entry, keeps one entry per
        /// distinct key, and returns the kept entries as three rows in the input order of the
        /// lines. All three inputs are indexed up to line1.Length.
        /// </summary>
        public double[,] add3LineToMatrix_andUnique(double[] line1, int[] line2, int[] line3)
        {
            /* Local Variables */
            double[] uniqueList = new double[0];
            double[] idx = new double[0];

            double[] line4 = new double[line1.Length];
            for (int i = 0; i < line4.Length; i++)
                line4[i] = line2[i] * 10000000 + line3[i] * 1000000 + line1[i];
            // unique fills uniqueList and idx. Each idx entry is read back as a position in the
            // input lines, so the matrix holds one column per kept key.
            unique(line4, ref uniqueList, ref idx);
            double[,] returnedMatrix = new double[3, uniqueList.Length];
            for (int i = 0; i < returnedMatrix.GetLength(1); i++)
            {
                // The original values are copied from the chosen positions instead of being
                // decoded from the key.
                returnedMatrix[0, i] = line1[(int)idx[i]];
                returnedMatrix[1, i] = line2[(int)idx[i]];
                returnedMatrix[2, i] = line3[(int)idx[i]];
            }

            return returnedMatrix;
        }
        
    }
}
