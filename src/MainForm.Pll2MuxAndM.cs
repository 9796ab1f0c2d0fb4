/*
 * Handles PLL2 edits in the main form: the Pdiv5 divider, the PLL2 power mux button and the M2/N2
 * entries. Each committed value is range-checked, rolled back to a saved last-good text on
 * rejection, mirrored into directRegisterForm and packed by read-modify-write into the register
 * image in DevSelectForm.memory. After each write the bit viewer is refreshed, and when
 * lifeUpdateCheckBox is checked the same byte is also sent to the EVM through the selected
 * device's handle. An M2 commit passes M2 and N2 to CalculatorForm to get P, Q and R, spreads them
 * over four consecutive registers and then updates fVCO2 and its range combo. registerValue0 is a
 * class-level scratch value shared by every read-modify-write, so each update must read its
 * register immediately before modifying it.
 */
using System;
using System.Windows.Forms;

namespace CDCE949Project
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Commits the Pdiv5 entry when Enter is pressed; other keys do nothing. Any exception
        /// inside the try is swallowed, such as Convert failing on non-numeric text, so the
        /// remaining steps are silently skipped.
        /// </summary>
        private void pDiv5TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Hit the enter key
                if (e.KeyChar == (char)13)
                {


                    // An empty box is refilled from lastPdiv5 before parsing, so clearing the
                    // field and pressing Enter rewrites the previous value instead of throwing.
                    if (pDiv5TextBox.Text == "")
                        pDiv5TextBox.Text = lastPdiv5;
                    // The code accepts 0 through 127 inclusive. On rejection the text is rolled
                    // back to lastPdiv5, and that rolled-back value is still mirrored and written
                    // below.
                    if (Convert.ToDouble(pDiv5TextBox.Text) < 0 || Convert.ToDouble(pDiv5TextBox.Text) > 127)
                    {
                        MessageBox.Show("Pdiv5 value out of range (1 - 127)");
                        pDiv5TextBox.Text = lastPdiv5;
                    }
                    else
                        lastPdiv5 = pDiv5TextBox.Text;

                    // The mirror runs after the range check, so directRegisterForm always receives
                    // the text that is about to be written.
                    directRegisterForm.pDiv5TextBox.Text = pDiv5TextBox.Text;


                    // registerValue0 is shared scratch, so the register is read fresh right before
                    // it is modified.
                    DevSelectForm.memory.ReadRegisterFromMemory(39, ref registerValue0);
                    // Bit 7 of the stored byte is kept and the Pdiv5 value replaces bits 6..0.
                    // Example: stored 133 (bit 7 set, low bits 5) with entry 10 gives (133 & 128)
                    // | 10 = 138. Convert.ToUInt32 throws on text such as "3.5", which ends the
                    // handler before the write.
                    registerValue0 = (((registerValue0 & 128) | Convert.ToUInt32(pDiv5TextBox.Text)));
                    DevSelectForm.memory.WriteRegisterToMemory(39, registerValue0);

                    // Refresh Bit Viewer Form
                    bitViewerForm.RefreshAllBits();

                    // Life Update Mode
                    if (lifeUpdateCheckBox.Checked)
                    {
                        // The byte reaches the hardware only when lifeUpdateCheckBox is checked;
                        // otherwise only the memory image changes.
                        DevSelectForm.memory.WriteRegisterToEVM(39, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    }

                    // Recomputes the displayed outputs from the new divider.
                    RefreshOutputs();
                }
            }
            catch { }



        }

        /// <summary>
        /// Applies the mux button's new status: UP enables PLL2 and DOWN powers it down. Nothing
        /// happens while flagValidationPLL1 or flagValidationPLL3 equals 1 or while fileOpenFlag is
        /// set.
        /// </summary>
        public void pLL2MuxButton_Click(object sender, EventArgs e)
        {
            if (flagValidationPLL1 != 1 && fileOpenFlag == false)
                if (flagValidationPLL3 != 1)
                {
                    // The MuxButton status is cast to int and used directly as the combo index, so
                    // the enum order has to match the combo's item order.
                    directRegisterForm.mUX2ComboBox.SelectedIndex = (int)pLL2MuxButton.status;

                    if (pLL2MuxButton.status == MuxButton.UP)
                    {



                        // Fin is checked only when powering up. Below 8 MHz the user chooses
                        // between raising Fin and cancelling the power-up.
                        if (Convert.ToDouble(Program.mainForm.FinTextBox.Text) < 8)
                        {
                            if (MessageBox.Show("Fin = " + FinTextBox.Text + "Mhz, is out of range. \nPress OK to recalculate this setup with the nearest input frequency valid.", "Message", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                            {
                                // OK sets Fin to 8 and calls FinTextBox_Leave directly to
                                // recalculate with the new input frequency.
                                Program.mainForm.FinTextBox.Text ="8";
                                FinTextBox_Leave(Program.mainForm.FinTextBox, e);
                            }
                            else
                            {
                                // Cancel forces the status and the combo back to DOWN. Because
                                // this happens inside the UP branch, the power-down group box
                                // changes further down are not applied on this path; only the
                                // final RefreshOutputs runs.
                                pLL2MuxButton.status = MuxButton.DOWN;
                                directRegisterForm.mUX2ComboBox.SelectedIndex = (int)pLL2MuxButton.status;
                            }
                        }

                        // Tested again because the Cancel above may have switched the status to
                        // DOWN.
                        if (pLL2MuxButton.status == MuxButton.UP)
                        {


                            // Refresh Group Box
                            pLL2GroupBox.Enabled = true;
                            pLL2GroupBox.Text = "PLL 2";

                            RefreshOutputs();

                            // With validation enabled, an out-of-range VCO is clamped to 80 or 230
                            // MHz by writing the limit into fVCO2TextBox and calling its Leave
                            // handler directly. The message says M, N, P, R and Q will be modified
                            // to reach the limit.
                            if (Program.mainForm.validationCheckBox.Checked)
                            {

                                if (Convert.ToDouble(fVCO2TextBox.Text )< 80)
                                {
                                    MessageBox.Show("Fvco = " + fVCO2TextBox.Text + "Mhz, is out of range (80Mhz - 230Mhz) " +
                                        "\nM, N, P, R and Q will be modified to calculate Fvco = 80Mhz.");

                                    fVCO2TextBox.Text = "80";
                                    // humanFvcoClick is raised only around the direct Leave call
                                    // and is cleared once the range check ends, whichever branch
                                    // ran.
                                    humanFvcoClick = true;
                                    fVCO2TextBox_Leave(fVCO2TextBox, e);


                                }
                                else if (Convert.ToDouble(fVCO2TextBox.Text) > 230)
                                {
                                    MessageBox.Show("Fvco = " + fVCO2TextBox.Text + "Mhz, is out of range (80Mhz - 230Mhz) " +
                                        "\nM, N, P, R and Q will be modified to calculate Fvco = 230Mhz.");

                                    fVCO2TextBox.Text = "230";
                                    humanFvcoClick = true;
                                    fVCO2TextBox_Leave(fVCO2TextBox, e);
                                }
                                humanFvcoClick = false;
                            }
                        }
                    }
                    else if (pLL2MuxButton.status == MuxButton.DOWN)
                    {

                        // Refresh Group Box
                        pLL2GroupBox.Enabled = false;
                        // Powering down disables the whole PLL2 group, so its fields cannot be
                        // edited until the mux is set UP again.
                        pLL2GroupBox.Text = "PLL 2 Power Down";
                    }
                    // Runs for both directions, so on the UP path with validation on the outputs
                    // are refreshed a second time after any VCO clamping.
                    RefreshOutputs();
                }

        }

        /// <summary>
        /// Each text change is passed to the integer validator only while the wizard form exists;
        /// with no wizard, nothing is checked here.
        /// </summary>
        private void m2TextBox_TextChanged(object sender, EventArgs e)
        {
            // If the user change the text while the wizard is up, then validate text.
            if (Program.wizardForm != null)
                Program.wizardForm.ValidateIntegerTextBox(m2TextBox);
        }

        /// <summary>
        /// Commits M2 when the box loses focus. It validates the value, gets P, Q and R from the
        /// calculator using N2, and packs N, R, Q, P and the VCO range index into one PLL2 register
        /// set. Any exception is swallowed by the catch, leaving whatever steps already ran in
        /// place.
        /// </summary>
        private void m2TextBox_Leave(object sender, EventArgs e)
        {
            // These locals receive the calculator results through ref. They stay 0 if the
            // calculation path is not reached.
            uint total_P = 0;
            uint total_Q = 0;
            uint total_R = 0;
            uint total_N = 0;
            double total_M = 0;
            try
            {
                // Nothing is committed while the form is not visible.
                if (Visible)
                {


                    // Empty text, or the literal "NaN" that a double NaN produces when turned into
                    // text, is replaced by lastM2 and no register is written.
                    if (m2TextBox.Text == "" || m2TextBox.Text == "NaN")
                        m2TextBox.Text = lastM2;

                    else
                    {
                        // Unchanged text skips all work, so leaving the box without editing writes
                        // nothing.
                        if (m2TextBox.Text != lastM2)
                        {
                            // The 1..511 range is enforced only when validationCheckBox is
                            // checked; with it unchecked, any parseable value passes to the VCO
                            // check.
                            if ((Convert.ToDouble(m2TextBox.Text) < 1 || Convert.ToDouble(m2TextBox.Text) > 511) && Program.mainForm.validationCheckBox.Checked)
                            {
                                MessageBox.Show("M2 = " + m2TextBox.Text + ", value is out of range (1 - 511).");
                                m2TextBox.Text = lastM2;
                            }
                            else
                            {
                                // The projected VCO is Fin × N2 / M2, computed from the box texts
                                // before anything is written. Example: Fin 25, N2 24 and M2 4 give
                                // 150, inside 80..230.
                                tempFVCO = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n2TextBox.Text) / Convert.ToDouble(m2TextBox.Text));
                                if ((tempFVCO < 80 || tempFVCO > 230) && Program.mainForm.validationCheckBox.Checked)
                                    {
                                        MessageBox.Show("FVCO2 = " + tempFVCO + ", value is out of range (80MHz - 230 MHz)");
                                        m2TextBox.Text = lastM2;
                                    }
                                    else
                                    {
                                        // The calculation runs only while flagfVco is 0. flagNandM
                                        // is set to 1 for the duration and reset to 0 afterwards.
                                        if (flagfVco == 0)
                                        {
                                            flagNandM = 1;
                                            // The calculation and register writes happen only
                                            // while the wizard form exists. Otherwise lastM2 is
                                            // not updated either, so the next Leave treats the
                                            // text as changed again.
                                            if (Program.wizardForm != null)
                                            {
                                                total_M = Convert.ToDouble(m2TextBox.Text);
                                                total_N = Convert.ToUInt32(n2TextBox.Text);
                                                // The calculator takes N and M and returns P, Q and
                                                // R through its ref parameters.
                                                CalculatorForm.calculateP_Q_RAndFvco(total_N, total_M, ref total_P, ref total_Q, ref total_R);

                                                // While a file is being opened, nothing is written
                                                // to the registers, fVCO2TextBox, the rollback
                                                // values or the range combo.
                                                if (fileOpenFlag == false)
                                                {
                                                    // Fill PLL2 register values
                                                    if (directRegisterForm.pLL2_0GroupBox.ForeColor == System.Drawing.Color.RoyalBlue)
                                                    {
                                                        // The PLL2 set highlighted RoyalBlue in
                                                        // directRegisterForm chooses the target: the first
                                                        // set uses registers 40 to 43, the second 44 to 47.
                                                        // If neither is highlighted, no register is written,
                                                        // but fVCO2TextBox and the combo are still updated
                                                        // below.
                                                        directRegisterForm.pLL2R0TextBox.Text = Convert.ToString(total_R);
                                                        directRegisterForm.pLL2P0TextBox.Text = Convert.ToString(total_P);
                                                        directRegisterForm.pLL2Q0TextBox.Text = Convert.ToString(total_Q);

                                                        // The value read here is discarded because register
                                                        // 40 is replaced whole by N bits 11..4. Example: N =
                                                        // 291 gives (291 & 4080) >> 4 = 18.
                                                        DevSelectForm.memory.ReadRegisterFromMemory(40, ref registerValue0);
                                                        registerValue0 = ((total_N & Convert.ToUInt32("111111110000", 2)) >> 4);
                                                        DevSelectForm.memory.WriteRegisterToMemory(40, registerValue0);

                                                        // Refresh Bit Viewer Form
                                                        bitViewerForm.RefreshAllBits();

                                                        // Life Update Mode
                                                        if (lifeUpdateCheckBox.Checked)
                                                        {
                                                            DevSelectForm.memory.WriteRegisterToEVM(40, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                        }


                                                        DevSelectForm.memory.ReadRegisterFromMemory(41, ref registerValue0);
                                                        // Register 41 holds N bits 3..0 in its upper nibble
                                                        // and R bits 8..5 in its lower nibble. Each of the
                                                        // two steps keeps the other nibble. Example: N = 291
                                                        // and R = 300 give (291 & 15) << 4 = 48 and (300 &
                                                        // 480) >> 5 = 9, so 57.
                                                        registerValue0 = ((registerValue0 & Convert.ToUInt32("1111", 2)) | ((total_N & Convert.ToUInt32("1111", 2)) << 4));
                                                        registerValue0 = ((registerValue0 & Convert.ToUInt32("11110000", 2)) | ((total_R & Convert.ToUInt32("111100000", 2)) >> 5));
                                                        DevSelectForm.memory.WriteRegisterToMemory(41, registerValue0);

                                                        // Refresh Bit Viewer Form
                                                        bitViewerForm.RefreshAllBits();

                                                        // Life Update Mode
                                                        if (lifeUpdateCheckBox.Checked)
                                                        {
                                                            DevSelectForm.memory.WriteRegisterToEVM(41, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                        }


                                                        DevSelectForm.memory.ReadRegisterFromMemory(42, ref registerValue0);
                                                        // Register 42 holds R bits 4..0 in bits 7..3 and Q
                                                        // bits 5..3 in bits 2..0. Example: R = 300 and Q =
                                                        // 20 give (300 & 31) << 3 = 96 and (20 & 56) >> 3 =
                                                        // 2, so 98.
                                                        registerValue0 = ((registerValue0 & Convert.ToUInt32("00000111", 2)) | ((total_R & Convert.ToUInt32("00011111", 2)) << 3));
                                                        registerValue0 = ((registerValue0 & Convert.ToUInt32("11111000", 2)) | ((total_Q & Convert.ToUInt32("111000", 2)) >> 3));
                                                        DevSelectForm.memory.WriteRegisterToMemory(42, registerValue0);

                                                        // Refresh Bit Viewer Form
                                                        bitViewerForm.RefreshAllBits();

                                                        // Life Update Mode
                                                        if (lifeUpdateCheckBox.Checked)
                                                        {
                                                            DevSelectForm.memory.WriteRegisterToEVM(42, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                        }


                                                        DevSelectForm.memory.ReadRegisterFromMemory(43, ref registerValue0);
                                                        // Register 43 holds Q bits 2..0 in bits 7..5, P in
                                                        // bits 4..2 and the VCO range index in bits 1..0.
                                                        // Example: Q = 20, P = 2 and index 1 give 128 | 8 |
                                                        // 1 = 137.
                                                        registerValue0 = ((registerValue0 & Convert.ToUInt32("11111", 2)) | ((total_Q & Convert.ToUInt32("111", 2)) << 5));
                                                        // P is ORed in without a mask, so only values up to
                                                        // 7 stay inside bits 4..2.
                                                        registerValue0 = ((registerValue0 & Convert.ToUInt32("11100011", 2)) | (total_P << 2));
                                                        // This uses the combo's current selection; the index
                                                        // for the new VCO is only chosen further down, after
                                                        // the registers are written.
                                                        registerValue0 = ((registerValue0 & Convert.ToUInt32("11111100", 2)) | ((uint)fvco12ComboBox.SelectedIndex));
                                                        DevSelectForm.memory.WriteRegisterToMemory(43, registerValue0);

                                                        // Refresh Bit Viewer Form
                                                        bitViewerForm.RefreshAllBits();

                                                        // Life Update Mode
                                                        if (lifeUpdateCheckBox.Checked)
                                                        {
                                                            DevSelectForm.memory.WriteRegisterToEVM(43, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                        }
                                                    }
                                                    else if (directRegisterForm.pLL2_1GroupBox.ForeColor == System.Drawing.Color.RoyalBlue)
                                                    {
                                                        // Uses the same packing as the first set, applied to
                                                        // the second set's text boxes and to registers 44 to
                                                        // 47.
                                                        directRegisterForm.pLL2R1TextBox.Text = Convert.ToString(total_R);
                                                        directRegisterForm.pLL2P1TextBox.Text = Convert.ToString(total_P);
                                                        directRegisterForm.pLL2Q1TextBox.Text = Convert.ToString(total_Q);

                                                        DevSelectForm.memory.ReadRegisterFromMemory(44, ref registerValue0);
                                                        // As with register 40, the value read is discarded
                                                        // and register 44 becomes N bits 11..4.
                                                        registerValue0 = ((total_N & Convert.ToUInt32("111111110000", 2)) >> 4);
                                                        DevSelectForm.memory.WriteRegisterToMemory(44, registerValue0);

                                                        // Refresh Bit Viewer Form
                                                        bitViewerForm.RefreshAllBits();

                                                        // Life Update Mode
                                                        if (lifeUpdateCheckBox.Checked)
                                                        {
                                                            DevSelectForm.memory.WriteRegisterToEVM(44, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                        }


                                                        DevSelectForm.memory.ReadRegisterFromMemory(45, ref registerValue0);
                                                        // Same nibble layout as register 41: N bits 3..0 go
                                                        // high and R bits 8..5 go low.
                                                        registerValue0 = ((registerValue0 & Convert.ToUInt32("1111", 2)) | ((total_N & Convert.ToUInt32("1111", 2)) << 4));
                                                        registerValue0 = ((registerValue0 & Convert.ToUInt32("11110000", 2)) | ((total_R & Convert.ToUInt32("111100000", 2)) >> 5));
                                                        DevSelectForm.memory.WriteRegisterToMemory(45, registerValue0);

                                                        // Refresh Bit Viewer Form
                                                        bitViewerForm.RefreshAllBits();

                                                        // Life Update Mode
                                                        if (lifeUpdateCheckBox.Checked)
                                                        {
                                                            DevSelectForm.memory.WriteRegisterToEVM(45, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                        }


                                                        DevSelectForm.memory.ReadRegisterFromMemory(46, ref registerValue0);
                                                        // Same layout as register 42: R bits 4..0 go in bits
                                                        // 7..3 and Q bits 5..3 in bits 2..0.
                                                        registerValue0 = ((registerValue0 & Convert.ToUInt32("00000111", 2)) | ((total_R & Convert.ToUInt32("00011111", 2)) << 3));
                                                        registerValue0 = ((registerValue0 & Convert.ToUInt32("11111000", 2)) | ((total_Q & Convert.ToUInt32("111000", 2)) >> 3));
                                                        DevSelectForm.memory.WriteRegisterToMemory(46, registerValue0);

                                                        // Refresh Bit Viewer Form
                                                        bitViewerForm.RefreshAllBits();

                                                        // Life Update Mode
                                                        if (lifeUpdateCheckBox.Checked)
                                                        {
                                                            DevSelectForm.memory.WriteRegisterToEVM(46, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                        }

                                                        DevSelectForm.memory.ReadRegisterFromMemory(47, ref registerValue0);
                                                        // Same layout as register 43: Q bits 2..0, then P in
                                                        // bits 4..2, then the current range index in bits
                                                        // 1..0.
                                                        registerValue0 = ((registerValue0 & Convert.ToUInt32("11111", 2)) | ((total_Q & Convert.ToUInt32("111", 2)) << 5));
                                                        registerValue0 = ((registerValue0 & Convert.ToUInt32("11100011", 2)) | (total_P << 2));
                                                        registerValue0 = ((registerValue0 & Convert.ToUInt32("11111100", 2)) | ((uint)fvco12ComboBox.SelectedIndex));
                                                        DevSelectForm.memory.WriteRegisterToMemory(47, registerValue0);

                                                        // Refresh Bit Viewer Form
                                                        bitViewerForm.RefreshAllBits();

                                                        // Life Update Mode
                                                        if (lifeUpdateCheckBox.Checked)
                                                        {
                                                            DevSelectForm.memory.WriteRegisterToEVM(47, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                        }
                                                    }
                                                    // N is a uint and M a double, so N / M is a
                                                    // floating-point division. The result becomes the
                                                    // new fVCO2 text, and it becomes the rollback value
                                                    // together with the M2 text.
                                                    fVCO2TextBox.Text = Convert.ToString(Convert.ToDouble(FinTextBox.Text) * (total_N / total_M));
                                                    lastFVCO2 = fVCO2TextBox.Text;
                                                    lastM2 = m2TextBox.Text;

                                                    // Picks the range index from the VCO: below 125
                                                    // gives 0, 125 up to 150 gives 1, 150 up to 175
                                                    // gives 2, and 175 or more gives 3. Example: 25 × 24
                                                    // / 4 = 150 selects 2.
                                                    if (((Convert.ToDouble(FinTextBox.Text) * (total_N / total_M)) < 125))
                                                        fvco12ComboBox.SelectedIndex = 0;
                                                    else if (((Convert.ToDouble(FinTextBox.Text) * (total_N / total_M)) >= 125) & ((Convert.ToDouble(FinTextBox.Text) * (total_N / total_M)) < 150))
                                                        fvco12ComboBox.SelectedIndex = 1;
                                                    else if (((Convert.ToDouble(FinTextBox.Text) * (total_N / total_M)) >= 150) & ((Convert.ToDouble(FinTextBox.Text) * (total_N / total_M)) < 175))
                                                        fvco12ComboBox.SelectedIndex = 2;
                                                    else if (((Convert.ToDouble(FinTextBox.Text) * (total_N / total_M)) >= 175))
                                                        fvco12ComboBox.SelectedIndex = 3;

                                                    RefreshOutputs();
                                                }
                                            }
                                        }
                                        // Cleared after the calculation path, and also when
                                        // flagfVco was non-zero and the flag was never raised.
                                        flagNandM = 0;

                                    }
                            }
                        }



                    }
                    // humanClick is cleared at the end of every visible Leave, including rejected
                    // or unchanged input; m2TextBox_KeyPress is where it gets set.
                    humanClick = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// On Enter, runs the same validation, calculation and register packing as m2TextBox_Leave,
        /// but without the Visible check and without clearing humanClick. Other keys do nothing,
        /// and exceptions are swallowed.
        /// </summary>
        private void m2TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // These locals receive P, Q and R from the calculator through ref, and stay 0 if that
            // path is not reached.
            uint total_P = 0;
            uint total_Q = 0;
            uint total_R = 0;
            uint total_N = 0;
            double total_M = 0;

            // humanClick is set just before it is tested, so the check below always passes in this
            // handler.
            humanClick = true;
            try
            {

                if (humanClick)
                {


                    // Hit the enter key
                    if (e.KeyChar == (char)13)
                    {

                        // Empty or "NaN" text rolls back to lastM2 without writing anything, as in
                        // the Leave handler.
                        if (m2TextBox.Text == "" || m2TextBox.Text == "NaN" )
                            m2TextBox.Text = lastM2;

                        else
                        {
                            // Pressing Enter on unchanged text does nothing, so a repeated Enter
                            // does not rewrite the registers.
                            if (m2TextBox.Text != lastM2)
                            {
                                // The 1..511 limit applies only with validationCheckBox checked.
                                if ((Convert.ToDouble(m2TextBox.Text) < 1 || Convert.ToDouble(m2TextBox.Text) > 511) && Program.mainForm.validationCheckBox.Checked)
                                {
                                    MessageBox.Show("M2 = " + m2TextBox.Text + ", value is out of range (1 - 511).");
                                    m2TextBox.Text = lastM2;
                                }
                                else
                                {
                                    // The same Fin × N2 / M2 projection is used; an out-of-range
                                    // result with validation on restores lastM2.
                                    tempFVCO = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n2TextBox.Text) / Convert.ToDouble(m2TextBox.Text));
                                    if ((tempFVCO < 80 || tempFVCO > 230) && Program.mainForm.validationCheckBox.Checked)
                                        { 
                                            MessageBox.Show("FVCO2 = " + tempFVCO + ", value is out of range (80MHz - 230 MHz)");
                                            m2TextBox.Text = lastM2;
                                        }
                                        else
                                        {
                                            // Requires flagfVco to be 0. flagNandM stays at 1
                                            // through the calculation and returns to 0 afterwards.
                                            if (flagfVco == 0)
                                            {
                                                    flagNandM = 1;
                                                    // Without the wizard form there is no calculation,
                                                    // no register write and no update of lastM2.
                                                    if (Program.wizardForm != null)
                                                {
                                                    total_M = Convert.ToDouble(m2TextBox.Text);
                                                    total_N = Convert.ToUInt32(n2TextBox.Text);
                                                    CalculatorForm.calculateP_Q_RAndFvco(total_N, total_M, ref total_P, ref total_Q, ref total_R);

                                                    // Skipped while a file is being opened.
                                                    if (fileOpenFlag == false)
                                                    {
                                                        if (directRegisterForm.pLL2_0GroupBox.ForeColor == System.Drawing.Color.RoyalBlue)
                                                        {
                                                            // The highlighted set picks registers 40 to 43 or 44
                                                            // to 47, exactly as in the Leave handler.
                                                            directRegisterForm.pLL2R0TextBox.Text = Convert.ToString(total_R);
                                                            directRegisterForm.pLL2P0TextBox.Text = Convert.ToString(total_P);
                                                            directRegisterForm.pLL2Q0TextBox.Text = Convert.ToString(total_Q);

                                                            DevSelectForm.memory.ReadRegisterFromMemory(40, ref registerValue0);
                                                            // Register 40 is replaced whole by N bits 11..4, and
                                                            // the value just read is discarded.
                                                            registerValue0 = ((total_N & Convert.ToUInt32("111111110000", 2)) >> 4);
                                                            DevSelectForm.memory.WriteRegisterToMemory(40, registerValue0);

                                                            // Refresh Bit Viewer Form
                                                            bitViewerForm.RefreshAllBits();

                                                            // Life Update Mode
                                                            if (lifeUpdateCheckBox.Checked)
                                                            {
                                                                DevSelectForm.memory.WriteRegisterToEVM(40, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                            }


                                                            DevSelectForm.memory.ReadRegisterFromMemory(41, ref registerValue0);
                                                            // N bits 3..0 go in the upper nibble, then R bits
                                                            // 8..5 in the lower nibble.
                                                            registerValue0 = ((registerValue0 & Convert.ToUInt32("1111", 2)) | ((total_N & Convert.ToUInt32("1111", 2)) << 4));
                                                            registerValue0 = ((registerValue0 & Convert.ToUInt32("11110000", 2)) | ((total_R & Convert.ToUInt32("111100000", 2)) >> 5));
                                                            DevSelectForm.memory.WriteRegisterToMemory(41, registerValue0);

                                                            // Refresh Bit Viewer Form
                                                            bitViewerForm.RefreshAllBits();

                                                            // Life Update Mode
                                                            if (lifeUpdateCheckBox.Checked)
                                                            {
                                                                DevSelectForm.memory.WriteRegisterToEVM(41, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                            }


                                                            DevSelectForm.memory.ReadRegisterFromMemory(42, ref registerValue0);
                                                            // R bits 4..0 go in bits 7..3, then Q bits 5..3 in
                                                            // bits 2..0.
                                                            registerValue0 = ((registerValue0 & Convert.ToUInt32("00000111", 2)) | ((total_R & Convert.ToUInt32("00011111", 2)) << 3));
                                                            registerValue0 = ((registerValue0 & Convert.ToUInt32("11111000", 2)) | ((total_Q & Convert.ToUInt32("111000", 2)) >> 3));
                                                            DevSelectForm.memory.WriteRegisterToMemory(42, registerValue0);

                                                            // Refresh Bit Viewer Form
                                                            bitViewerForm.RefreshAllBits();

                                                            // Life Update Mode
                                                            if (lifeUpdateCheckBox.Checked)
                                                            {
                                                                DevSelectForm.memory.WriteRegisterToEVM(42, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                            }


                                                            DevSelectForm.memory.ReadRegisterFromMemory(43, ref registerValue0);
                                                            // Q bits 2..0 go in bits 7..5, unmasked P in bits
                                                            // 4..2, and the combo's current range index in bits
                                                            // 1..0.
                                                            registerValue0 = ((registerValue0 & Convert.ToUInt32("11111", 2)) | ((total_Q & Convert.ToUInt32("111", 2)) << 5));
                                                            registerValue0 = ((registerValue0 & Convert.ToUInt32("11100011", 2)) | (total_P << 2));
                                                            registerValue0 = ((registerValue0 & Convert.ToUInt32("11111100", 2)) | ((uint)fvco12ComboBox.SelectedIndex));
                                                            DevSelectForm.memory.WriteRegisterToMemory(43, registerValue0);

                                                            // Refresh Bit Viewer Form
                                                            bitViewerForm.RefreshAllBits();

                                                            // Life Update Mode
                                                            if (lifeUpdateCheckBox.Checked)
                                                            {
                                                                DevSelectForm.memory.WriteRegisterToEVM(43, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                            }
                                                        }
                                                        else if (directRegisterForm.pLL2_1GroupBox.ForeColor == System.Drawing.Color.RoyalBlue)
                                                        {
                                                            // Second-set text boxes and registers 44 to 47, with
                                                            // the same layout as the first set.
                                                            directRegisterForm.pLL2R1TextBox.Text = Convert.ToString(total_R);
                                                            directRegisterForm.pLL2P1TextBox.Text = Convert.ToString(total_P);
                                                            directRegisterForm.pLL2Q1TextBox.Text = Convert.ToString(total_Q);

                                                            DevSelectForm.memory.ReadRegisterFromMemory(44, ref registerValue0);
                                                            // Register 44 becomes N bits 11..4, and the value
                                                            // read is discarded.
                                                            registerValue0 = ((total_N & Convert.ToUInt32("111111110000", 2)) >> 4);
                                                            DevSelectForm.memory.WriteRegisterToMemory(44, registerValue0);

                                                            // Refresh Bit Viewer Form
                                                            bitViewerForm.RefreshAllBits();

                                                            // Life Update Mode
                                                            if (lifeUpdateCheckBox.Checked)
                                                            {
                                                                DevSelectForm.memory.WriteRegisterToEVM(44, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                            }


                                                            DevSelectForm.memory.ReadRegisterFromMemory(45, ref registerValue0);
                                                            // N bits 3..0 go high and R bits 8..5 go low.
                                                            registerValue0 = ((registerValue0 & Convert.ToUInt32("1111", 2)) | ((total_N & Convert.ToUInt32("1111", 2)) << 4));
                                                            registerValue0 = ((registerValue0 & Convert.ToUInt32("11110000", 2)) | ((total_R & Convert.ToUInt32("111100000", 2)) >> 5));
                                                            DevSelectForm.memory.WriteRegisterToMemory(45, registerValue0);

                                                            // Refresh Bit Viewer Form
                                                            bitViewerForm.RefreshAllBits();

                                                            // Life Update Mode
                                                            if (lifeUpdateCheckBox.Checked)
                                                            {
                                                                DevSelectForm.memory.WriteRegisterToEVM(45, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                            }


                                                            DevSelectForm.memory.ReadRegisterFromMemory(46, ref registerValue0);
                                                            // R bits 4..0 go in bits 7..3 and Q bits 5..3 in
                                                            // bits 2..0.
                                                            registerValue0 = ((registerValue0 & Convert.ToUInt32("00000111", 2)) | ((total_R & Convert.ToUInt32("00011111", 2)) << 3));
                                                            registerValue0 = ((registerValue0 & Convert.ToUInt32("11111000", 2)) | ((total_Q & Convert.ToUInt32("111000", 2)) >> 3));
                                                            DevSelectForm.memory.WriteRegisterToMemory(46, registerValue0);

                                                            // Refresh Bit Viewer Form
                                                            bitViewerForm.RefreshAllBits();

                                                            // Life Update Mode
                                                            if (lifeUpdateCheckBox.Checked)
                                                            {
                                                                DevSelectForm.memory.WriteRegisterToEVM(46, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                            }


                                                            DevSelectForm.memory.ReadRegisterFromMemory(47, ref registerValue0);
                                                            // Q bits 2..0, then P, then the current range index,
                                                            // as in register 43.
                                                            registerValue0 = ((registerValue0 & Convert.ToUInt32("11111", 2)) | ((total_Q & Convert.ToUInt32("111", 2)) << 5));
                                                            registerValue0 = ((registerValue0 & Convert.ToUInt32("11100011", 2)) | (total_P << 2));
                                                            registerValue0 = ((registerValue0 & Convert.ToUInt32("11111100", 2)) | ((uint)fvco12ComboBox.SelectedIndex));
                                                            DevSelectForm.memory.WriteRegisterToMemory(47, registerValue0);

                                                            // Refresh Bit Viewer Form
                                                            bitViewerForm.RefreshAllBits();

                                                            // Life Update Mode
                                                            if (lifeUpdateCheckBox.Checked)
                                                            {
                                                                DevSelectForm.memory.WriteRegisterToEVM(47, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                            }
                                                        }
                                                        // The rollback values for fVCO2 and M2 are updated
                                                        // only on this successful path.
                                                        fVCO2TextBox.Text = Convert.ToString(Convert.ToDouble(FinTextBox.Text) * (total_N / total_M));
                                                        lastFVCO2 = fVCO2TextBox.Text;
                                                        lastM2 = m2TextBox.Text;

                                                        // Same thresholds as the Leave handler: 125, 150 and
                                                        // 175 split the VCO into indexes 0 to 3.
                                                        if (((Convert.ToDouble(FinTextBox.Text) * (total_N / total_M)) < 125))
                                                            fvco12ComboBox.SelectedIndex = 0;
                                                        else if (((Convert.ToDouble(FinTextBox.Text) * (total_N / total_M)) >= 125) & ((Convert.ToDouble(FinTextBox.Text) * (total_N / total_M)) < 150))
                                                            fvco12ComboBox.SelectedIndex = 1;
                                                        else if (((Convert.ToDouble(FinTextBox.Text) * (total_N / total_M)) >= 150) & ((Convert.ToDouble(FinTextBox.Text) * (total_N / total_M)) < 175))
                                                            fvco12ComboBox.SelectedIndex = 2;
                                                        else if (((Convert.ToDouble(FinTextBox.Text) * (total_N / total_M)) >= 175))
                                                            fvco12ComboBox.SelectedIndex = 3;

                                                        RefreshOutputs();
                                                    }
                                                }
                                            }
                                            // Reset even when flagfVco blocked the calculation.
                                            flagNandM = 0;

                                        }
                                }
                            }



                        }

                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Mirrors the M2 text validation: N2 text is checked only while the wizard form exists. N2
        /// itself is committed only as part of an M2 commit, which reads n2TextBox.
        /// </summary>
        private void n2TextBox_TextChanged(object sender, EventArgs e)
        {
            // If the user change the text while the wizard is up, then validate text.
            if (Program.wizardForm != null)
                Program.wizardForm.ValidateIntegerTextBox(n2TextBox);
        }
    }
}
