/*
 * Validates a newly entered Fin when the user leaves its box, then runs each of the eight N, R, P
 * and Q sets on the direct register form through CalculatorForm.calculateFvco to get that set's
 * Fvco for the new Fin. In limit validation mode, each set on a visible PLL panel whose Fvco falls
 * outside 80 to 230 is flagged. The user then chooses in an Abort/Retry/Ignore dialog: restore the
 * previous Fin, have new dividers computed and written to the registers and the device, or turn
 * validation off. Fin is mirrored between the main and direct register forms, and lastFin records
 * the accepted value. Any exception restores the Fin saved on entry.
 */
using System;
using System.Management;
using System.Windows.Forms;
using ZedGraph;

namespace CDCE949Project
{
    public partial class MainForm : Form
    {





        public void FinTextBox_Leave(object sender, EventArgs e)
        {
            // Scratch results for Retry. Row i matches fVCOInError[i]. Judging by where the
            // columns are written later, they hold 0 = M, 1 = N, 2 = P, 3 = Q and 4 = R. Rows for
            // sets that are not flagged stay zero and are only read under their flag.
            uint[,] lastConfig = new uint[8, 5];
            // One flag per divider set. Index i means PLL (i / 2) + 1, set i % 2, so index 5 is
            // PLL 3 set 1. The flags are raised only in the validation block and then drive both
            // the dialog text and the Retry rewrites.
            bool[] pLLInError = new bool[8];
            // Receives the Fvco computed for each of the eight sets. On Retry, each flagged entry
            // is overwritten with the target frequency used to recompute its dividers.
            double[] fVCOInError = new double[8];
            // Counts flagged sets. Only whether it is zero matters: it decides between showing the
            // dialog and silently accepting the new Fin.
            int error = 0;
            // All flags start cleared, so a set counts as in error only when a range check below
            // raises it.
            pLLInError[0] = false;
            pLLInError[1] = false;
            pLLInError[2] = false;
            pLLInError[3] = false;
            pLLInError[4] = false;
            pLLInError[5] = false;
            pLLInError[6] = false;
            pLLInError[7] = false;
            // Taken before the validator can hand back a new lastFin, so Abort and the catch block
            // restore the value current on entry rather than one produced during this call.
            backupFin = lastFin;
            // Passed by ref to the validator, which may replace it. It is copied into lastFin only
            // when validation succeeds.
            string lastOneFin = Program.mainForm.lastFin;
            // Header of the dialog text. One line per flagged set and the button explanations are
            // appended to it later.
            string errorMessage = "Fin caused Fvco values out of range(80MHz - 230 MHz) in some PLLs: \n \n";
            try
            {
                // An empty box is not parsed at all. It falls to the final else, which puts
                // lastFin back into both Fin boxes.
                if (FinTextBox.Text != "")
                {
                    // One flag per PLL, true only when its group box is both enabled and visible.
                    // The validator receives these, and the Ignore branch uses them to choose
                    // which fVCO handlers to re-run.
                    bool[] pLLActive = new bool[]{ Program.mainForm.pLL1GroupBox.Enabled && Program.mainForm.pLL1GroupBox.Visible,
                     Program.mainForm.pLL2GroupBox.Enabled && Program.mainForm.pLL2GroupBox.Visible,
                     Program.mainForm.pLL3GroupBox.Enabled && Program.mainForm.pLL3GroupBox.Visible,
                     Program.mainForm.pLL4GroupBox.Enabled && Program.mainForm.pLL4GroupBox.Visible };
                    
                    // The validator gets the parsed Fin, the selected signal source, the active
                    // PLLs and the limit-mode setting. A false result skips all Fvco work and
                    // restores lastFin in the matching else.
                    if (Validations.InputFrequency(Convert.ToDouble(Program.mainForm.FinTextBox.Text),
                                Program.mainForm.SignalSourceComboBox.SelectedIndex, pLLActive,
                                Program.mainForm.validationCheckBox.Checked, ref lastOneFin))
                    {
                        // Accept the value the validator left in lastOneFin as the new lastFin.
                        // backupFin still holds the value from entry.
                        Program.mainForm.lastFin = lastOneFin;

                        // Each call passes Fin with one set's N, R, P and Q from the direct
                        // register form and stores the result at that set's index. All eight are
                        // computed whether or not their PLL is shown, because the range checks
                        // below filter by panel. This is index 0, PLL 1 set 0.
                        CalculatorForm.calculateFvco(Convert.ToDouble(Program.mainForm.FinTextBox.Text),
                        Convert.ToDouble(directRegisterForm.pLL1N0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL1R0TextBox.Text),
                        Convert.ToDouble(directRegisterForm.pLL1P0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL1Q0TextBox.Text),
                        ref fVCOInError[0]);
                        // Index 1, PLL 1 set 1. The next six calls continue in pairs through PLL
                        // 2, 3 and 4.
                        CalculatorForm.calculateFvco(Convert.ToDouble(Program.mainForm.FinTextBox.Text),
                        Convert.ToDouble(directRegisterForm.pLL1N1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL1R1TextBox.Text),
                        Convert.ToDouble(directRegisterForm.pLL1P1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL1Q1TextBox.Text),
                        ref fVCOInError[1]);
                        CalculatorForm.calculateFvco(Convert.ToDouble(Program.mainForm.FinTextBox.Text),
                        Convert.ToDouble(directRegisterForm.pLL2N0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL2R0TextBox.Text),
                        Convert.ToDouble(directRegisterForm.pLL2P0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL2Q0TextBox.Text),
                        ref fVCOInError[2]);
                        CalculatorForm.calculateFvco(Convert.ToDouble(Program.mainForm.FinTextBox.Text),
                        Convert.ToDouble(directRegisterForm.pLL2N1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL2R1TextBox.Text),
                        Convert.ToDouble(directRegisterForm.pLL2P1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL2Q1TextBox.Text),
                        ref fVCOInError[3]);
                        CalculatorForm.calculateFvco(Convert.ToDouble(Program.mainForm.FinTextBox.Text),
                        Convert.ToDouble(directRegisterForm.pLL3N0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL3R0TextBox.Text),
                        Convert.ToDouble(directRegisterForm.pLL3P0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL3Q0TextBox.Text),
                        ref fVCOInError[4]);
                        CalculatorForm.calculateFvco(Convert.ToDouble(Program.mainForm.FinTextBox.Text),
                        Convert.ToDouble(directRegisterForm.pLL3N1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL3R1TextBox.Text),
                        Convert.ToDouble(directRegisterForm.pLL3P1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL3Q1TextBox.Text),
                        ref fVCOInError[5]);
                        CalculatorForm.calculateFvco(Convert.ToDouble(Program.mainForm.FinTextBox.Text),
                        Convert.ToDouble(directRegisterForm.pLL4N0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL4R0TextBox.Text),
                        Convert.ToDouble(directRegisterForm.pLL4P0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL4Q0TextBox.Text),
                        ref fVCOInError[6]);
                        CalculatorForm.calculateFvco(Convert.ToDouble(Program.mainForm.FinTextBox.Text),
                        Convert.ToDouble(directRegisterForm.pLL4N1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL4R1TextBox.Text),
                        Convert.ToDouble(directRegisterForm.pLL4P1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL4Q1TextBox.Text),
                        ref fVCOInError[7]);

                        // Range checks run only in limit validation mode. With the mode off, error
                        // stays 0 and the new Fin is accepted without a dialog.
                        if (Program.mainForm.validationCheckBox.Checked)
                        {
                            // Only PLLs whose panel is visible are checked, and both sets of each
                            // are tested. This uses the panel's visibility, not the group box
                            // state held in pLLActive.
                            if (Program.mainForm.pLL1Panel.Visible)
                            {
                                // Only values strictly outside the limits are flagged: exactly 80
                                // or 230 passes, while 79.9 or 230.1 is flagged. The same test
                                // repeats for every set below.
                                if (fVCOInError[0] < 80 || fVCOInError[0] > 230)
                                {
                                    pLLInError[0] = true;
                                    error++;
                                }
                                if (fVCOInError[1] < 80 || fVCOInError[1] > 230)
                                {
                                    pLLInError[1] = true;
                                    error++;
                                }
                            }
                            if (Program.mainForm.pLL2Panel.Visible)
                            {
                                if (fVCOInError[2] < 80 || fVCOInError[2] > 230)
                                {
                                    pLLInError[2] = true;
                                    error++;
                                }
                                if (fVCOInError[3] < 80 || fVCOInError[3] > 230)
                                {
                                    pLLInError[3] = true;
                                    error++;
                                }
                            }
                            if (Program.mainForm.pLL3Panel.Visible)
                            {
                                if (fVCOInError[4] < 80 || fVCOInError[4] > 230)
                                {
                                    pLLInError[4] = true;
                                    error++;
                                }
                                if (fVCOInError[5] < 80 || fVCOInError[5] > 230)
                                {
                                    pLLInError[5] = true;
                                    error++;
                                }
                            }
                            if (Program.mainForm.pLL4Panel.Visible)
                            {
                                if (fVCOInError[6] < 80 || fVCOInError[6] > 230)
                                {
                                    pLLInError[6] = true;
                                    error++;
                                }
                                if (fVCOInError[7] < 80 || fVCOInError[7] > 230)
                                {
                                    pLLInError[7] = true;
                                    error++;
                                }
                            }
                        }

                        // While refreshingDevices is set, no dialog appears even when sets are
                        // flagged. Control falls to the else below, and the new Fin is accepted as
                        // it is.
                        if (error != 0 && !Program.mainForm.refreshingDevices)
                        {
                            // Builds one line per flagged set from its index. For example, i = 5
                            // gives " - Fvco_1 PLL 3. is out of range.".
                            for (int i = 0; i < 8; i++)
                            {
                                if (pLLInError[i])
                                {
                                    errorMessage += " - Fvco_" + (i % 2) + " PLL " + ((i / 2) + 1) + ". is out of range. \n";
                                }
                            }
                            // Explains the three buttons, whose handling follows.
                            errorMessage += " \n Abort   Return to previous values. \n Retry   Modify values and try to find a solution. \n Ignore  Turn off the Limit Validation Mode.";
                            // Three separate ifs test the result, but a single dialog result can
                            // match only one of them.
                            DialogResult result = MessageBox.Show(errorMessage, "Fvco Error", MessageBoxButtons.AbortRetryIgnore);
                            if (result == System.Windows.Forms.DialogResult.Abort)
                            {
                                // Abort restores the Fin from entry in both boxes. This branch
                                // ends without calling RefreshOutputs.
                                lastFin = backupFin;
                                FinTextBox.Text = lastFin;
                                directRegisterForm.FinTextBox.Text = lastFin;
                            }
                            if (result == System.Windows.Forms.DialogResult.Retry)
                            {
                                // First Retry step: for each flagged set, choose a target Fvco and
                                // derive new dividers for it from the current Fin.
                                for (int i = 0; i < 8; i++)
                                {
                                    if (pLLInError[i])
                                    {
                                        // The target is the limit nearest the computed value, so
                                        // 65 becomes 80 and 240 becomes 230.
                                        if (fVCOInError[i] < 80)
                                            fVCOInError[i] = 80;
                                        else if (fVCOInError[i] > 230)
                                            fVCOInError[i] = 230;
                                        // Fills N into column 1 and M into column 0, then derives
                                        // P, Q and R into columns 2 to 4 from that N and M.
                                        CalculatorForm.calculateNAndM(Convert.ToDouble(FinTextBox.Text), fVCOInError[i],
                                                    ref lastConfig[i, 1], ref lastConfig[i, 0]);
                                        CalculatorForm.calculateP_Q_RAndFvco(lastConfig[i, 1], lastConfig[i, 0], ref lastConfig[i, 2],
                                                                            ref lastConfig[i, 3], ref lastConfig[i, 4]);
                                        // Checks what the chosen dividers actually give, Fin * N /
                                        // M, computed in double. If this is still below 80, the
                                        // target moves inward to 81; if above 230, to 229. N, M,
                                        // P, Q and R are then derived once more. For example,
                                        // target 80 yielding 79.5 triggers a second pass aimed at
                                        // 81. The second result is not checked again.
                                        if (((Convert.ToDouble(FinTextBox.Text) * lastConfig[i, 1]) / lastConfig[i, 0]) < 80)
                                        {
                                            // Lower fallback target, one unit inside the limit.
                                            fVCOInError[i] = 81;
                                            CalculatorForm.calculateNAndM(Convert.ToDouble(FinTextBox.Text), fVCOInError[i],
                                                    ref lastConfig[i, 1], ref lastConfig[i, 0]);
                                            CalculatorForm.calculateP_Q_RAndFvco(lastConfig[i, 1], lastConfig[i, 0], ref lastConfig[i, 2],
                                                                            ref lastConfig[i, 3], ref lastConfig[i, 4]);
                                        }
                                        else if (((Convert.ToDouble(FinTextBox.Text) * lastConfig[i, 1]) / lastConfig[i, 0]) > 230)
                                        {
                                            // Upper fallback target, one unit inside the limit.
                                            fVCOInError[i] = 229;
                                            CalculatorForm.calculateNAndM(Convert.ToDouble(FinTextBox.Text), fVCOInError[i],
                                                    ref lastConfig[i, 1], ref lastConfig[i, 0]);
                                            CalculatorForm.calculateP_Q_RAndFvco(lastConfig[i, 1], lastConfig[i, 0], ref lastConfig[i, 2],
                                                                            ref lastConfig[i, 3], ref lastConfig[i, 4]);
                                        }
                                    }
                                }
                                // Held true while the flagged sets are written back, and cleared
                                // after the last one.
                                Program.mainForm.ActiveFvcoListeners = true;
                                // Each of the eight blocks applies one flagged set. New N, P, Q
                                // and R go into its direct register boxes, and its VCO range combo
                                // is set from the target. The main form's M, N and Fvco boxes are
                                // updated only if that PLL's selector shows this set. Then last
                                // values, GUI, registers, device and bit view are refreshed, so
                                // several flagged sets mean several device writes.
                                if (pLLInError[0])
                                {
                                    directRegisterForm.pLL1N0TextBox.Text = lastConfig[0, 1].ToString();
                                    directRegisterForm.pLL1P0TextBox.Text = lastConfig[0, 2].ToString();
                                    directRegisterForm.pLL1Q0TextBox.Text = lastConfig[0, 3].ToString();
                                    directRegisterForm.pLL1R0TextBox.Text = lastConfig[0, 4].ToString();
                                    // The range index comes from the target in fVCOInError, not
                                    // from the recomputed Fin * N / M. Below 125 gives 0, 125 to
                                    // under 150 gives 1, 150 to under 175 gives 2, and 175 and up
                                    // gives 3. Because targets here are only 80, 81, 229 or 230,
                                    // only index 0 or 3 can result.
                                    if (fVCOInError[0] < 125)
                                        directRegisterForm.fVCO1_0ComboBox.SelectedIndex = 0;
                                    else if (fVCOInError[0] >= 125 && fVCOInError[0] < 150)
                                        directRegisterForm.fVCO1_0ComboBox.SelectedIndex = 1;
                                    else if (fVCOInError[0] >= 150 && fVCOInError[0] < 175)
                                        directRegisterForm.fVCO1_0ComboBox.SelectedIndex = 2;
                                    else if (fVCOInError[0] >= 175)
                                        directRegisterForm.fVCO1_0ComboBox.SelectedIndex = 3;
                                    // Only when the PLL 1 selector shows set 0 does the main form
                                    // display this M and N. The Fvco it shows is the actual Fin *
                                    // N / M, not the target.
                                    if (Program.mainForm.pLL1ComboBox.SelectedIndex == 0)
                                    {
                                        m1TextBox.Text = lastConfig[0, 0].ToString();
                                        n1TextBox.Text = lastConfig[0, 1].ToString();
                                        fVCO1TextBox.Text = ((Convert.ToDouble(FinTextBox.Text) * lastConfig[0, 1]) / lastConfig[0, 0]).ToString();
                                    }
                                    // Each block runs this same sequence: record last values, sync
                                    // the GUI from DevSelectForm.memory.register, write the
                                    // registers to the EVM, then redraw the bit viewer.
                                    updateLastValues(1, 0);
                                    SyncGUIWithRegisters(ref DevSelectForm.memory.register);
                                    Program.mainForm.WriteRegistersToEVM();
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                }
                                // Index 1, PLL 1 set 1. The steps match the block above, and the
                                // main form shows this set when pLL1ComboBox selects 1.
                                if (pLLInError[1])
                                {
                                    directRegisterForm.pLL1N1TextBox.Text = lastConfig[1, 1].ToString();
                                    directRegisterForm.pLL1P1TextBox.Text = lastConfig[1, 2].ToString();
                                    directRegisterForm.pLL1Q1TextBox.Text = lastConfig[1, 3].ToString();
                                    directRegisterForm.pLL1R1TextBox.Text = lastConfig[1, 4].ToString();
                                    if (fVCOInError[1] < 125)
                                        directRegisterForm.fVCO1_1ComboBox.SelectedIndex = 0;
                                    else if (fVCOInError[1] >= 125 && fVCOInError[1] < 150)
                                        directRegisterForm.fVCO1_1ComboBox.SelectedIndex = 1;
                                    else if (fVCOInError[1] >= 150 && fVCOInError[1] < 175)
                                        directRegisterForm.fVCO1_1ComboBox.SelectedIndex = 2;
                                    else if (fVCOInError[1] >= 175)
                                        directRegisterForm.fVCO1_1ComboBox.SelectedIndex = 3;
                                    if (Program.mainForm.pLL1ComboBox.SelectedIndex == 1)
                                    {
                                        m1TextBox.Text = lastConfig[1, 0].ToString();
                                        n1TextBox.Text = lastConfig[1, 1].ToString();
                                        fVCO1TextBox.Text = ((Convert.ToDouble(FinTextBox.Text) * lastConfig[1, 1]) / lastConfig[1, 0]).ToString();
                                    }
                                    updateLastValues(1, 1);
                                    SyncGUIWithRegisters(ref DevSelectForm.memory.register);
                                    Program.mainForm.WriteRegistersToEVM();
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                }
                                // Index 2, PLL 2 set 0. It is shown on the main form when
                                // pLL2ComboBox selects 0.
                                if (pLLInError[2])
                                {
                                    directRegisterForm.pLL2N0TextBox.Text = lastConfig[2, 1].ToString();
                                    directRegisterForm.pLL2P0TextBox.Text = lastConfig[2, 2].ToString();
                                    directRegisterForm.pLL2Q0TextBox.Text = lastConfig[2, 3].ToString();
                                    directRegisterForm.pLL2R0TextBox.Text = lastConfig[2, 4].ToString();
                                    if (fVCOInError[2] < 125)
                                        directRegisterForm.fVCO2_0ComboBox.SelectedIndex = 0;
                                    else if (fVCOInError[2] >= 125 && fVCOInError[2] < 150)
                                        directRegisterForm.fVCO2_0ComboBox.SelectedIndex = 1;
                                    else if (fVCOInError[2] >= 150 && fVCOInError[2] < 175)
                                        directRegisterForm.fVCO2_0ComboBox.SelectedIndex = 2;
                                    else if (fVCOInError[2] >= 175)
                                        directRegisterForm.fVCO2_0ComboBox.SelectedIndex = 3;
                                    if (Program.mainForm.pLL2ComboBox.SelectedIndex == 0)
                                    {
                                        m2TextBox.Text = lastConfig[2, 0].ToString();
                                        n2TextBox.Text = lastConfig[2, 1].ToString();
                                        fVCO2TextBox.Text = ((Convert.ToDouble(FinTextBox.Text) * lastConfig[2, 1]) / lastConfig[2, 0]).ToString();
                                    }
                                    updateLastValues(2, 0);
                                    SyncGUIWithRegisters(ref DevSelectForm.memory.register);
                                    Program.mainForm.WriteRegistersToEVM();
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                }
                                // Index 3, PLL 2 set 1. It is shown on the main form when
                                // pLL2ComboBox selects 1.
                                if (pLLInError[3])
                                {
                                    directRegisterForm.pLL2N1TextBox.Text = lastConfig[3, 1].ToString();
                                    directRegisterForm.pLL2P1TextBox.Text = lastConfig[3, 2].ToString();
                                    directRegisterForm.pLL2Q1TextBox.Text = lastConfig[3, 3].ToString();
                                    directRegisterForm.pLL2R1TextBox.Text = lastConfig[3, 4].ToString();
                                    if (fVCOInError[3] < 125)
                                        directRegisterForm.fVCO2_1ComboBox.SelectedIndex = 0;
                                    else if (fVCOInError[3] >= 125 && fVCOInError[3] < 150)
                                        directRegisterForm.fVCO2_1ComboBox.SelectedIndex = 1;
                                    else if (fVCOInError[3] >= 150 && fVCOInError[3] < 175)
                                        directRegisterForm.fVCO2_1ComboBox.SelectedIndex = 2;
                                    else if (fVCOInError[3] >= 175)
                                        directRegisterForm.fVCO2_1ComboBox.SelectedIndex = 3;
                                    if (Program.mainForm.pLL2ComboBox.SelectedIndex == 1)
                                    {
                                        m2TextBox.Text = lastConfig[3, 0].ToString();
                                        n2TextBox.Text = lastConfig[3, 1].ToString();
                                        fVCO2TextBox.Text = ((Convert.ToDouble(FinTextBox.Text) * lastConfig[3, 1]) / lastConfig[3, 0]).ToString();
                                    }
                                    updateLastValues(2, 1);
                                    SyncGUIWithRegisters(ref DevSelectForm.memory.register);
                                    Program.mainForm.WriteRegistersToEVM();
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                }
                                // Index 4, PLL 3 set 0. It is shown on the main form when
                                // pLL3ComboBox selects 0.
                                if (pLLInError[4])
                                {
                                    directRegisterForm.pLL3N0TextBox.Text = lastConfig[4, 1].ToString();
                                    directRegisterForm.pLL3P0TextBox.Text = lastConfig[4, 2].ToString();
                                    directRegisterForm.pLL3Q0TextBox.Text = lastConfig[4, 3].ToString();
                                    directRegisterForm.pLL3R0TextBox.Text = lastConfig[4, 4].ToString();
                                    if (fVCOInError[4] < 125)
                                        directRegisterForm.fVCO3_0ComboBox.SelectedIndex = 0;
                                    else if (fVCOInError[4] >= 125 && fVCOInError[4] < 150)
                                        directRegisterForm.fVCO3_0ComboBox.SelectedIndex = 1;
                                    else if (fVCOInError[4] >= 150 && fVCOInError[4] < 175)
                                        directRegisterForm.fVCO3_0ComboBox.SelectedIndex = 2;
                                    else if (fVCOInError[4] >= 175)
                                        directRegisterForm.fVCO3_0ComboBox.SelectedIndex = 3;
                                    if (Program.mainForm.pLL3ComboBox.SelectedIndex == 0)
                                    {
                                        m3TextBox.Text = lastConfig[4, 0].ToString();
                                        n3TextBox.Text = lastConfig[4, 1].ToString();
                                        fVCO3TextBox.Text = ((Convert.ToDouble(FinTextBox.Text) * lastConfig[4, 1]) / lastConfig[4, 0]).ToString();
                                    }
                                    updateLastValues(3, 0);
                                    SyncGUIWithRegisters(ref DevSelectForm.memory.register);
                                    Program.mainForm.WriteRegistersToEVM();
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                }
                                // Index 5, PLL 3 set 1. It is shown on the main form when
                                // pLL3ComboBox selects 1.
                                if (pLLInError[5])
                                {
                                    directRegisterForm.pLL3N1TextBox.Text = lastConfig[5, 1].ToString();
                                    directRegisterForm.pLL3P1TextBox.Text = lastConfig[5, 2].ToString();
                                    directRegisterForm.pLL3Q1TextBox.Text = lastConfig[5, 3].ToString();
                                    directRegisterForm.pLL3R1TextBox.Text = lastConfig[5, 4].ToString();
                                    if (fVCOInError[5] < 125)
                                        directRegisterForm.fVCO3_1ComboBox.SelectedIndex = 0;
                                    else if (fVCOInError[5] >= 125 && fVCOInError[5] < 150)
                                        directRegisterForm.fVCO3_1ComboBox.SelectedIndex = 1;
                                    else if (fVCOInError[5] >= 150 && fVCOInError[5] < 175)
                                        directRegisterForm.fVCO3_1ComboBox.SelectedIndex = 2;
                                    else if (fVCOInError[5] >= 175)
                                        directRegisterForm.fVCO3_1ComboBox.SelectedIndex = 3;
                                    if (Program.mainForm.pLL3ComboBox.SelectedIndex == 1)
                                    {
                                        m3TextBox.Text = lastConfig[5, 0].ToString();
                                        n3TextBox.Text = lastConfig[5, 1].ToString();
                                        fVCO3TextBox.Text = ((Convert.ToDouble(FinTextBox.Text) * lastConfig[5, 1]) / lastConfig[5, 0]).ToString();
                                    }
                                    updateLastValues(3, 1);
                                    SyncGUIWithRegisters(ref DevSelectForm.memory.register);
                                    Program.mainForm.WriteRegistersToEVM();
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                }
                                // Index 6, PLL 4 set 0. It is shown on the main form when
                                // pLL4ComboBox selects 0.
                                if (pLLInError[6])
                                {
                                    directRegisterForm.pLL4N0TextBox.Text = lastConfig[6, 1].ToString();
                                    directRegisterForm.pLL4P0TextBox.Text = lastConfig[6, 2].ToString();
                                    directRegisterForm.pLL4Q0TextBox.Text = lastConfig[6, 3].ToString();
                                    directRegisterForm.pLL4R0TextBox.Text = lastConfig[6, 4].ToString();
                                    if (fVCOInError[6] < 125)
                                        directRegisterForm.fVCO4_0ComboBox.SelectedIndex = 0;
                                    else if (fVCOInError[6] >= 125 && fVCOInError[6] < 150)
                                        directRegisterForm.fVCO4_0ComboBox.SelectedIndex = 1;
                                    else if (fVCOInError[6] >= 150 && fVCOInError[6] < 175)
                                        directRegisterForm.fVCO4_0ComboBox.SelectedIndex = 2;
                                    else if (fVCOInError[6] >= 175)
                                        directRegisterForm.fVCO4_0ComboBox.SelectedIndex = 3;
                                    if (Program.mainForm.pLL4ComboBox.SelectedIndex == 0)
                                    {
                                        m4TextBox.Text = lastConfig[6, 0].ToString();
                                        n4TextBox.Text = lastConfig[6, 1].ToString();
                                        fVCO4TextBox.Text = ((Convert.ToDouble(FinTextBox.Text) * lastConfig[6, 1]) / lastConfig[6, 0]).ToString();
                                    }
                                    updateLastValues(4, 0);
                                    SyncGUIWithRegisters(ref DevSelectForm.memory.register);
                                    Program.mainForm.WriteRegistersToEVM();
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                }
                                // Index 7, PLL 4 set 1. It is shown on the main form when
                                // pLL4ComboBox selects 1.
                                if (pLLInError[7])
                                {
                                    directRegisterForm.pLL4N1TextBox.Text = lastConfig[7, 1].ToString();
                                    directRegisterForm.pLL4P1TextBox.Text = lastConfig[7, 2].ToString();
                                    directRegisterForm.pLL4Q1TextBox.Text = lastConfig[7, 3].ToString();
                                    directRegisterForm.pLL4R1TextBox.Text = lastConfig[7, 4].ToString();
                                    if (fVCOInError[7] < 125)
                                        directRegisterForm.fVCO4_1ComboBox.SelectedIndex = 0;
                                    else if (fVCOInError[7] >= 125 && fVCOInError[7] < 150)
                                        directRegisterForm.fVCO4_1ComboBox.SelectedIndex = 1;
                                    else if (fVCOInError[7] >= 150 && fVCOInError[7] < 175)
                                        directRegisterForm.fVCO4_1ComboBox.SelectedIndex = 2;
                                    else if (fVCOInError[7] >= 175)
                                        directRegisterForm.fVCO4_1ComboBox.SelectedIndex = 3;
                                    if (Program.mainForm.pLL4ComboBox.SelectedIndex == 1)
                                    {
                                        m4TextBox.Text = lastConfig[7, 0].ToString();
                                        n4TextBox.Text = lastConfig[7, 1].ToString();
                                        fVCO4TextBox.Text = ((Convert.ToDouble(FinTextBox.Text) * lastConfig[7, 1]) / lastConfig[7, 0]).ToString();
                                    }
                                    updateLastValues(4, 1);
                                    SyncGUIWithRegisters(ref DevSelectForm.memory.register);
                                    Program.mainForm.WriteRegistersToEVM();
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                }
                                // Retry keeps the new Fin and changes the dividers instead. After
                                // the listener flag is cleared, Fin is mirrored to the direct
                                // register form and recorded as lastFin.
                                Program.mainForm.ActiveFvcoListeners = false;
                                directRegisterForm.FinTextBox.Text = Program.mainForm.FinTextBox.Text;
                                lastFin = FinTextBox.Text;
                                RefreshOutputs();
                            }
                            // Ignore keeps the new Fin, re-runs the Fvco leave handler of each
                            // active PLL, and then turns limit validation off.
                            if (result == System.Windows.Forms.DialogResult.Ignore)
                            {
                                directRegisterForm.FinTextBox.Text = Program.mainForm.FinTextBox.Text;
                                lastFin = FinTextBox.Text;
                                // humanFvcoClick is held true only around these direct handler
                                // calls and is reset before RefreshOutputs.
                                humanFvcoClick = true;
                                // Each handler gets its own text box as sender and this event's
                                // args. PLLs marked inactive in pLLActive are skipped.
                                if (pLLActive[0])
                                    this.fVCO1TextBox_Leave(this.fVCO1TextBox, e);
                                if (pLLActive[1])
                                    this.fVCO2TextBox_Leave(this.fVCO2TextBox, e);
                                if (pLLActive[2])
                                    this.fVCO3TextBox_Leave(this.fVCO3TextBox, e);
                                if (pLLActive[3])
                                    this.fVCO4TextBox_Leave(this.fVCO4TextBox, e);
                                humanFvcoClick = false;
                                RefreshOutputs();
                                // Validation is switched off only after the handlers above, so
                                // they run while the checkbox is still checked.
                                validationCheckBox.Checked = false;
                            }
                        }
                        else
                        {
                            // Reached when no set is flagged, validation is off, or a device
                            // refresh is in progress. The new Fin is taken as it is.
                            directRegisterForm.FinTextBox.Text = Program.mainForm.FinTextBox.Text;
                            lastFin = FinTextBox.Text;
                            RefreshOutputs();
                        }
                    }
                    else
                    {
                        // The validator rejected the value, so lastFin goes back into both boxes.
                        FinTextBox.Text = lastFin;
                        directRegisterForm.FinTextBox.Text = lastFin;
                        RefreshOutputs();
                    }
                }
                else
                {
                    FinTextBox.Text = lastFin;
                    directRegisterForm.FinTextBox.Text = lastFin;
                    RefreshOutputs();
                }
            }
            catch
            {
                lastFin = backupFin;
                FinTextBox.Text = lastFin;
                directRegisterForm.FinTextBox.Text = lastFin;
                RefreshOutputs();
                MessageBox.Show("A value could not be read as a number. The previous input frequency has been restored.", "Fin Error");
            }
        }
    }
}
