/*
 * Sets up a register-editing window and routes its File and tool menu commands to the main window.
 * The constructor builds the designer controls, then attaches Leave and KeyPress handlers to
 * FinTextBox and to the N, R, Q and P text boxes of groups pLL1 to pLL4, each with a 0 and a 1
 * variant. It then seeds the matching last* strings with starting values. Each menu handler calls
 * PerformClick on the same-named item of the shared Program.mainForm, so the work happens in the
 * main form's handlers. Program.mainForm must already exist when any menu item here is clicked.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Management;

namespace CDCE949Project
{
    public partial class DirectRegistersForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Held as a two-character string that starts at "00", not as a number.
        /// </summary>
        public string lastSlaveAddress = "00";
        double m_Operation = 0.0;
        /// <summary>
        /// Starts false. The Go Default menu handler below forwards the click and does not change
        /// this flag.
        /// </summary>
        public bool goDefaultFlag = false;
        /// <summary>
        /// Created together with this form, so each DirectRegistersForm owns its own CalculatorForm
        /// from construction onward, whether or not the calculator is ever shown.
        /// </summary>
        public CalculatorForm calculatorForm = new CalculatorForm();

        public DirectRegistersForm()
        {
            // An exception at any step inside this block skips every remaining step. The catch
            // shows a message and the constructor still returns normally. For example, a failure
            // while wiring pLL3 leaves the pLL3, pLL2 and pLL1 handlers unattached and all last*
            // values unset.
            try
            {
                // Must come first. The text boxes used below are created here, and subscribing to
                // them earlier would throw a NullReferenceException that the catch below would
                // swallow.
                InitializeComponent();

                /* Set validation code to each textbox */
                this.FinTextBox.Leave += new EventHandler(FinTextBox_Leave);
                // FinTextBox gets only its own Leave and KeyPress handlers, with none of the
                // shared n/r/q/p validators used by the pLL2 to pLL4 boxes.
                this.FinTextBox.KeyPress += new KeyPressEventHandler(FinTextBox_KeyPress);

                // nValidation, rValidation, qValidation and pValidation are each passed to both a
                // Leave event and a KeyPress event, so each name must have an overload matching
                // EventHandler and another matching KeyPressEventHandler. The same validator is
                // shared by every box of its letter in groups pLL2 to pLL4.
                this.pLL4N0TextBox.Leave += new EventHandler(this.nValidation);
                this.pLL4N0TextBox.KeyPress += new KeyPressEventHandler(this.nValidation);
                // An event runs its handlers in the order they were added. On leaving this box,
                // nValidation therefore runs before pLL4N0TextBox_Leave, and the same order holds
                // for KeyPress. Swapping these lines would let the field handler see input before
                // validation.
                this.pLL4N0TextBox.Leave += new EventHandler(this.pLL4N0TextBox_Leave);
                this.pLL4N0TextBox.KeyPress += new KeyPressEventHandler(this.pLL4N0TextBox_KeyPress);

                this.pLL4R0TextBox.Leave += new EventHandler(this.rValidation);
                this.pLL4R0TextBox.KeyPress += new KeyPressEventHandler(this.rValidation);
                this.pLL4R0TextBox.Leave += new EventHandler(this.pLL4R0TextBox_Leave);
                this.pLL4R0TextBox.KeyPress += new KeyPressEventHandler(this.pLL4R0TextBox_KeyPress);

                this.pLL4Q0TextBox.Leave += new EventHandler(this.qValidation);
                this.pLL4Q0TextBox.KeyPress += new KeyPressEventHandler(this.qValidation);
                this.pLL4Q0TextBox.Leave += new EventHandler(this.pLL4Q0TextBox_Leave);
                this.pLL4Q0TextBox.KeyPress += new KeyPressEventHandler(this.pLL4Q0TextBox_KeyPress);
 
                this.pLL4P0TextBox.Leave += new EventHandler(this.pValidation);
                this.pLL4P0TextBox.KeyPress += new KeyPressEventHandler(this.pValidation);
                this.pLL4P0TextBox.Leave += new EventHandler(this.pLL4P0TextBox_Leave);
                this.pLL4P0TextBox.KeyPress += new KeyPressEventHandler(this.pLL4P0TextBox_KeyPress);
 
                // The 1 variants repeat the 0 pattern exactly, with the same shared validator
                // followed by the box's own handler, for each of N, R, Q and P.
                this.pLL4N1TextBox.Leave += new EventHandler(this.nValidation);
                this.pLL4N1TextBox.KeyPress += new KeyPressEventHandler(this.nValidation);
                this.pLL4N1TextBox.Leave += new EventHandler(this.pLL4N1TextBox_Leave);
                this.pLL4N1TextBox.KeyPress += new KeyPressEventHandler(this.pLL4N1TextBox_KeyPress);
 
                this.pLL4R1TextBox.Leave += new EventHandler(this.rValidation);
                this.pLL4R1TextBox.KeyPress += new KeyPressEventHandler(this.rValidation);
                this.pLL4R1TextBox.Leave += new EventHandler(this.pLL4R1TextBox_Leave);
                this.pLL4R1TextBox.KeyPress += new KeyPressEventHandler(this.pLL4R1TextBox_KeyPress);
 
                this.pLL4Q1TextBox.Leave += new EventHandler(this.qValidation);
                this.pLL4Q1TextBox.KeyPress += new KeyPressEventHandler(this.qValidation);
                this.pLL4Q1TextBox.Leave += new EventHandler(this.pLL4Q1TextBox_Leave);
                this.pLL4Q1TextBox.KeyPress += new KeyPressEventHandler(this.pLL4Q1TextBox_KeyPress);
 
                this.pLL4P1TextBox.Leave += new EventHandler(this.pValidation);
                this.pLL4P1TextBox.KeyPress += new KeyPressEventHandler(this.pValidation);
                this.pLL4P1TextBox.Leave += new EventHandler(this.pLL4P1TextBox_Leave);
                this.pLL4P1TextBox.KeyPress += new KeyPressEventHandler(this.pLL4P1TextBox_KeyPress);

                // Group pLL3 is wired the same way as pLL4: shared validator first, then the box's
                // own Leave and KeyPress handlers, for all eight boxes.
                this.pLL3N0TextBox.Leave += new EventHandler(this.nValidation);
                this.pLL3N0TextBox.KeyPress += new KeyPressEventHandler(this.nValidation);
                this.pLL3N0TextBox.Leave += new EventHandler(this.pLL3N0TextBox_Leave);
                this.pLL3N0TextBox.KeyPress += new KeyPressEventHandler(this.pLL3N0TextBox_KeyPress);
 
                this.pLL3R0TextBox.Leave += new EventHandler(this.rValidation);
                this.pLL3R0TextBox.KeyPress += new KeyPressEventHandler(this.rValidation);
                this.pLL3R0TextBox.Leave += new EventHandler(this.pLL3R0TextBox_Leave);
                this.pLL3R0TextBox.KeyPress += new KeyPressEventHandler(this.pLL3R0TextBox_KeyPress);
 
                this.pLL3Q0TextBox.Leave += new EventHandler(this.qValidation);
                this.pLL3Q0TextBox.KeyPress += new KeyPressEventHandler(this.qValidation);
                this.pLL3Q0TextBox.Leave += new EventHandler(this.pLL3Q0TextBox_Leave);
                this.pLL3Q0TextBox.KeyPress += new KeyPressEventHandler(this.pLL3Q0TextBox_KeyPress);
 
                this.pLL3P0TextBox.Leave += new EventHandler(this.pValidation);
                this.pLL3P0TextBox.KeyPress += new KeyPressEventHandler(this.pValidation);
                this.pLL3P0TextBox.Leave += new EventHandler(this.pLL3P0TextBox_Leave);
                this.pLL3P0TextBox.KeyPress += new KeyPressEventHandler(this.pLL3P0TextBox_KeyPress);
 
                this.pLL3N1TextBox.Leave += new EventHandler(this.nValidation);
                this.pLL3N1TextBox.KeyPress += new KeyPressEventHandler(this.nValidation);
                this.pLL3N1TextBox.Leave += new EventHandler(this.pLL3N1TextBox_Leave);
                this.pLL3N1TextBox.KeyPress += new KeyPressEventHandler(this.pLL3N1TextBox_KeyPress);
 
                this.pLL3R1TextBox.Leave += new EventHandler(this.rValidation);
                this.pLL3R1TextBox.KeyPress += new KeyPressEventHandler(this.rValidation);
                this.pLL3R1TextBox.Leave += new EventHandler(this.pLL3R1TextBox_Leave);
                this.pLL3R1TextBox.KeyPress += new KeyPressEventHandler(this.pLL3R1TextBox_KeyPress);
 
                this.pLL3Q1TextBox.Leave += new EventHandler(this.qValidation);
                this.pLL3Q1TextBox.KeyPress += new KeyPressEventHandler(this.qValidation);
                this.pLL3Q1TextBox.Leave += new EventHandler(this.pLL3Q1TextBox_Leave);
                this.pLL3Q1TextBox.KeyPress += new KeyPressEventHandler(this.pLL3Q1TextBox_KeyPress);
 
                this.pLL3P1TextBox.Leave += new EventHandler(this.pValidation);
                this.pLL3P1TextBox.KeyPress += new KeyPressEventHandler(this.pValidation);
                this.pLL3P1TextBox.Leave += new EventHandler(this.pLL3P1TextBox_Leave);
                this.pLL3P1TextBox.KeyPress += new KeyPressEventHandler(this.pLL3P1TextBox_KeyPress);

                // Group pLL2 follows the same shared-validator-then-own-handler order as pLL3 and
                // pLL4.
                this.pLL2N0TextBox.Leave += new EventHandler(this.nValidation);
                this.pLL2N0TextBox.KeyPress += new KeyPressEventHandler(this.nValidation);
                this.pLL2N0TextBox.Leave += new EventHandler(this.pLL2N0TextBox_Leave);
                this.pLL2N0TextBox.KeyPress += new KeyPressEventHandler(this.pLL2N0TextBox_KeyPress);
 
                this.pLL2R0TextBox.Leave += new EventHandler(this.rValidation);
                this.pLL2R0TextBox.KeyPress += new KeyPressEventHandler(this.rValidation);
                this.pLL2R0TextBox.Leave += new EventHandler(this.pLL2R0TextBox_Leave);
                this.pLL2R0TextBox.KeyPress += new KeyPressEventHandler(this.pLL2R0TextBox_KeyPress);
 
                this.pLL2Q0TextBox.Leave += new EventHandler(this.qValidation);
                this.pLL2Q0TextBox.KeyPress += new KeyPressEventHandler(this.qValidation);
                this.pLL2Q0TextBox.Leave += new EventHandler(this.pLL2Q0TextBox_Leave);
                this.pLL2Q0TextBox.KeyPress += new KeyPressEventHandler(this.pLL2Q0TextBox_KeyPress);
 
                this.pLL2P0TextBox.Leave += new EventHandler(this.pValidation);
                this.pLL2P0TextBox.KeyPress += new KeyPressEventHandler(this.pValidation);
                this.pLL2P0TextBox.Leave += new EventHandler(this.pLL2P0TextBox_Leave);
                this.pLL2P0TextBox.KeyPress += new KeyPressEventHandler(this.pLL2P0TextBox_KeyPress);
 
                this.pLL2N1TextBox.Leave += new EventHandler(this.nValidation);
                this.pLL2N1TextBox.KeyPress += new KeyPressEventHandler(this.nValidation);
                this.pLL2N1TextBox.Leave += new EventHandler(this.pLL2N1TextBox_Leave);
                this.pLL2N1TextBox.KeyPress += new KeyPressEventHandler(this.pLL2N1TextBox_KeyPress);
 
                this.pLL2R1TextBox.Leave += new EventHandler(this.rValidation);
                this.pLL2R1TextBox.KeyPress += new KeyPressEventHandler(this.rValidation);
                this.pLL2R1TextBox.Leave += new EventHandler(this.pLL2R1TextBox_Leave);
                this.pLL2R1TextBox.KeyPress += new KeyPressEventHandler(this.pLL2R1TextBox_KeyPress);
 
                this.pLL2Q1TextBox.Leave += new EventHandler(this.qValidation);
                this.pLL2Q1TextBox.KeyPress += new KeyPressEventHandler(this.qValidation);
                this.pLL2Q1TextBox.Leave += new EventHandler(this.pLL2Q1TextBox_Leave);
                this.pLL2Q1TextBox.KeyPress += new KeyPressEventHandler(this.pLL2Q1TextBox_KeyPress);
 
                this.pLL2P1TextBox.Leave += new EventHandler(this.pValidation);
                this.pLL2P1TextBox.KeyPress += new KeyPressEventHandler(this.pValidation);
                this.pLL2P1TextBox.Leave += new EventHandler(this.pLL2P1TextBox_Leave);
                this.pLL2P1TextBox.KeyPress += new KeyPressEventHandler(this.pLL2P1TextBox_KeyPress);

                // Group pLL1 differs from groups pLL2 to pLL4: its eight boxes get only their own
                // Leave and KeyPress handlers. None of the shared n/r/q/p validators run for them,
                // so any checks on these fields come only from the pLL1 handlers.
                this.pLL1N0TextBox.Leave += new EventHandler(this.pLL1N0TextBox_Leave);
                this.pLL1N0TextBox.KeyPress += new KeyPressEventHandler(this.pLL1N0TextBox_KeyPress);
 
                this.pLL1R0TextBox.Leave += new EventHandler(this.pLL1R0TextBox_Leave);
                this.pLL1R0TextBox.KeyPress += new KeyPressEventHandler(this.pLL1R0TextBox_KeyPress);
 
                this.pLL1Q0TextBox.Leave += new EventHandler(this.pLL1Q0TextBox_Leave);
                this.pLL1Q0TextBox.KeyPress += new KeyPressEventHandler(this.pLL1Q0TextBox_KeyPress);
 
                this.pLL1P0TextBox.Leave += new EventHandler(this.pLL1P0TextBox_Leave);
                this.pLL1P0TextBox.KeyPress += new KeyPressEventHandler(this.pLL1P0TextBox_KeyPress);
 
                this.pLL1N1TextBox.Leave += new EventHandler(this.pLL1N1TextBox_Leave);
                this.pLL1N1TextBox.KeyPress += new KeyPressEventHandler(this.pLL1N1TextBox_KeyPress);
 
                this.pLL1R1TextBox.Leave += new EventHandler(this.pLL1R1TextBox_Leave);
                this.pLL1R1TextBox.KeyPress += new KeyPressEventHandler(this.pLL1R1TextBox_KeyPress);
 
                this.pLL1Q1TextBox.Leave += new EventHandler(this.pLL1Q1TextBox_Leave);
                this.pLL1Q1TextBox.KeyPress += new KeyPressEventHandler(this.pLL1Q1TextBox_KeyPress);
 
                this.pLL1P1TextBox.Leave += new EventHandler(this.pLL1P1TextBox_Leave);
                this.pLL1P1TextBox.KeyPress += new KeyPressEventHandler(this.pLL1P1TextBox_KeyPress);

                //Setting screen status
                this.lastP1_0 = "2";
                // Every group, in both its 0 and 1 variant, gets the same starting P value "2", so
                // the eight P fields start identical. The values are stored as strings, matching
                // text-box content rather than parsed numbers.
                this.lastP2_0 = "2";
                this.lastP3_0 = "2";
                this.lastP4_0 = "2";
                this.lastP1_1 = "2";
                this.lastP2_1 = "2";
                this.lastP3_1 = "2";
                this.lastP4_1 = "2";

                // All eight Q values start at "16", the same across groups pLL1 to pLL4 and both
                // variants.
                this.lastQ1_0 = "16";
                this.lastQ2_0 = "16";
                this.lastQ3_0 = "16";
                this.lastQ4_0 = "16";
                this.lastQ1_1 = "16";
                this.lastQ2_1 = "16";
                this.lastQ3_1 = "16";
                this.lastQ4_1 = "16";

                // All eight R values start at "0".
                this.lastR1_0 = "0";
                this.lastR2_0 = "0";
                this.lastR3_0 = "0";
                this.lastR4_0 = "0";
                this.lastR1_1 = "0";
                this.lastR2_1 = "0";
                this.lastR3_1 = "0";
                this.lastR4_1 = "0";

                // All eight N values start at "4". These assignments run after the handler wiring,
                // so they are skipped whenever any earlier step in the try block throws.
                this.lastN1_0 = "4";
                this.lastN2_0 = "4";
                this.lastN3_0 = "4";
                this.lastN4_0 = "4";
                this.lastN1_1 = "4";
                this.lastN2_1 = "4";
                this.lastN3_1 = "4";
                this.lastN4_1 = "4";
            }
            catch
            {
                // The exception itself is discarded and only this fixed text is shown. The caller
                // still receives a form object, possibly with controls or handlers missing.
                MessageBox.Show("ClockPro GUI - DirectRegisters Form Contructor FAILED");
            }
        }

        /* Menu strip */
        /********************************************/
        private void loadSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // PerformClick raises the main form item's Click event, so loading a setup runs
            // exactly the main form's handler. This form keeps no copy of that logic. If
            // Program.mainForm is null, this line throws.
            Program.mainForm.openToolStripMenuItem.PerformClick();
        }
        /// <summary>
        /// Saving is likewise delegated to the main form's Save item. The result depends on what
        /// that handler reads, not on any state held in this class.
        /// </summary>
        private void saveSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Program.mainForm.saveToolStripMenuItem.PerformClick();
        }
        /// <summary>
        /// CSV export and import both go through the main form's matching items, one for one.
        /// </summary>
        private void exportcsvToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Program.mainForm.exportcsvToolStripMenuItem.PerformClick();
        }
        private void importcsvToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Program.mainForm.importcsvToolStripMenuItem.PerformClick();
        }
        /// <summary>
        /// Plain-text export and import follow the same one-to-one forwarding to the main form.
        /// </summary>
        private void exporttxtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Program.mainForm.exporttxtToolStripMenuItem.PerformClick();
        }
        private void importtxtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Program.mainForm.importtxtToolStripMenuItem.PerformClick();
        }
        /// <summary>
        /// Opening and saving Intel hex files is handled entirely by the main form's items of the
        /// same names.
        /// </summary>
        private void openHexIntelFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Program.mainForm.openHexIntelFileToolStripMenuItem.PerformClick();
        }
        private void saveHexIntelFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Program.mainForm.saveHexIntelFileToolStripMenuItem.PerformClick();
        }
        private void openConfigurationCodeReleaseSheetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Program.mainForm.saveConfigurationToolStripMenuItem.PerformClick();
        }
        private void saveConfigurationCodeReleaseSheetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Program.mainForm.saveConfigurationCodeRealiseSheetToolStripMenuItem.PerformClick();
        }
        /// <summary>
        /// Exit triggers the main form's Exit item instead of only closing this window, so the
        /// application-level exit path runs.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Program.mainForm.exitToolStripMenuItem.PerformClick();
        }
        /// <summary>
        /// The tool windows (bit viewer, pulling range plot and checksum calculator) are opened
        /// through the main form's items, so those handlers decide how the windows are created and
        /// shown.
        /// </summary>
        private void bitViewerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Program.mainForm.bitViewerToolStripMenuItem.PerformClick();
        }
        private void pullingRangePlotToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Program.mainForm.pullingRangePlotToolStripMenuItem.PerformClick();
        }
        private void checkSumCalculatorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Program.mainForm.checkSumCalculatorToolStripMenuItem.PerformClick();
        }
        /// <summary>
        /// Go Default is forwarded to the main form's item, and the local goDefaultFlag is left as
        /// it was.
        /// </summary>
        private void goDefaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Program.mainForm.goDefaultToolStripMenuItem.PerformClick();
        }
        /// <summary>
        /// Refreshing the device list is delegated in the same way, so any device list held by the
        /// main form is the one that gets updated.
        /// </summary>
        private void refreshListOfDevicesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Program.mainForm.refreshListOfDevicesToolStripMenuItem.PerformClick();
        }
        /// <summary>
        /// Writing to EEPROM runs through the main form's handler. This method passes nothing from
        /// this form's fields along with the click.
        /// </summary>
        private void writeToEEPROMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Program.mainForm.writeToEEPROMToolStripMenuItem.PerformClick();
        }
        /// <summary>
        /// Both the wizard and the About box open through the main form's handlers, the same as
        /// every other entry in this menu strip.
        /// </summary>
        private void wizardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Program.mainForm.wizardToolStripMenuItem.PerformClick();
        }
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Program.mainForm.aboutToolStripMenuItem.PerformClick();
        }
    }
}
