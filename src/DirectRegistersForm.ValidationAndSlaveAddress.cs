/*
 * Checks numbers typed into the PLL P, Q, R and N boxes and the input-frequency box against fixed
 * ranges, showing a message and putting back an earlier value when a number falls outside. The
 * KeyPress overloads check only when Enter is pressed, while the EventArgs overloads check each
 * time their event fires. The values to restore come from the last* fields, which
 * DirectRegistersForm_VisibleChanged fills from the boxes when the form becomes visible; the FIn
 * checks use the main form's lastFin instead and report through its flagValidationFin. The form
 * hides itself instead of closing, backs up register memory sized for the chosen device, and
 * mirrors some controls onto the main form. A committed slave address is merged into register 1 in
 * memory, shown in the bit viewer and, with live update on, written to the board and folded into
 * the stored device address.
 */
using System;
using System.Windows.Forms;

namespace CDCE949Project
{
    public partial class DirectRegistersForm : Form
    {
        // validation
        private void pValidation(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Character 13 is carriage return, so the range check runs only on Enter. Other
                // keys pass through untouched, because e.Handled is never set.
                if (e.KeyChar == 13)
                {
                    // The accepted range is 1 to 7 inclusive, compared as a double, so 3.5 passes
                    // while 0 and 8 fail. Example: typing 9 and pressing Enter shows the message,
                    // then the matching last* value is put back.
                    if (Convert.ToDouble(((TextBox)sender).Text) < 1 || Convert.ToDouble(((TextBox)sender).Text) > 7)
                    {
                        MessageBox.Show("P value out of range (1 - 7)");
                        // The sender's Name selects which last* field to restore. A sender whose
                        // name is not one of the eight keeps its out-of-range text after the
                        // message closes.
                        if (((TextBox)sender).Name == "pLL1P0TextBox")
                            pLL1P0TextBox.Text = lastP1_0;
                        else if (((TextBox)sender).Name == "pLL2P0TextBox")
                            pLL2P0TextBox.Text = lastP2_0;
                        else if (((TextBox)sender).Name == "pLL3P0TextBox")
                            pLL3P0TextBox.Text = lastP3_0;
                        else if (((TextBox)sender).Name == "pLL4P0TextBox")
                            pLL4P0TextBox.Text = lastP4_0;
                        else if (((TextBox)sender).Name == "pLL1P1TextBox")
                            pLL1P1TextBox.Text = lastP1_1;
                        else if (((TextBox)sender).Name == "pLL2P1TextBox")
                            pLL2P1TextBox.Text = lastP2_1;
                        else if (((TextBox)sender).Name == "pLL3P1TextBox")
                            pLL3P1TextBox.Text = lastP3_1;
                        else if (((TextBox)sender).Name == "pLL4P1TextBox")
                            pLL4P1TextBox.Text = lastP4_1;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Q check that runs on any event raised with plain EventArgs, with no key test. The range
        /// is 16 to 63 inclusive, and it uses the same restore-by-name scheme and swallowed parse
        /// errors as the P check.
        /// </summary>
        private void qValidation(object sender, System.EventArgs e)
        {
            try
            {
                // Example: 15 or 64 is rejected and restored, while 16 and 63 pass. A passing
                // value is not copied into the last* fields, so the fallback remains the value
                // captured when the form was last shown.
                if (Convert.ToDouble(((TextBox)sender).Text) < 16 || Convert.ToDouble(((TextBox)sender).Text) > 63)
                {
                    MessageBox.Show("Q value out of range (16 - 63)");
                    if (((TextBox)sender).Name == "pLL1Q0TextBox")
                        pLL1Q0TextBox.Text = lastQ1_0;
                    else if (((TextBox)sender).Name == "pLL2Q0TextBox")
                        pLL2Q0TextBox.Text = lastQ2_0;
                    else if (((TextBox)sender).Name == "pLL3Q0TextBox")
                        pLL3Q0TextBox.Text = lastQ3_0;
                    else if (((TextBox)sender).Name == "pLL4Q0TextBox")
                        pLL4Q0TextBox.Text = lastQ4_0;
                    else if (((TextBox)sender).Name == "pLL1Q1TextBox")
                        pLL1Q1TextBox.Text = lastQ1_1;
                    else if (((TextBox)sender).Name == "pLL2Q1TextBox")
                        pLL2Q1TextBox.Text = lastQ2_1;
                    else if (((TextBox)sender).Name == "pLL3Q1TextBox")
                        pLL3Q1TextBox.Text = lastQ3_1;
                    else if (((TextBox)sender).Name == "pLL4Q1TextBox")
                        pLL4Q1TextBox.Text = lastQ4_1;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Enter-key variant of the Q check, with the same bounds and the same restore map, applied
        /// only on carriage return.
        /// </summary>
        private void qValidation(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == 13)
                {
                    if (Convert.ToDouble(((TextBox)sender).Text) < 16 || Convert.ToDouble(((TextBox)sender).Text) > 63)
                    {
                        MessageBox.Show("Q value out of range (16 - 63)");
                        if (((TextBox)sender).Name == "pLL1Q0TextBox")
                            pLL1Q0TextBox.Text = lastQ1_0;
                        else if (((TextBox)sender).Name == "pLL2Q0TextBox")
                            pLL2Q0TextBox.Text = lastQ2_0;
                        else if (((TextBox)sender).Name == "pLL3Q0TextBox")
                            pLL3Q0TextBox.Text = lastQ3_0;
                        else if (((TextBox)sender).Name == "pLL4Q0TextBox")
                            pLL4Q0TextBox.Text = lastQ4_0;
                        else if (((TextBox)sender).Name == "pLL1Q1TextBox")
                            pLL1Q1TextBox.Text = lastQ1_1;
                        else if (((TextBox)sender).Name == "pLL2Q1TextBox")
                            pLL2Q1TextBox.Text = lastQ2_1;
                        else if (((TextBox)sender).Name == "pLL3Q1TextBox")
                            pLL3Q1TextBox.Text = lastQ3_1;
                        else if (((TextBox)sender).Name == "pLL4Q1TextBox")
                            pLL4Q1TextBox.Text = lastQ4_1;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// R check with a range of 0 to 511 inclusive. Example: -1 fails, and 511, nine bits all
        /// set, passes.
        /// </summary>
        private void rValidation(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(((TextBox)sender).Text) < 0 || Convert.ToDouble(((TextBox)sender).Text) > 511)
                {
                    MessageBox.Show("R value out of range (0 - 511)");
                    if (((TextBox)sender).Name == "pLL1R0TextBox")
                        pLL1R0TextBox.Text = lastR1_0;
                    else if (((TextBox)sender).Name == "pLL2R0TextBox")
                        pLL2R0TextBox.Text = lastR2_0;
                    else if (((TextBox)sender).Name == "pLL3R0TextBox")
                        pLL3R0TextBox.Text = lastR3_0;
                    else if (((TextBox)sender).Name == "pLL4R0TextBox")
                        pLL4R0TextBox.Text = lastR4_0;
                    else if (((TextBox)sender).Name == "pLL1R1TextBox")
                        pLL1R1TextBox.Text = lastR1_1;
                    else if (((TextBox)sender).Name == "pLL2R1TextBox")
                        pLL2R1TextBox.Text = lastR2_1;
                    else if (((TextBox)sender).Name == "pLL3R1TextBox")
                        pLL3R1TextBox.Text = lastR3_1;
                    else if (((TextBox)sender).Name == "pLL4R1TextBox")
                        pLL4R1TextBox.Text = lastR4_1;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Enter-key variant of the R check, with the same 0 to 511 bounds and restore map.
        /// </summary>
        private void rValidation(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == 13)
                {
                    if (Convert.ToDouble(((TextBox)sender).Text) < 0 || Convert.ToDouble(((TextBox)sender).Text) > 511)
                    {
                        MessageBox.Show("R value out of range (0 - 511)");
                        if (((TextBox)sender).Name == "pLL1R0TextBox")
                            pLL1R0TextBox.Text = lastR1_0;
                        else if (((TextBox)sender).Name == "pLL2R0TextBox")
                            pLL2R0TextBox.Text = lastR2_0;
                        else if (((TextBox)sender).Name == "pLL3R0TextBox")
                            pLL3R0TextBox.Text = lastR3_0;
                        else if (((TextBox)sender).Name == "pLL4R0TextBox")
                            pLL4R0TextBox.Text = lastR4_0;
                        else if (((TextBox)sender).Name == "pLL1R1TextBox")
                            pLL1R1TextBox.Text = lastR1_1;
                        else if (((TextBox)sender).Name == "pLL2R1TextBox")
                            pLL2R1TextBox.Text = lastR2_1;
                        else if (((TextBox)sender).Name == "pLL3R1TextBox")
                            pLL3R1TextBox.Text = lastR3_1;
                        else if (((TextBox)sender).Name == "pLL4R1TextBox")
                            pLL4R1TextBox.Text = lastR4_1;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// N check with a range of 1 to 4095 inclusive. Example: 0 fails, and 4095, the largest
        /// twelve-bit value, passes.
        /// </summary>
        private void nValidation(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(((TextBox)sender).Text) < 1 || Convert.ToDouble(((TextBox)sender).Text) > 4095)
                {
                    MessageBox.Show("N value out of range (1 - 4095)");
                    if (((TextBox)sender).Name == "pLL1N0TextBox")
                        pLL1N0TextBox.Text = lastN1_0;
                    else if (((TextBox)sender).Name == "pLL2N0TextBox")
                        pLL2N0TextBox.Text = lastN2_0;
                    else if (((TextBox)sender).Name == "pLL3N0TextBox")
                        pLL3N0TextBox.Text = lastN3_0;
                    else if (((TextBox)sender).Name == "pLL4N0TextBox")
                        pLL4N0TextBox.Text = lastN4_0;
                    else if (((TextBox)sender).Name == "pLL1N1TextBox")
                        pLL1N1TextBox.Text = lastN1_1;
                    else if (((TextBox)sender).Name == "pLL2N1TextBox")
                        pLL2N1TextBox.Text = lastN2_1;
                    else if (((TextBox)sender).Name == "pLL3N1TextBox")
                        pLL3N1TextBox.Text = lastN3_1;
                    else if (((TextBox)sender).Name == "pLL4N1TextBox")
                        pLL4N1TextBox.Text = lastN4_1;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Enter-key variant of the N check, with the same 1 to 4095 bounds and restore map.
        /// </summary>
        private void nValidation(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == 13)
                {
                    if (Convert.ToDouble(((TextBox)sender).Text) < 1 || Convert.ToDouble(((TextBox)sender).Text) > 4095)
                    {
                        MessageBox.Show("N value out of range (1 - 4095)");
                        if (((TextBox)sender).Name == "pLL1N0TextBox")
                            pLL1N0TextBox.Text = lastN1_0;
                        else if (((TextBox)sender).Name == "pLL2N0TextBox")
                            pLL2N0TextBox.Text = lastN2_0;
                        else if (((TextBox)sender).Name == "pLL3N0TextBox")
                            pLL3N0TextBox.Text = lastN3_0;
                        else if (((TextBox)sender).Name == "pLL4N0TextBox")
                            pLL4N0TextBox.Text = lastN4_0;
                        else if (((TextBox)sender).Name == "pLL1N1TextBox")
                            pLL1N1TextBox.Text = lastN1_1;
                        else if (((TextBox)sender).Name == "pLL2N1TextBox")
                            pLL2N1TextBox.Text = lastN2_1;
                        else if (((TextBox)sender).Name == "pLL3N1TextBox")
                            pLL3N1TextBox.Text = lastN3_1;
                        else if (((TextBox)sender).Name == "pLL4N1TextBox")
                            pLL4N1TextBox.Text = lastN4_1;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Validates the FIn box against bounds chosen from main form state. Unlike the PLL checks,
        /// it always restores FinTextBox whatever the sender, and it restores from
        /// mainForm.lastFin. It records the outcome in mainForm.flagValidationFin: 1 after a
        /// rejection, 0 after a pass.
        /// </summary>
        private void finValidation(object sender, System.EventArgs e)
        {
            try 
            {
                // Signal source index 0 or 1 allows 8 to 32. Example: 40 is rejected, the flag
                // becomes 1 and FinTextBox is reset to lastFin.
                if (Program.mainForm.SignalSourceComboBox.SelectedIndex == 0 || Program.mainForm.SignalSourceComboBox.SelectedIndex == 1)
                {
                    if (Convert.ToDouble(((TextBox)sender).Text) < 8 || Convert.ToDouble(((TextBox)sender).Text) > 32)
                    {
                        // While the wizard's generateButtonFlag is set, only the dialog is
                        // suppressed. The flag and the restore still happen, so the rejection is
                        // recorded without a message.
                        if (!Program.wizardForm.generateButtonFlag)
                            MessageBox.Show("FIn value out of range (8 MHz - 32 MHz)");
                        Program.mainForm.flagValidationFin = 1;
                        FinTextBox.Text = Program.mainForm.lastFin;
                    }
                    else
                        Program.mainForm.flagValidationFin = 0;
                }
                else if (Program.mainForm.SignalSourceComboBox.SelectedIndex == 2 && (Program.mainForm.pLL1GroupBox.Enabled || Program.mainForm.pLL2GroupBox.Enabled || Program.mainForm.pLL3GroupBox.Enabled || Program.mainForm.pLL4GroupBox.Enabled))
                {
                    // Source index 2 with at least one of the four PLL group boxes enabled allows
                    // 8 to 160. Example: 5 is rejected.
                    if (Convert.ToDouble(((TextBox)sender).Text) < 8 || Convert.ToDouble(((TextBox)sender).Text) > 160)
                    {
                        MessageBox.Show("FIn value out of range (8 MHz - 160 MHz)");
                        Program.mainForm.flagValidationFin = 1;
                        FinTextBox.Text = Program.mainForm.lastFin;
                    }
                    else
                        Program.mainForm.flagValidationFin = 0;
                }
                else if (Program.mainForm.SignalSourceComboBox.SelectedIndex == 2 && (!Program.mainForm.pLL1GroupBox.Enabled && !Program.mainForm.pLL2GroupBox.Enabled && !Program.mainForm.pLL3GroupBox.Enabled && !Program.mainForm.pLL4GroupBox.Enabled))
                {
                    // Source index 2 with all four group boxes disabled lowers the bound to 0,
                    // allowing 0 to 160. Any other source index matches no branch, leaving the
                    // text and flagValidationFin unchanged.
                    if (Convert.ToDouble(((TextBox)sender).Text) < 0 || Convert.ToDouble(((TextBox)sender).Text) > 160)
                    {
                        MessageBox.Show("FIn value out of range (0 MHz - 160 MHz)");
                        Program.mainForm.flagValidationFin = 1;
                        FinTextBox.Text = Program.mainForm.lastFin;
                    }
                    else
                        Program.mainForm.flagValidationFin = 0;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Enter-key variant of the FIn check with the same three branches. It shows the message
        /// regardless of the wizard's generateButtonFlag.
        /// </summary>
        private void finValidation(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == 13)
                {
                    if (Program.mainForm.SignalSourceComboBox.SelectedIndex == 0 || Program.mainForm.SignalSourceComboBox.SelectedIndex == 1)
                    {
                        if (Convert.ToDouble(((TextBox)sender).Text) < 8 || Convert.ToDouble(((TextBox)sender).Text) > 32)
                        {
                            MessageBox.Show("FIn value out of range (8 MHz - 32 MHz)");
                            Program.mainForm.flagValidationFin = 1;
                            FinTextBox.Text = Program.mainForm.lastFin;
                        }
                        else
                            Program.mainForm.flagValidationFin = 0;
                    }
                    else if (Program.mainForm.SignalSourceComboBox.SelectedIndex == 2 && (Program.mainForm.pLL1GroupBox.Enabled || Program.mainForm.pLL2GroupBox.Enabled || Program.mainForm.pLL3GroupBox.Enabled || Program.mainForm.pLL4GroupBox.Enabled))
                    {
                        if (Convert.ToDouble(((TextBox)sender).Text) < 8 || Convert.ToDouble(((TextBox)sender).Text) > 160)
                        {
                            MessageBox.Show("FIn value out of range (8 MHz - 160 MHz)");
                            Program.mainForm.flagValidationFin = 1;
                            FinTextBox.Text = Program.mainForm.lastFin;
                        }
                        else
                            Program.mainForm.flagValidationFin = 0;
                    }
                    else if (Program.mainForm.SignalSourceComboBox.SelectedIndex == 2 && (!Program.mainForm.pLL1GroupBox.Enabled && !Program.mainForm.pLL2GroupBox.Enabled && !Program.mainForm.pLL3GroupBox.Enabled && !Program.mainForm.pLL4GroupBox.Enabled))
                    {
                        if (Convert.ToDouble(((TextBox)sender).Text) < 0 || Convert.ToDouble(((TextBox)sender).Text) > 160)
                        {
                            MessageBox.Show("FIn value out of range (0 MHz - 160 MHz)");
                            Program.mainForm.flagValidationFin = 1;
                            FinTextBox.Text = Program.mainForm.lastFin;
                        }
                        else
                            Program.mainForm.flagValidationFin = 0;
                    }
                }
            }
            catch
            { }
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == 0x0010) // Trap WM_CLOSE
            {
                // The message is not passed on, so the close button never closes or disposes the
                // form. The same instance and its fields survive to be shown again. Hiding raises
                // VisibleChanged with Visible false, which takes no snapshot.
                this.Hide();
            }
            else
                base.WndProc(ref m);
        }

        /// <summary>
        /// Copies register memory into DevSelectForm.backupRegisters, with the array length chosen
        /// by the device name found in the selected item's text. It reads the item that is selected
        /// when the box is clicked.
        /// </summary>
        private void DevSelectComboBox_Click(object sender, EventArgs e)
        {
            UInt32 i;
            // Characters 8 to 14 are compared first, then the second switch compares characters 0
            // to 6. Whichever position holds a known name sets the backup, and if both do, the
            // second switch's array replaces the first. If neither matches, backupRegisters is
            // left as it was.
            switch (DevSelectComboBox.SelectedItem.ToString().Substring(8, 7))
            {
                case "CDCE913":
                    // Array lengths per name are 31, 47, 63 and 79 for CDCE913, CDCE925, CDCE937
                    // and CDCE949.
                    DevSelectForm.backupRegisters = new UInt32[31];
                    // i runs from 1 to Length inclusive and fills slot i - 1, so register[0] is
                    // skipped. Example for CDCE913: slots 0 to 30 receive register[1] to
                    // register[31].
                    for (i = 1; i <= DevSelectForm.backupRegisters.Length; i++)
                        DevSelectForm.backupRegisters[i - 1] = DevSelectForm.memory.register[i];
                    break;
                case "CDCE925":
                    DevSelectForm.backupRegisters = new UInt32[47];
                    for (i = 1; i <= DevSelectForm.backupRegisters.Length; i++)
                        DevSelectForm.backupRegisters[i - 1] = DevSelectForm.memory.register[i];
                    break;
                case "CDCE937":
                    DevSelectForm.backupRegisters = new UInt32[63];
                    for (i = 1; i <= DevSelectForm.backupRegisters.Length; i++)
                        DevSelectForm.backupRegisters[i - 1] = DevSelectForm.memory.register[i];
                    break;
                case "CDCE949":
                    DevSelectForm.backupRegisters = new UInt32[79];
                    for (i = 1; i <= DevSelectForm.backupRegisters.Length; i++)
                        DevSelectForm.backupRegisters[i - 1] = DevSelectForm.memory.register[i];
                    break;
            }
            switch (DevSelectComboBox.SelectedItem.ToString().Substring(0, 7))
            {
                case "CDCE913":
                    DevSelectForm.backupRegisters = new UInt32[31];
                    for (i = 1; i <= DevSelectForm.backupRegisters.Length; i++)
                        DevSelectForm.backupRegisters[i - 1] = DevSelectForm.memory.register[i];
                    break;
                case "CDCE925":
                    DevSelectForm.backupRegisters = new UInt32[47];
                    for (i = 1; i <= DevSelectForm.backupRegisters.Length; i++)
                        DevSelectForm.backupRegisters[i - 1] = DevSelectForm.memory.register[i];
                    break;
                case "CDCE937":
                    DevSelectForm.backupRegisters = new UInt32[63];
                    for (i = 1; i <= DevSelectForm.backupRegisters.Length; i++)
                        DevSelectForm.backupRegisters[i - 1] = DevSelectForm.memory.register[i];
                    break;
                case "CDCE949":
                    DevSelectForm.backupRegisters = new UInt32[79];
                    for (i = 1; i <= DevSelectForm.backupRegisters.Length; i++)
                        DevSelectForm.backupRegisters[i - 1] = DevSelectForm.memory.register[i];
                    break;
            }
        }

        private void button8_Click(object sender, EventArgs e)
        {
            // PerformClick raises the main form button's Click, so this button runs whatever
            // handlers that button has.
            Program.mainForm.eEPROmWriteButton.PerformClick();
        }

        private void DirectRegistersForm_VisibleChanged(object sender, EventArgs e)
        {
            // The snapshot is taken only when the form becomes visible, not when it hides. These
            // are the values the P, Q, R and N checks put back on rejection. None of those checks
            // updates them on a pass, so a later rejection reverts to the value shown when the
            // form opened.
            if (Visible)
            {
                lastP1_0 = pLL1P0TextBox.Text;
                lastP2_0 = pLL2P0TextBox.Text;
                lastP3_0 = pLL3P0TextBox.Text;
                lastP4_0 = pLL4P0TextBox.Text;
                lastP1_1 = pLL1P1TextBox.Text;
                lastP2_1 = pLL2P1TextBox.Text;
                lastP3_1 = pLL3P1TextBox.Text;
                lastP4_1 = pLL4P1TextBox.Text;
                lastQ1_0 = pLL1Q0TextBox.Text;
                lastQ2_0 = pLL2Q0TextBox.Text;
                lastQ3_0 = pLL3Q0TextBox.Text;
                lastQ4_0 = pLL4Q0TextBox.Text;
                lastQ1_1 = pLL1Q1TextBox.Text;
                lastQ2_1 = pLL2Q1TextBox.Text;
                lastQ3_1 = pLL3Q1TextBox.Text;
                lastQ4_1 = pLL4Q1TextBox.Text;
                lastR1_0 = pLL1R0TextBox.Text;
                lastR2_0 = pLL2R0TextBox.Text;
                lastR3_0 = pLL3R0TextBox.Text;
                lastR4_0 = pLL4R0TextBox.Text;
                lastR1_1 = pLL1R1TextBox.Text;
                lastR2_1 = pLL2R1TextBox.Text;
                lastR3_1 = pLL3R1TextBox.Text;
                lastR4_1 = pLL4R1TextBox.Text;
                lastN1_0 = pLL1N0TextBox.Text;
                lastN2_0 = pLL2N0TextBox.Text;
                lastN3_0 = pLL3N0TextBox.Text;
                lastN4_0 = pLL4N0TextBox.Text;
                lastN1_1 = pLL1N1TextBox.Text;
                lastN2_1 = pLL2N1TextBox.Text;
                lastN3_1 = pLL3N1TextBox.Text;
                lastN4_1 = pLL4N1TextBox.Text;
            }
        }

        private void validationDRCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Setting the main form's box raises its CheckedChanged when the value differs, so its
            // handlers run as if the user had clicked it.
            Program.mainForm.validationCheckBox.Checked = validationDRCheckBox.Checked;
        }

        private void slaveAddressTextBox_TextChanged(object sender, EventArgs e)
        {
            // Each text change hands the box to the wizard form's ValidateBinaryTextBox.
            Program.wizardForm.ValidateBinaryTextBox(slaveAddressTextBox);
        }

        /// <summary>
        /// Commits the slave-address bits on Enter, using the same steps as the Leave handler
        /// below.
        /// </summary>
        private void slaveAddressTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == 13)
                {
                    // Empty text is not parsed; the box reverts to lastSlaveAddress instead.
                    // Non-empty text that Convert.ToUInt32 cannot parse throws at the merge and is
                    // swallowed. By then lastSlaveAddress and the main form's box already hold the
                    // new text.
                    if (slaveAddressTextBox.Text != "" && slaveAddressTextBox.Text != null)
                    {
                        lastSlaveAddress = slaveAddressTextBox.Text;
                        Program.mainForm.slaveAddressTextBox.Text = slaveAddressTextBox.Text;
                        // Register 1 is read from memory first so that its other bits survive the
                        // merge.
                        DevSelectForm.memory.ReadRegisterFromMemory(1, ref directRegisterValue0);
                        // The mask 0xFC keeps bits 2 to 7 and clears bits 0 and 1 before the typed
                        // number is OR-ed in. Example: register 0x81 with text "2" gives 0x81 &
                        // 0xFC = 0x80, then 0x80 | 2 = 0x82. The typed number itself is not
                        // masked.
                        directRegisterValue0 = (directRegisterValue0 & 0xFC)
                                                 |  Convert.ToUInt32(slaveAddressTextBox.Text);
                        DevSelectForm.memory.WriteRegisterToMemory(1, directRegisterValue0);
                        // The refresh comes after the memory write, so the bit viewer shows the
                        // updated register 1.
                        Program.mainForm.bitViewerForm.RefreshAllBits();
                        if (liveUpdateCheckBox.Checked)
                        {
                            // Live update sends the same merged value to the board through the
                            // handle at deviceIndex. With live update off, only memory changes and
                            // the stored address is left alone.
                            DevSelectForm.memory.WriteRegisterToEVM(1, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            // Keeps bits 3 to 7 of the stored address (mask 0xF8) and fills bits 0
                            // to 2 with the typed value shifted left once, leaving bit 0 clear.
                            // Example: 0xCA & 0xF8 = 0xC8, and text "2" gives 2 << 1 = 4, so the
                            // result is 0xCC. The address changes only after the register write
                            // has been issued.
                            DevSelectForm.memory.slaveAddress[DevSelectForm.memory.deviceIndex] = (DevSelectForm.memory.slaveAddress[DevSelectForm.memory.deviceIndex] & 0xF8)
                                                                                                + (Convert.ToUInt32(slaveAddressTextBox.Text) << 1);
                        }
                    }
                    else
                        slaveAddressTextBox.Text = lastSlaveAddress;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Performs the same commit when focus leaves, so tabbing away also applies the value.
        /// Pressing Enter and then leaving runs the commit twice with the same text. With live
        /// update on, that writes the board twice.
        /// </summary>
        private void slaveAddressTextBox_Leave(object sender, EventArgs e)
        {
            try
            {
                // As in the Enter path, empty text restores lastSlaveAddress, and text that cannot
                // be parsed is swallowed after the two text fields have been updated.
                if (slaveAddressTextBox.Text != "" && slaveAddressTextBox.Text != null)
                {
                    lastSlaveAddress = slaveAddressTextBox.Text;
                    Program.mainForm.slaveAddressTextBox.Text = slaveAddressTextBox.Text;
                    DevSelectForm.memory.ReadRegisterFromMemory(1, ref directRegisterValue0);
                    directRegisterValue0 = (directRegisterValue0 & 0xFC)
                                             | Convert.ToUInt32(slaveAddressTextBox.Text);
                    DevSelectForm.memory.WriteRegisterToMemory(1, directRegisterValue0);
                    Program.mainForm.bitViewerForm.RefreshAllBits();
                    if (liveUpdateCheckBox.Checked)
                    {
                        DevSelectForm.memory.WriteRegisterToEVM(1, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                        DevSelectForm.memory.slaveAddress[DevSelectForm.memory.deviceIndex] = (DevSelectForm.memory.slaveAddress[DevSelectForm.memory.deviceIndex] & 0xF8)
                                                                                            + (Convert.ToUInt32(slaveAddressTextBox.Text) << 1);
                    }
                }
                else
                    slaveAddressTextBox.Text = lastSlaveAddress;
            }
            catch
            { }
        }
    }
}
