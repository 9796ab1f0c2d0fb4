/*
 * Handles user edits to the main form's PLL1 settings: the Pdiv3 divider, the PLL1 mux (power)
 * button and the M1 divider. Each edit is range-checked. Empty or rejected text falls back to the
 * last accepted text, held in lastPdiv3 or lastM1. An accepted value follows one write pattern:
 * read the register byte from the in-memory image, splice in the new bits with masks, write it
 * back, refresh the bit viewer, push the byte to the device if live update is ticked, and refresh
 * the outputs. Leave and Enter-key handlers run nearly the same steps, so either way of finishing
 * an edit commits it. The M1 path gets P, Q and R from CalculatorForm and packs N, R, Q, P and the
 * Fvco range index into one of two four-register banks, picked by which PLL1 group on the
 * direct-register form is highlighted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Management;

namespace CDCE949Project
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Commits the Pdiv3 text into the low seven bits of register 0x17 when the box loses
        /// focus. A value below 0 or above 127, or empty text, falls back to lastPdiv3, and that
        /// restored text is still written, so the register is rewritten with the last accepted
        /// value. There is no try block here, so text that does not parse as a number throws out of
        /// this handler.
        /// </summary>
        private void pDiv3TextBox_Leave(object sender, System.EventArgs e)
        {
            if (this.pDiv3TextBox.Text == "") this.pDiv3TextBox.Text = lastPdiv3;

            // The bounds are inclusive, so 0 and 127 both pass. A passing value becomes the new
            // lastPdiv3.
            if ((System.Convert.ToDouble(this.pDiv3TextBox.Text) < 0) || (System.Convert.ToDouble(this.pDiv3TextBox.Text) > 127))
            {
                System.Windows.Forms.MessageBox.Show("Pdiv3 value out of range (1 - 127)");
                // A rejected entry leaves lastPdiv3 unchanged, and the old value goes on through
                // the register write below.
                this.pDiv3TextBox.Text = lastPdiv3;
            }
            else lastPdiv3 = this.pDiv3TextBox.Text;

            // Copies the value into the direct-register form's Pdiv3 field, so both views show the
            // same number.
            this.directRegisterForm.pDiv3TextBox.Text = this.pDiv3TextBox.Text;

            // This is a read-modify-write: the current byte is read first because bit 7 of
            // register 0x17 must keep its stored value.
            DevSelectForm.memory.ReadRegisterFromMemory(0x17, ref registerValue0);
            registerValue0 = (registerValue0 & 0x80) | System.Convert.ToUInt32(this.pDiv3TextBox.Text);
            DevSelectForm.memory.WriteRegisterToMemory(0x17, registerValue0);
            // The bit viewer is refreshed after the memory write so that it shows the updated
            // image.
            this.bitViewerForm.RefreshAllBits();

            // The device is written only while live update is ticked. Otherwise the change stays
            // in the memory image.
            if (this.lifeUpdateCheckBox.Checked)
            {
                // The device write uses the ftHandle slot of the currently selected deviceIndex,
                // passed by reference.
                DevSelectForm.memory.WriteRegisterToEVM(0x17, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            }

            // Outputs are recomputed only after the register image has changed.
            this.RefreshOutputs();
        }

        /// <summary>
        /// Does the same as the Leave handler, but only when Enter is pressed; other keys fall
        /// through untouched. The whole body sits in a try with an empty catch. Text that fails to
        /// parse silently abandons the remaining steps, so the register, the bit viewer and the
        /// device keep whatever state they had at that point.
        /// </summary>
        private void pDiv3TextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                // Character 13 is the carriage return that Enter produces.
                if (e.KeyChar == (char)13)
                {
                    if (this.pDiv3TextBox.Text == "") this.pDiv3TextBox.Text = lastPdiv3;
                    if ((System.Convert.ToDouble(this.pDiv3TextBox.Text) < 0) || (System.Convert.ToDouble(this.pDiv3TextBox.Text) > 127))
                    {
                        System.Windows.Forms.MessageBox.Show("Pdiv3 value out of range (1 - 127)");
                        this.pDiv3TextBox.Text = lastPdiv3;
                    }
                    else lastPdiv3 = this.pDiv3TextBox.Text;

                    this.directRegisterForm.pDiv3TextBox.Text = this.pDiv3TextBox.Text;

                    DevSelectForm.memory.ReadRegisterFromMemory(0x17, ref registerValue0);
                    registerValue0 = (registerValue0 & 0x80) | System.Convert.ToUInt32(this.pDiv3TextBox.Text);
                    DevSelectForm.memory.WriteRegisterToMemory(0x17, registerValue0);
                    this.bitViewerForm.RefreshAllBits();

                    if (this.lifeUpdateCheckBox.Checked)
                    {
                        DevSelectForm.memory.WriteRegisterToEVM(0x17, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    }

                    this.RefreshOutputs();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Applies the PLL1 mux toggle to the form and to the direct-register view. Nothing happens
        /// while either validation flag equals 1 or while fileOpenFlag is set. The numeric value of
        /// the button's status is used directly as the combo box index in the direct-register form.
        /// </summary>
        public void pLL1MuxButton_Click(Object sender, System.EventArgs e)
        {
            if (flagValidationPLL1 != 1)
            {
                if (!fileOpenFlag)
                {
                    if (flagValidationPLL2!= 1)
                    {
                        // The combo is set first so that the direct-register view follows the
                        // button before any Fin or Fvco correction runs.
                        this.directRegisterForm.mUX1ComboBox.SelectedIndex = (int)this.pLL1MuxButton.status;
                        if (this.pLL1MuxButton.status == MuxButton.UP)
                        {
                            // A Fin below 8 offers a choice. OK sets Fin to "8" and reruns
                            // FinTextBox_Leave to recalculate. Cancel turns the mux back to DOWN
                            // and re-syncs the combo.
                            if (System.Convert.ToDouble(Program.mainForm.FinTextBox.Text) < 8)
                            {
                                if (System.Windows.Forms.MessageBox.Show("Fin = " + this.FinTextBox.Text + "Mhz, is out of range. \nPress OK to recalculate this setup with the nearest input frequency valid.", "Message", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                                {
                                    Program.mainForm.FinTextBox.Text = "8";
                                    this.FinTextBox_Leave(Program.mainForm.FinTextBox, e);
                                }
                                else
                                {
                                    this.pLL1MuxButton.status = MuxButton.DOWN;
                                    this.directRegisterForm.mUX1ComboBox.SelectedIndex = (int)this.pLL1MuxButton.status;
                                }
                            }

                            // Status is tested again because Cancel above may have switched it to
                            // DOWN.
                            if (this.pLL1MuxButton.status == MuxButton.UP)
                            {
                                // Enabling the group and then refreshing outputs makes the Fvco
                                // text current before the range check below reads it.
                                this.pLL1GroupBox.Enabled = true;
                                this.pLL1GroupBox.Text = "PLL 1";
                                this.RefreshOutputs();
                                // With validation ticked, an Fvco outside 80..230 is clamped to
                                // the nearest bound, and fVCO1TextBox_Leave then recomputes the
                                // dividers. For example, 250 becomes "230" and 60 becomes "80". A
                                // value inside the range is left alone.
                                if (Program.mainForm.validationCheckBox.Checked)
                                {
                                    if (System.Convert.ToDouble(this.fVCO1TextBox.Text) < 80)
                                    {
                                        System.Windows.Forms.MessageBox.Show("Fvco = " + this.fVCO1TextBox.Text + "Mhz, is out of range (80Mhz - 230Mhz) \nM, N, P, R and Q will be modified to calculate Fvco = 80Mhz.");
                                        this.fVCO1TextBox.Text = "80";
                                        // humanFvcoClick is true only for the duration of the
                                        // fVCO1TextBox_Leave call and is cleared right after.
                                        humanFvcoClick = true;
                                        this.fVCO1TextBox_Leave(this.fVCO1TextBox, e);
                                    }
                                    else if (System.Convert.ToDouble(this.fVCO1TextBox.Text) > 230)
                                    {
                                        System.Windows.Forms.MessageBox.Show("Fvco = " + this.fVCO1TextBox.Text + "Mhz, is out of range (80Mhz - 230Mhz) \nM, N, P, R and Q will be modified to calculate Fvco = 230Mhz.");
                                        this.fVCO1TextBox.Text = "230";
                                        humanFvcoClick = true;
                                        this.fVCO1TextBox_Leave(this.fVCO1TextBox, e);
                                    }
                                    // The flag is cleared whether or not a clamp happened.
                                    humanFvcoClick = false;
                                }
                            }
                        }
                        else if (this.pLL1MuxButton.status == MuxButton.DOWN)
                        {
                            // DOWN disables the PLL1 group and retitles it.
                            this.pLL1GroupBox.Enabled = false;
                            this.pLL1GroupBox.Text = "PLL 1 Power Down";
                        }
                        // Outputs are refreshed for both states. In the UP state this is a second
                        // refresh, after any Fin or Fvco correction.
                        this.RefreshOutputs();
                    }
                }
            }
        }

        /// <summary>
        /// The wizard's integer check runs only once the wizard form exists.
        /// </summary>
        private void m1TextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (Program.wizardForm != null)
                Program.wizardForm.ValidateIntegerTextBox(this.m1TextBox);
        }
        /// <summary>
        /// Commits a new M1 when the box loses focus, and only while the form is visible. It
        /// predicts Fvco = Fin * N / M, checks it, derives P, Q and R, and packs everything into
        /// the highlighted register bank. Every rejection restores lastM1. Any exception ends the
        /// handler silently through the empty catch.
        /// </summary>
        private void m1TextBox_Leave(object sender, System.EventArgs e)
        {
            uint tempN = 0;
            uint tempP = 0;
            uint tempR = 0;
            uint tempQ = 0;
            double tempM = 0;

            try
            {
                if (this.Visible)
                {
                    // Empty or "NaN" text restores lastM1, and nothing else runs.
                    if (this.m1TextBox.Text == "" || this.m1TextBox.Text == "NaN") this.m1TextBox.Text = lastM1;
                    else
                    {
                        // The comparison is an exact string match: unchanged text skips all work,
                        // while "10" and "10.0" count as different.
                        if (this.m1TextBox.Text != lastM1)
                        {
                            // Unticking validation bypasses both this M range check and the Fvco
                            // check below.
                            if (((System.Convert.ToDouble(this.m1TextBox.Text) >= 1) && (System.Convert.ToDouble(this.m1TextBox.Text) <= 511)) || (Program.mainForm.validationCheckBox.Checked == false))
                            {
                                // Fvco is predicted before anything is written. With Fin 25 and N
                                // 8: M 1 gives 200 and M 2 gives 100, both accepted, while M 3
                                // gives about 66.7 and is rejected. tempFVCO is a member rather
                                // than a local, so the value outlives this call.
                                tempFVCO = System.Convert.ToDouble(this.FinTextBox.Text) * (System.Convert.ToDouble(this.n1TextBox.Text) / System.Convert.ToDouble(this.m1TextBox.Text));
                                if (((tempFVCO >= 80) && (tempFVCO <= 230)) || (Program.mainForm.validationCheckBox.Checked == false))
                                {
                                    // The update runs only while flagfVco is 0. flagNandM is 1
                                    // during the update and is set back to 0 afterwards, whether
                                    // or not this block ran.
                                    if (flagfVco == 0)
                                    {
                                        flagNandM = 1;
                                        // Without the wizard form, nothing is written and lastM1
                                        // is not updated, even though the checks passed.
                                        if (Program.wizardForm != null)
                                        {
                                            // M is read as a double, but N must parse as an
                                            // unsigned integer; otherwise the catch ends the
                                            // handler.
                                            tempM = System.Convert.ToDouble(this.m1TextBox.Text);
                                            tempN = System.Convert.ToUInt32(this.n1TextBox.Text);

                                            // P, Q and R come back through refs, starting from 0.
                                            CalculatorForm.calculateP_Q_RAndFvco(tempN, tempM, ref tempP, ref tempQ, ref tempR);

                                            // While a file is open, P, Q and R are computed but no
                                            // register, Fvco text, lastM1 or range index is
                                            // changed.
                                            if (!fileOpenFlag)
                                            {
                                                // The bank is chosen by which PLL1 group on the
                                                // direct-register form is drawn RoyalBlue: group 0
                                                // maps to registers 0x18-0x1B and group 1 to
                                                // 0x1C-0x1F. If neither is highlighted, no register
                                                // is written, but the Fvco text, lastM1 and the
                                                // range index are still updated below.
                                                if (this.directRegisterForm.pLL1_0GroupBox.ForeColor == System.Drawing.Color.RoyalBlue)
                                                {
                                                    // The derived R, P and Q are shown in group 0's
                                                    // fields before the bytes are packed.
                                                    this.directRegisterForm.pLL1R0TextBox.Text = System.Convert.ToString(tempR);
                                                    this.directRegisterForm.pLL1P0TextBox.Text = System.Convert.ToString(tempP);
                                                    this.directRegisterForm.pLL1Q0TextBox.Text = System.Convert.ToString(tempQ);

                                                    // The value read here is not used, because the next
                                                    // line replaces the whole byte.
                                                    DevSelectForm.memory.ReadRegisterFromMemory(0x18, ref registerValue0);
                                                    // Register 0x18 holds N bits 11..4. For example, N =
                                                    // 300 (0x12C) gives 0x12.
                                                    registerValue0 = (tempN & 0xFF0) >> 4;
                                                    DevSelectForm.memory.WriteRegisterToMemory(0x18, registerValue0);
                                                    this.bitViewerForm.RefreshAllBits();
                                                    if (this.lifeUpdateCheckBox.Checked)
                                                    {
                                                        DevSelectForm.memory.WriteRegisterToEVM(0x18, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                    }

                                                    DevSelectForm.memory.ReadRegisterFromMemory(0x19, ref registerValue0);
                                                    // Register 0x19 takes N bits 3..0 in its high nibble
                                                    // and R bits 8..5 in its low nibble. Both nibbles
                                                    // are replaced, so no old bits survive. With N = 300
                                                    // and R = 100 (0x64), the first step gives 0xC0 and
                                                    // the second gives 0xC3.
                                                    registerValue0 = (registerValue0 & 0xF) | ((tempN & 0xF) << 4);
                                                    registerValue0 = (registerValue0 & 0xF0) | ((tempR & 0x1E0) >> 5);
                                                    DevSelectForm.memory.WriteRegisterToMemory(0x19, registerValue0);
                                                    this.bitViewerForm.RefreshAllBits();
                                                    if (this.lifeUpdateCheckBox.Checked)
                                                    {
                                                        DevSelectForm.memory.WriteRegisterToEVM(0x19, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                    }

                                                    DevSelectForm.memory.ReadRegisterFromMemory(0x1A, ref registerValue0);
                                                    // Register 0x1A takes R bits 4..0 in bits 7..3 and Q
                                                    // bits 5..3 in bits 2..0. With R = 100 and Q = 20
                                                    // (0x14), the steps give 0x20 and then 0x22.
                                                    registerValue0 = (registerValue0 & 0x7) | ((tempR & 0x1F) << 3);
                                                    registerValue0 = (registerValue0 & 0xF8) | ((tempQ & 0x38) >> 3);
                                                    DevSelectForm.memory.WriteRegisterToMemory(0x1A, registerValue0);
                                                    this.bitViewerForm.RefreshAllBits();
                                                    if (this.lifeUpdateCheckBox.Checked)
                                                    {
                                                        DevSelectForm.memory.WriteRegisterToEVM(0x1A, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                    }

                                                    DevSelectForm.memory.ReadRegisterFromMemory(0x1B, ref registerValue0);
                                                    // Register 0x1B takes Q bits 2..0 in bits 7..5, P in
                                                    // bits 4..2 and the Fvco range index in bits 1..0.
                                                    // With Q = 20, P = 2 and index 3, the steps give
                                                    // 0x80, 0x88 and 0x8B. The index written here is the
                                                    // one selected before this edit; it is recomputed
                                                    // further down.
                                                    registerValue0 = (registerValue0 & 0x1F) | ((tempQ & 0x7) << 5);
                                                    registerValue0 = (registerValue0 & 0xE3) | (tempP << 2);
                                                    registerValue0 = (registerValue0 & 0xFC) | (uint)this.fvco11ComboBox.SelectedIndex;
                                                    DevSelectForm.memory.WriteRegisterToMemory(0x1B, registerValue0);
                                                    this.bitViewerForm.RefreshAllBits();
                                                    if (this.lifeUpdateCheckBox.Checked)
                                                    {
                                                        DevSelectForm.memory.WriteRegisterToEVM(0x1B, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                    }
                                                }
                                                else if (this.directRegisterForm.pLL1_1GroupBox.ForeColor == System.Drawing.Color.RoyalBlue)
                                                {
                                                    // Bank 1 uses the same bit layout on registers
                                                    // 0x1C-0x1F, and its results are shown in group 1's
                                                    // fields.
                                                    this.directRegisterForm.pLL1R1TextBox.Text = System.Convert.ToString(tempR);
                                                    this.directRegisterForm.pLL1P1TextBox.Text = System.Convert.ToString(tempP);
                                                    this.directRegisterForm.pLL1Q1TextBox.Text = System.Convert.ToString(tempQ);

                                                    DevSelectForm.memory.ReadRegisterFromMemory(0x1C, ref registerValue0);
                                                    // As in bank 0, this byte is N bits 11..4 and
                                                    // overwrites whatever was read.
                                                    registerValue0 = (tempN & 0xFF0) >> 4;
                                                    DevSelectForm.memory.WriteRegisterToMemory(0x1C, registerValue0);
                                                    this.bitViewerForm.RefreshAllBits();
                                                    if (this.lifeUpdateCheckBox.Checked)
                                                    {
                                                        DevSelectForm.memory.WriteRegisterToEVM(0x1C, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                    }

                                                    DevSelectForm.memory.ReadRegisterFromMemory(0x1D, ref registerValue0);
                                                    // As in bank 0: N low nibble high, R bits 8..5 low.
                                                    registerValue0 = (registerValue0 & 0xF) | ((tempN & 0xF) << 4);
                                                    registerValue0 = (registerValue0 & 0xF0) | ((tempR & 0x1E0) >> 5);
                                                    DevSelectForm.memory.WriteRegisterToMemory(0x1D, registerValue0);
                                                    this.bitViewerForm.RefreshAllBits();
                                                    if (this.lifeUpdateCheckBox.Checked)
                                                    {
                                                        DevSelectForm.memory.WriteRegisterToEVM(0x1D, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                    }

                                                    DevSelectForm.memory.ReadRegisterFromMemory(0x1E, ref registerValue0);
                                                    // As in bank 0: R bits 4..0 high, Q bits 5..3 low.
                                                    registerValue0 = (registerValue0 & 0x7) | ((tempR & 0x1F) << 3);
                                                    registerValue0 = (registerValue0 & 0xF8) | ((tempQ & 0x38) >> 3);
                                                    DevSelectForm.memory.WriteRegisterToMemory(0x1E, registerValue0);
                                                    this.bitViewerForm.RefreshAllBits();
                                                    if (this.lifeUpdateCheckBox.Checked)
                                                    {
                                                        DevSelectForm.memory.WriteRegisterToEVM(0x1E, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                    }

                                                    DevSelectForm.memory.ReadRegisterFromMemory(0x1F, ref registerValue0);
                                                    // As in bank 0: Q bits 2..0, then P, then the
                                                    // current range index.
                                                    registerValue0 = (registerValue0 & 0x1F) | ((tempQ & 0x7) << 5);
                                                    registerValue0 = (registerValue0 & 0xE3) | (tempP << 2);
                                                    registerValue0 = (registerValue0 & 0xFC) | (uint)this.fvco11ComboBox.SelectedIndex;
                                                    DevSelectForm.memory.WriteRegisterToMemory(0x1F, registerValue0);
                                                    this.bitViewerForm.RefreshAllBits();
                                                    if (this.lifeUpdateCheckBox.Checked)
                                                    {
                                                        DevSelectForm.memory.WriteRegisterToEVM(0x1F, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                    }
                                                }
                                                // tempN / tempM mixes uint and double, so the
                                                // division is floating point. With Fin 25, N 8 and M
                                                // 3, the text becomes the full double string of
                                                // about 66.67, not a rounded number.
                                                this.fVCO1TextBox.Text = System.Convert.ToString(System.Convert.ToDouble(this.FinTextBox.Text) * (tempN / tempM));
                                                // Saving both last values marks this M as accepted.
                                                // Later empty, rejected or unchanged text is
                                                // compared against it.
                                                this.lastFVCO1 = this.fVCO1TextBox.Text;
                                                this.lastM1 = this.m1TextBox.Text;

                                                // The range index is picked from Fvco: below 125
                                                // gives 0, 125 up to 150 gives 1, 150 up to 175
                                                // gives 2, and 175 or more gives 3. With Fvco = 200
                                                // the index is 3. The change, passed on to the direct
                                                // register view's range combo, rewrites the register
                                                // bits written above with this index.
                                                if (System.Convert.ToDouble(this.FinTextBox.Text) * (tempN / tempM) < 125) this.fvco11ComboBox.SelectedIndex = 0;
                                                else if ((System.Convert.ToDouble(this.FinTextBox.Text) * (tempN / tempM) >= 125) & (System.Convert.ToDouble(this.FinTextBox.Text) * (tempN / tempM) < 150)) this.fvco11ComboBox.SelectedIndex = 1;
                                                else if ((System.Convert.ToDouble(this.FinTextBox.Text) * (tempN / tempM) >= 150) & (System.Convert.ToDouble(this.FinTextBox.Text) * (tempN / tempM) < 175)) this.fvco11ComboBox.SelectedIndex = 2;
                                                else if (System.Convert.ToDouble(this.FinTextBox.Text) * (tempN / tempM) >= 175) this.fvco11ComboBox.SelectedIndex = 3;

                                                // Outputs are refreshed once the registers, the Fvco
                                                // text and the range index are all updated.
                                                this.RefreshOutputs();
                                            }
                                        }
                                    }
                                    // Reached whether or not the flagfVco block ran, as long as
                                    // the Fvco check passed.
                                    flagNandM = 0;
                                }
                                else
                                {
                                    // The message shows the predicted Fvco. Restoring lastM1 makes
                                    // the text equal lastM1, so a later Leave does nothing.
                                    System.Windows.Forms.MessageBox.Show("FVCO1 = " + tempFVCO + ", value is out of range (80MHz - 230 MHz)");
                                    this.m1TextBox.Text = lastM1;
                                }
                            }
                            else
                            {
                                // The M rejection also restores lastM1 without touching any
                                // register.
                                System.Windows.Forms.MessageBox.Show("M1 = " + this.m1TextBox.Text + ", value is out of range (1 - 511).");
                                this.m1TextBox.Text = lastM1;
                            }
                        }
                    }
                    // humanClick is cleared after every visible Leave, including rejected and
                    // unchanged entries.
                    this.humanClick = false;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Commits M1 when Enter is pressed, with the same checks, bank choice and bit packing as
        /// the Leave handler. Unlike Leave, it runs even when the form is not visible, and it
        /// leaves humanClick set to true.
        /// </summary>
        private void m1TextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            uint tempN = 0;
            uint tempP = 0;
            uint tempR = 0;
            uint tempQ = 0;
            double tempM = 0;

            // humanClick is set just before it is tested, so the test below always passes.
            humanClick = true;

            try
            {
                if (humanClick)
                {
                    // Only Enter commits; any other key leaves the text for normal editing.
                    if (e.KeyChar == (char)13)
                    {
                        // As on Leave, empty or "NaN" text restores lastM1 and stops there.
                        if (this.m1TextBox.Text == "" || this.m1TextBox.Text == "NaN") this.m1TextBox.Text = lastM1;
                        else
                        {
                            if (this.m1TextBox.Text != lastM1)
                            {
                                // Unticking validation skips both range checks, exactly as on
                                // Leave.
                                if (((System.Convert.ToDouble(this.m1TextBox.Text) >= 1) && (System.Convert.ToDouble(this.m1TextBox.Text) <= 511)) || (Program.mainForm.validationCheckBox.Checked == false))
                                {
                                    tempFVCO = System.Convert.ToDouble(this.FinTextBox.Text) * (System.Convert.ToDouble(this.n1TextBox.Text) / System.Convert.ToDouble(this.m1TextBox.Text));
                                    if (((tempFVCO >= 80) && (tempFVCO <= 230)) || (Program.mainForm.validationCheckBox.Checked == false))
                                    {
                                        if (flagfVco == 0)
                                        {
                                            flagNandM = 1;
                                            if (Program.wizardForm != null)
                                            {
                                                tempM = System.Convert.ToDouble(this.m1TextBox.Text);
                                                tempN = System.Convert.ToUInt32(this.n1TextBox.Text);

                                                // The same P, Q and R derivation as on Leave, which
                                                // then feeds the same two register banks.
                                                CalculatorForm.calculateP_Q_RAndFvco(tempN, tempM, ref tempP, ref tempQ, ref tempR);

                                                if (!fileOpenFlag)
                                                {
                                                    // The RoyalBlue group on the direct-register form
                                                    // again selects bank 0 (0x18-0x1B) or bank 1
                                                    // (0x1C-0x1F).
                                                    if (this.directRegisterForm.pLL1_0GroupBox.ForeColor == System.Drawing.Color.RoyalBlue)
                                                    {
                                                        this.directRegisterForm.pLL1R0TextBox.Text = System.Convert.ToString(tempR);
                                                        this.directRegisterForm.pLL1P0TextBox.Text = System.Convert.ToString(tempP);
                                                        this.directRegisterForm.pLL1Q0TextBox.Text = System.Convert.ToString(tempQ);

                                                        DevSelectForm.memory.ReadRegisterFromMemory(0x18, ref registerValue0);
                                                        registerValue0 = (tempN & 0xFF0) >> 4;
                                                        DevSelectForm.memory.WriteRegisterToMemory(0x18, registerValue0);
                                                        this.bitViewerForm.RefreshAllBits();
                                                        if (this.lifeUpdateCheckBox.Checked)
                                                        {
                                                            DevSelectForm.memory.WriteRegisterToEVM(0x18, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                        }

                                                        DevSelectForm.memory.ReadRegisterFromMemory(0x19, ref registerValue0);
                                                        registerValue0 = (registerValue0 & 0xF) | ((tempN & 0xF) << 4);
                                                        registerValue0 = (registerValue0 & 0xF0) | ((tempR & 0x1E0) >> 5);
                                                        DevSelectForm.memory.WriteRegisterToMemory(0x19, registerValue0);
                                                        this.bitViewerForm.RefreshAllBits();
                                                        if (this.lifeUpdateCheckBox.Checked)
                                                        {
                                                            DevSelectForm.memory.WriteRegisterToEVM(0x19, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                        }

                                                        DevSelectForm.memory.ReadRegisterFromMemory(0x1A, ref registerValue0);
                                                        registerValue0 = (registerValue0 & 0x7) | ((tempR & 0x1F) << 3);
                                                        registerValue0 = (registerValue0 & 0xF8) | ((tempQ & 0x38) >> 3);
                                                        DevSelectForm.memory.WriteRegisterToMemory(0x1A, registerValue0);
                                                        this.bitViewerForm.RefreshAllBits();
                                                        if (this.lifeUpdateCheckBox.Checked)
                                                        {
                                                            DevSelectForm.memory.WriteRegisterToEVM(0x1A, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                        }

                                                        DevSelectForm.memory.ReadRegisterFromMemory(0x1B, ref registerValue0);
                                                        registerValue0 = (registerValue0 & 0x1F) | ((tempQ & 0x7) << 5);
                                                        registerValue0 = (registerValue0 & 0xE3) | (tempP << 2);
                                                        registerValue0 = (registerValue0 & 0xFC) | (uint)this.fvco11ComboBox.SelectedIndex;
                                                        DevSelectForm.memory.WriteRegisterToMemory(0x1B, registerValue0);
                                                        this.bitViewerForm.RefreshAllBits();
                                                        if (this.lifeUpdateCheckBox.Checked)
                                                        {
                                                            DevSelectForm.memory.WriteRegisterToEVM(0x1B, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                        }
                                                    }
                                                    else if (this.directRegisterForm.pLL1_1GroupBox.ForeColor == System.Drawing.Color.RoyalBlue)
                                                    {
                                                        this.directRegisterForm.pLL1R1TextBox.Text = System.Convert.ToString(tempR);
                                                        this.directRegisterForm.pLL1P1TextBox.Text = System.Convert.ToString(tempP);
                                                        this.directRegisterForm.pLL1Q1TextBox.Text = System.Convert.ToString(tempQ);

                                                        DevSelectForm.memory.ReadRegisterFromMemory(0x1C, ref registerValue0);
                                                        registerValue0 = (tempN & 0xFF0) >> 4;
                                                        DevSelectForm.memory.WriteRegisterToMemory(0x1C, registerValue0);
                                                        this.bitViewerForm.RefreshAllBits();
                                                        if (this.lifeUpdateCheckBox.Checked)
                                                        {
                                                            DevSelectForm.memory.WriteRegisterToEVM(0x1C, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                        }

                                                        DevSelectForm.memory.ReadRegisterFromMemory(0x1D, ref registerValue0);
                                                        registerValue0 = (registerValue0 & 0xF) | ((tempN & 0xF) << 4);
                                                        registerValue0 = (registerValue0 & 0xF0) | ((tempR & 0x1E0) >> 5);
                                                        DevSelectForm.memory.WriteRegisterToMemory(0x1D, registerValue0);
                                                        this.bitViewerForm.RefreshAllBits();
                                                        if (this.lifeUpdateCheckBox.Checked)
                                                        {
                                                            DevSelectForm.memory.WriteRegisterToEVM(0x1D, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                        }

                                                        DevSelectForm.memory.ReadRegisterFromMemory(0x1E, ref registerValue0);
                                                        registerValue0 = (registerValue0 & 0x7) | ((tempR & 0x1F) << 3);
                                                        registerValue0 = (registerValue0 & 0xF8) | ((tempQ & 0x38) >> 3);
                                                        DevSelectForm.memory.WriteRegisterToMemory(0x1E, registerValue0);
                                                        this.bitViewerForm.RefreshAllBits();
                                                        if (this.lifeUpdateCheckBox.Checked)
                                                        {
                                                            DevSelectForm.memory.WriteRegisterToEVM(0x1E, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                        }

                                                        DevSelectForm.memory.ReadRegisterFromMemory(0x1F, ref registerValue0);
                                                        registerValue0 = (registerValue0 & 0x1F) | ((tempQ & 0x7) << 5);
                                                        registerValue0 = (registerValue0 & 0xE3) | (tempP << 2);
                                                        registerValue0 = (registerValue0 & 0xFC) | (uint)this.fvco11ComboBox.SelectedIndex;
                                                        DevSelectForm.memory.WriteRegisterToMemory(0x1F, registerValue0);
                                                        this.bitViewerForm.RefreshAllBits();
                                                        if (this.lifeUpdateCheckBox.Checked)
                                                        {
                                                            DevSelectForm.memory.WriteRegisterToEVM(0x1F, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                        }
                                                    }
                                                    // The Fvco text, lastFVCO1 and lastM1 are updated
                                                    // even when neither bank is highlighted.
                                                    this.fVCO1TextBox.Text = System.Convert.ToString(System.Convert.ToDouble(this.FinTextBox.Text) * (tempN / tempM));
                                                    this.lastFVCO1 = this.fVCO1TextBox.Text;
                                                    // Once lastM1 is stored, pressing Enter again with
                                                    // the same text is skipped by the string comparison.
                                                    this.lastM1 = this.m1TextBox.Text;

                                                    if (System.Convert.ToDouble(this.FinTextBox.Text) * (tempN / tempM) < 125) this.fvco11ComboBox.SelectedIndex = 0;
                                                    else if ((System.Convert.ToDouble(this.FinTextBox.Text) * (tempN / tempM) >= 125) & (System.Convert.ToDouble(this.FinTextBox.Text) * (tempN / tempM) < 150)) this.fvco11ComboBox.SelectedIndex = 1;
                                                    else if ((System.Convert.ToDouble(this.FinTextBox.Text) * (tempN / tempM) >= 150) & (System.Convert.ToDouble(this.FinTextBox.Text) * (tempN / tempM) < 175)) this.fvco11ComboBox.SelectedIndex = 2;
                                                    else if (System.Convert.ToDouble(this.FinTextBox.Text) * (tempN / tempM) >= 175) this.fvco11ComboBox.SelectedIndex = 3;

                                                    // Outputs are refreshed after the range index is
                                                    // chosen from the new Fvco.
                                                    this.RefreshOutputs();
                                                }
                                            }
                                        }
                                        // flagNandM returns to 0 once the Fvco check has passed,
                                        // whether or not the update block ran.
                                        flagNandM = 0;
                                    }
                                    else
                                    {
                                        // Rejected Fvco: the computed value is shown and lastM1 is
                                        // restored.
                                        System.Windows.Forms.MessageBox.Show("FVCO1 = " + tempFVCO + ", value is out of range (80MHz - 230 MHz)");
                                        this.m1TextBox.Text = lastM1;
                                    }
                                }
                                else
                                {
                                    // Rejected M: out of 1..511 with validation ticked, so lastM1
                                    // is restored.
                                    System.Windows.Forms.MessageBox.Show("M1 = " + this.m1TextBox.Text + ", value is out of range (1 - 511).");
                                    this.m1TextBox.Text = lastM1;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The same integer check for N1 once the wizard form exists. The M1 handlers read
        /// n1TextBox directly, so whatever this box holds feeds their N.
        /// </summary>
        private void n1TextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (Program.wizardForm != null)
                Program.wizardForm.ValidateIntegerTextBox(this.n1TextBox);
        }
    }
}
