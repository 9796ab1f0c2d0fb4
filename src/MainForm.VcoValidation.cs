/*
 * Checks the clock-synthesizer settings on MainForm and keeps Fin and the range-checked text boxes
 * consistent. fVCO_load_Validation takes the shared Fin and the N, R, P and Q divider texts on
 * directRegisterForm and computes eight VCO frequencies, two per PLL for four PLLs. When
 * validation is on, it flags the slots of visible PLL panels that fall outside 80–230. It then
 * lets the user either search for an integer Fin that puts every slot in range or turn validation
 * off. The other handlers each check one text box (FVCO 80–230, N 1–4095, M 1–511) and, on
 * failure, restore that box's stored last value. lastFin holds the last accepted Fin, and
 * backupFin lets an exception roll it back.
 */
using System;
using System.Windows.Forms;
using System.Management;
using ZedGraph;

namespace CDCE949Project
{
    public partial class MainForm : Form
    {
		#region Validations_methods
		private void fVCO_load_Validation(object sender, System.EventArgs e)
        {
            // Set only when the Fin search finds nothing and validation is switched off; it stops
            // the signal source selection below from running with the restored Fin.
            bool flag = false;
            // Slot i belongs to PLL i/2+1, output i%2; for example slot 5 is PLL 3, output 1,
            // computed from the pLL3N1/R1/P1/Q1 boxes.
            bool[] invalidRangeValue = new bool[8];
            double[] Fvcos = new double[8];
            // Number of flagged slots; zero skips the dialog entirely, so with validation off the
            // method only recalculates.
            int cont = 0;
            invalidRangeValue[0] = false;
            invalidRangeValue[1] = false;
            invalidRangeValue[2] = false;
            invalidRangeValue[3] = false;
            invalidRangeValue[4] = false;
            invalidRangeValue[5] = false;
            invalidRangeValue[6] = false;
            invalidRangeValue[7] = false;
            // Saved before lastFin can be overwritten a few lines below, so the catch block can
            // put back the value from before this call.
            backupFin = lastFin;
            string msgError = "Fvco out of range(80MHz - 230 MHz) because Fin is not the one that generated this setup. \n \n";
            try
            {
                if (FinTextBox.Text == "") FinTextBox.Text = lastFin;
                // Only when flagValidationFin is zero is the new Fin pushed to the register form
                // and accepted as lastFin; otherwise lastFin keeps its previous value.
                if (flagValidationFin == 0)
                {
                    directRegisterForm.FinTextBox.Text = FinTextBox.Text;
                    lastFin = FinTextBox.Text;
                }
                // calculateFvco receives Fin and one output's N, R, P and Q and writes its result
                // into the Fvcos slot through the ref argument; these eight calls fill every slot
                // regardless of panel visibility.
                CalculatorForm.calculateFvco(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(directRegisterForm.pLL1N0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL1R0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL1P0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL1Q0TextBox.Text), ref Fvcos[0]);
                CalculatorForm.calculateFvco(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(directRegisterForm.pLL1N1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL1R1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL1P1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL1Q1TextBox.Text), ref Fvcos[1]);

                CalculatorForm.calculateFvco(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(directRegisterForm.pLL2N0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL2R0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL2P0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL2Q0TextBox.Text), ref Fvcos[2]);
                CalculatorForm.calculateFvco(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(directRegisterForm.pLL2N1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL2R1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL2P1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL2Q1TextBox.Text), ref Fvcos[3]);

                CalculatorForm.calculateFvco(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(directRegisterForm.pLL3N0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL3R0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL3P0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL3Q0TextBox.Text), ref Fvcos[4]);
                CalculatorForm.calculateFvco(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(directRegisterForm.pLL3N1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL3R1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL3P1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL3Q1TextBox.Text), ref Fvcos[5]);

                CalculatorForm.calculateFvco(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(directRegisterForm.pLL4N0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL4R0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL4P0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL4Q0TextBox.Text), ref Fvcos[6]);
                CalculatorForm.calculateFvco(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(directRegisterForm.pLL4N1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL4R1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL4P1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL4Q1TextBox.Text), ref Fvcos[7]);

                // Range flags are raised only in validation mode and only for PLL panels that are
                // visible, so a hidden PLL with a bad Fvco never triggers the dialog.
                if (Program.mainForm.validationCheckBox.Checked)
                {
                    if (Program.mainForm.pLL1Panel.Visible)
                    {
                        // The NaN test is needed because every comparison with NaN is false, so a
                        // NaN result would otherwise slip past the range test.
                        if (Fvcos[0] < 80 || Fvcos[0] > 230 || Double.IsNaN(Fvcos[0]))
                        {
                            invalidRangeValue[0] = true;
                            cont++;
                        }
                        if (Fvcos[1] < 80 || Fvcos[1] > 230 || Double.IsNaN(Fvcos[1]))
                        {
                            invalidRangeValue[1] = true;
                            cont++;
                        }
                    }
                    if (Program.mainForm.pLL2Panel.Visible)
                    {
                        if (Fvcos[2] < 80 || Fvcos[2] > 230 || Double.IsNaN(Fvcos[2]))
                        {
                            invalidRangeValue[2] = true;
                            cont++;
                        }
                        if (Fvcos[3] < 80 || Fvcos[3] > 230 || Double.IsNaN(Fvcos[3]))
                        {
                            invalidRangeValue[3] = true;
                            cont++;
                        }
                    }
                    if (Program.mainForm.pLL3Panel.Visible)
                    {
                        if (Fvcos[4] < 80 || Fvcos[4] > 230 || Double.IsNaN(Fvcos[4]))
                        {
                            invalidRangeValue[4] = true;
                            cont++;
                        }
                        if (Fvcos[5] < 80 || Fvcos[5] > 230 || Double.IsNaN(Fvcos[5]))
                        {
                            invalidRangeValue[5] = true;
                            cont++;
                        }
                    }
                    if (Program.mainForm.pLL4Panel.Visible)
                    {
                        if (Fvcos[6] < 80 || Fvcos[6] > 230 || Double.IsNaN(Fvcos[6]))
                        {
                            invalidRangeValue[6] = true;
                            cont++;
                        }
                        if (Fvcos[7] < 80 || Fvcos[7] > 230 || Double.IsNaN(Fvcos[7]))
                        {
                            invalidRangeValue[7] = true;
                            cont++;
                        }
                    }
                }
                // At least one visible slot failed, so the user gets a list of failing outputs and
                // a choice of how to resolve it.
                if (cont != 0)
                {
                    DialogResult dialogResult;
                    for (int i = 0; i < 8; i++)
                        if (invalidRangeValue[i]) msgError = msgError + " - Fvco_" + i % 2 + " PLL " + (i / 2 + 1) + " is out of range. \n";
                    msgError = msgError + " \n OK       Correct this by modifying Fin. \n Cancel  Turn off the Limit Validation Mode.";
                    // OK starts the Fin search below; Cancel keeps the current Fin and turns
                    // validation off.
                    dialogResult = MessageBox.Show(msgError, "Fvco Error", MessageBoxButtons.OKCancel);
                    // Stays true unless the search reaches a Fin for which all eight slots are in
                    // range.
                    bool flag8 = true;
                    if (dialogResult == DialogResult.OK)
                    {
                        // a[k] is true when PLL k+1's group box is both enabled and visible; it
                        // sets the search start and feeds the signal source choice later.
                        bool[] a = new bool[4];
                        a[0] = (Program.mainForm.pLL1GroupBox.Enabled) && (Program.mainForm.pLL1GroupBox.Visible);
                        a[1] = (Program.mainForm.pLL2GroupBox.Enabled) && (Program.mainForm.pLL2GroupBox.Visible);
                        a[2] = (Program.mainForm.pLL3GroupBox.Enabled) && (Program.mainForm.pLL3GroupBox.Visible);
                        a[3] = (Program.mainForm.pLL4GroupBox.Enabled) && (Program.mainForm.pLL4GroupBox.Visible);
                        // Fin candidates are j+1, so the search starts at Fin 8 when any PLL group
                        // is usable, and at Fin 1 when none is.
                        int j = 7;
                        if ((a[0] == false) && (a[1] == false) && (a[2] == false) && (a[3] == false)) j = 0;
                        // Each pass first tests the values computed on the previous pass and then
                        // tries the next Fin. The first pass tests the original Fin, which is
                        // already known to fail, so candidates 8 (or 1) through 160 are the ones
                        // actually tested. When nothing passes, the boxes hold 161 when the loop
                        // exits, until the restore below runs.
                        for (; j <= 160; j++)
                        {
                            // Unlike the counting above, this test requires all eight slots in
                            // range, hidden PLLs included; NaN values fail here because the >=
                            // comparisons are false.
                            if (Fvcos[0] >= 80 && Fvcos[0] <= 230 && Fvcos[1] >= 80 && Fvcos[1] <= 230 && Fvcos[2] >= 80 && Fvcos[2] <= 230 && Fvcos[3] >= 80 && Fvcos[3] <= 230 && Fvcos[4] >= 80 && Fvcos[4] <= 230 && Fvcos[5] >= 80 && Fvcos[5] <= 230 && Fvcos[6] >= 80 && Fvcos[6] <= 230 && Fvcos[7] >= 80 && Fvcos[7] <= 230)
                            {
                                flag8 = false;
                                break;
                            }
                            // The candidate is written to all three Fin boxes so the register and
                            // calculator forms match; the recalculation reads it back from the
                            // main form's box.
                            FinTextBox.Text = Convert.ToString(j + 1); 
                            Program.mainForm.directRegisterForm.FinTextBox.Text = Convert.ToString(j + 1);
                            Program.mainForm.directRegisterForm.calculatorForm.FinTextBox.Text = Convert.ToString(j + 1);
                            CalculatorForm.calculateFvco(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(directRegisterForm.pLL1N0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL1R0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL1P0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL1Q0TextBox.Text), ref Fvcos[0]);
                            CalculatorForm.calculateFvco(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(directRegisterForm.pLL1N1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL1R1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL1P1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL1Q1TextBox.Text), ref Fvcos[1]);

                            CalculatorForm.calculateFvco(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(directRegisterForm.pLL2N0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL2R0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL2P0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL2Q0TextBox.Text), ref Fvcos[2]);
                            CalculatorForm.calculateFvco(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(directRegisterForm.pLL2N1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL2R1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL2P1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL2Q1TextBox.Text), ref Fvcos[3]);

                            CalculatorForm.calculateFvco(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(directRegisterForm.pLL3N0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL3R0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL3P0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL3Q0TextBox.Text), ref Fvcos[4]);
                            CalculatorForm.calculateFvco(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(directRegisterForm.pLL3N1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL3R1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL3P1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL3Q1TextBox.Text), ref Fvcos[5]);

                            CalculatorForm.calculateFvco(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(directRegisterForm.pLL4N0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL4R0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL4P0TextBox.Text), Convert.ToDouble(directRegisterForm.pLL4Q0TextBox.Text), ref Fvcos[6]);
                            CalculatorForm.calculateFvco(Convert.ToDouble(Program.mainForm.FinTextBox.Text), Convert.ToDouble(directRegisterForm.pLL4N1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL4R1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL4P1TextBox.Text), Convert.ToDouble(directRegisterForm.pLL4Q1TextBox.Text), ref Fvcos[7]);
                        }
                        // No candidate worked, so the earlier accepted Fin is restored in all
                        // three forms, outputs are refreshed, and validation mode is switched off.
                        if (flag8)
                        {
                            MessageBox.Show("There is no valid Fin for this solution, Limit Validation Mode will be deactivated.", "Fin Error", MessageBoxButtons.OK);
                            FinTextBox.Text = Program.mainForm.lastFin; ;
                            Program.mainForm.directRegisterForm.FinTextBox.Text = Program.mainForm.lastFin;
                            Program.mainForm.directRegisterForm.calculatorForm.FinTextBox.Text = Program.mainForm.lastFin;
                            RefreshOutputs();
                            // Marks the failed search so the signal source selection below is
                            // skipped.
                            flag = true;
                            validationCheckBox.Checked = false;
                        }
                        else
                            Program.mainForm.lastFin = FinTextBox.Text;
                        // After a successful search, chooses whether to move the signal source
                        // selection to index 2 based on the new Fin and which PLL groups are
                        // usable.
                        if (!flag)
                        {
                            bool flag11;
                            // flag11 becomes false only when Fin is above 32 and at most 160 and
                            // at least one PLL group is enabled and visible; for example, Fin 100
                            // with PLL1 usable selects index 2.
                            if ((Convert.ToDouble(FinTextBox.Text) > 32) && (Convert.ToDouble(FinTextBox.Text) <= 160))
                            {
                                if (((!pLL1GroupBox.Enabled) || (!pLL1GroupBox.Visible)) && ((!pLL2GroupBox.Enabled) || (!pLL2GroupBox.Visible)) && ((!pLL3GroupBox.Enabled) || (!pLL3GroupBox.Visible)) && ((!pLL4GroupBox.Enabled) || (!pLL4GroupBox.Visible)))
                                    flag11 = true;
                                else
                                    flag11 = false;
                            }
                            else
                                flag11 = true;
                            // The second branch covers Fin from 1 up to but not including 8 with
                            // no usable PLL group; any other combination leaves the selection
                            // unchanged.
                            if (!flag11)
                            {
                                SignalSourceComboBox.SelectedIndex = 2;
                            }
                            else if ((Convert.ToDouble(FinTextBox.Text) >=1 ) && (Convert.ToDouble(FinTextBox.Text) < 8) && ((!a[0]) && (!a[1]) && (!a[2]) && (!a[3])))
                            {
                                SignalSourceComboBox.SelectedIndex = 2;
                            }
                        }
                    }
                    else if (dialogResult == DialogResult.Cancel)
                    {
                        // Cancel accepts the current Fin as lastFin even though its Fvco values
                        // are out of range, because validation is being turned off.
                        lastFin = FinTextBox.Text;
                        Program.mainForm.directRegisterForm.FinTextBox.Text = Program.mainForm.lastFin;
                        Program.mainForm.directRegisterForm.calculatorForm.FinTextBox.Text = Program.mainForm.lastFin;
                        RefreshOutputs();
                        validationCheckBox.Checked = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only lastFin is rolled back here; any Fin text already written to the boxes
                // stays as it was.
                lastFin = backupFin;
                MessageBox.Show("Fvco could not be calculated: " + ex.Message, "Fvco Error", MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// Checks the FVCO box that raised the event against 80–230 inclusive and restores the
        /// stored last value for that box by its name. A sender that is not a TextBox, or text that
        /// cannot be parsed (including empty text), throws into the empty catch, so nothing happens
        /// and no message is shown.
        /// </summary>
        private void fVCOValidation(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(((System.Windows.Forms.TextBox)sender).Text) < 80 || Convert.ToDouble(((System.Windows.Forms.TextBox)sender).Text) > 230)
                {
                    MessageBox.Show("FVCO value out of range (80MHz - 230 MHz)");
                    // Only these four names are restored; any other box named differently gets the
                    // message but keeps its out-of-range text.
                    if (((System.Windows.Forms.TextBox)sender).Name == "fVCO1TextBox") fVCO1TextBox.Text = lastFVCO1;
                    else if (((System.Windows.Forms.TextBox)sender).Name == "fVCO2TextBox") fVCO2TextBox.Text = lastFVCO2;
                    else if (((System.Windows.Forms.TextBox)sender).Name == "fVCO3TextBox") fVCO3TextBox.Text = lastFVCO3;
                    else if (((System.Windows.Forms.TextBox)sender).Name == "fVCO4TextBox") fVCO4TextBox.Text = lastFVCO4;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// The key-press form of the FVCO check runs only when the pressed key is carriage return
        /// (Enter); all other keys pass through untouched.
        /// </summary>
        private void fVCOValidation(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)13)
                {
                    if (Convert.ToDouble(((System.Windows.Forms.TextBox)sender).Text) < 80 || Convert.ToDouble(((System.Windows.Forms.TextBox)sender).Text) > 230)
                    {
                        MessageBox.Show("FVCO value out of range (80MHz - 230 MHz)");
                        if (((System.Windows.Forms.TextBox)sender).Name == "fVCO1TextBox") fVCO1TextBox.Text = lastFVCO1;
                        else if (((System.Windows.Forms.TextBox)sender).Name == "fVCO2TextBox") fVCO2TextBox.Text = lastFVCO2;
                        else if (((System.Windows.Forms.TextBox)sender).Name == "fVCO3TextBox") fVCO3TextBox.Text = lastFVCO3;
                        else if (((System.Windows.Forms.TextBox)sender).Name == "fVCO4TextBox") fVCO4TextBox.Text = lastFVCO4;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Checks an N box against 1–4095 inclusive; 4096 is rejected and 4095 accepted, and since
        /// the text is parsed as a double, a fractional value such as 2.5 also passes.
        /// </summary>
        private void nValidation(object sender, System.EventArgs e)
        {
            try
            {
                // An empty or non-numeric entry throws here and is swallowed by the empty catch,
                // leaving the text in place without a message.
                if (Convert.ToDouble(((System.Windows.Forms.TextBox)sender).Text) < 1 || Convert.ToDouble(((System.Windows.Forms.TextBox)sender).Text) > 4095)
                {
                    MessageBox.Show("N value out of range (1 - 4095)");
                    if (((System.Windows.Forms.TextBox)sender).Name == "n1TextBox") n1TextBox.Text = lastN1;
                    else if (((System.Windows.Forms.TextBox)sender).Name == "n2TextBox") n2TextBox.Text = lastN2;
                    else if (((System.Windows.Forms.TextBox)sender).Name == "n3TextBox") n3TextBox.Text = lastN3;
                    else if (((System.Windows.Forms.TextBox)sender).Name == "n4TextBox") n4TextBox.Text = lastN4;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Enter-key form of the N check; any other key is ignored.
        /// </summary>
        private void nValidation(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)13)
                {
                    if (Convert.ToDouble(((System.Windows.Forms.TextBox)sender).Text) < 1 || Convert.ToDouble(((System.Windows.Forms.TextBox)sender).Text) > 4095)
                    {
                        MessageBox.Show("N value out of range (1 - 4095)");
                        if (((System.Windows.Forms.TextBox)sender).Name == "n1TextBox") n1TextBox.Text = lastN1;
                        else if (((System.Windows.Forms.TextBox)sender).Name == "n2TextBox") n2TextBox.Text = lastN2;
                        else if (((System.Windows.Forms.TextBox)sender).Name == "n3TextBox") n3TextBox.Text = lastN3;
                        else if (((System.Windows.Forms.TextBox)sender).Name == "n4TextBox") n4TextBox.Text = lastN4;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Checks an M box against 1–511 inclusive and restores the matching lastM value on
        /// failure; parse and cast failures are silently ignored, as in the other checks.
        /// </summary>
        private void mValidation(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(((System.Windows.Forms.TextBox)sender).Text) < 1 || Convert.ToDouble(((System.Windows.Forms.TextBox)sender).Text) > 511)
                {
                    MessageBox.Show("M value out of range (1 - 511)");
                    if (((System.Windows.Forms.TextBox)sender).Name == "m1TextBox") m1TextBox.Text = lastM1;
                    else if (((System.Windows.Forms.TextBox)sender).Name == "m2TextBox") m2TextBox.Text = lastM2;
                    else if (((System.Windows.Forms.TextBox)sender).Name == "m3TextBox") m3TextBox.Text = lastM3;
                    else if (((System.Windows.Forms.TextBox)sender).Name == "m4TextBox") m4TextBox.Text = lastM4;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Enter-key form of the M check; any other key is ignored.
        /// </summary>
        private void mValidation(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)13)
                {
                    if (Convert.ToDouble(((System.Windows.Forms.TextBox)sender).Text) < 1 || Convert.ToDouble(((System.Windows.Forms.TextBox)sender).Text) > 511)
                    {
                        MessageBox.Show("M value out of range (1 - 511)");
                        if (((System.Windows.Forms.TextBox)sender).Name == "m1TextBox") m1TextBox.Text = lastM1;
                        else if (((System.Windows.Forms.TextBox)sender).Name == "m2TextBox") m2TextBox.Text = lastM2;
                        else if (((System.Windows.Forms.TextBox)sender).Name == "m3TextBox") m3TextBox.Text = lastM3;
                        else if (((System.Windows.Forms.TextBox)sender).Name == "m4TextBox") m4TextBox.Text = lastM4;
                    }
                }
            }
            catch
            {
            }
        }
		#endregion
	}
}
