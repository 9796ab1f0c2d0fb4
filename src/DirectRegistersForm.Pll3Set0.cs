/*
 * Validates edits to the pLL3R0, pLL3Q0 and pLL3P0 text boxes and the fVCO3_0 combo box, and packs
 * accepted values into bit fields of registers 57, 58 and 59. Each text handler runs on Leave or
 * on Enter and recomputes M = round((N * 2^P - R) / Q) and Fvco = Fin * N / M from the current
 * boxes. It then either writes the new field, or shows a range message and restores the last
 * accepted text. Each write reads the in-memory register image, masks in the field, stores it
 * back, refreshes the bit viewer and, with live update on, sends the byte to the device at the
 * current deviceIndex. Setting the fVCO3_0 combo box fires its own handler, which stores the range
 * index in the low two bits of register 59, and all handlers share the m_Operation and
 * directRegisterValue0 fields as scratch state.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CDCE949Project
{
    public partial class DirectRegistersForm : System.Windows.Forms.Form
    {
        #region Multiplier

        /// <summary>
        /// Commits the R value when focus leaves its box. R is a 9-bit number split across two
        /// registers: bits 8..5 go to the low nibble of register 57, and bits 4..0 go to the top
        /// five bits of register 58.
        /// </summary>
        public void pLL3R0TextBox_Leave(object sender, EventArgs e)
        {

            double funcFvco = 0;

            // Any exception is swallowed by the empty catch, so non-numeric text in any of the N,
            // P, Q, R or Fin boxes makes the handler stop quietly, and registers written before
            // the throw keep their new values.
            try
            {
                // Unlike the other Leave handlers, this one also runs while the form is hidden if
                // the main form has ActiveFvcoListeners set, so the main form can drive an R
                // update through it.
                if (this.Visible || Program.mainForm.ActiveFvcoListeners)
                {

                    // Blank text, or the text "NaN", is treated as no entry and the last accepted
                    // R is put back without recomputing anything.
                    if (pLL3R0TextBox.Text == "" || pLL3R0TextBox.Text == "NaN") pLL3R0TextBox.Text = Convert.ToString(lastR3_0);
                    else
                    {
                        // Accepts 0 to 511, the full range of the 9-bit field split over registers
                        // 57 and 58.
                        if (Convert.ToDouble(pLL3R0TextBox.Text) >= 0 && Convert.ToDouble(pLL3R0TextBox.Text) <= 511)
                        {
                            // Worked example with N=125, P=2, R=100, Q=20: (125*4 - 100)/20 = 20,
                            // so M=20. Math.Round rounds halves to even, so R=90 gives 410/20 =
                            // 20.5, which becomes 20, not 21.
                            m_Operation = Math.Round(((Convert.ToDouble(pLL3N0TextBox.Text) * Math.Pow(2, Convert.ToDouble(pLL3P0TextBox.Text))) - (Convert.ToDouble(pLL3R0TextBox.Text))) / Convert.ToDouble(pLL3Q0TextBox.Text));
                            // With Fin=27 and the numbers above, Fvco = 27 * 125 / 20 = 168.75. If
                            // M rounds to 0, the double division gives infinity and the range test
                            // below fails.
                            funcFvco = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL3N0TextBox.Text) / m_Operation);

                            // In this handler M must be at least 3, while the Q and P handlers
                            // accept M from 1. Unchecking the main form's validation box skips
                            // every range test and always writes.
                            if ((funcFvco >= 80 && funcFvco <= 230 && m_Operation >= 3 && m_Operation <= 511) || !(Program.mainForm.validationCheckBox.Checked))
                            {

                                // The accepted text is recorded before the register writes, and it
                                // is what the error branches restore.
                                lastR3_0 = pLL3R0TextBox.Text;
                                // Register 57 keeps its upper nibble (mask 0xF0) and takes R bits
                                // 8..5 in its low nibble. For R=100 (binary 001100100), (100 &
                                // 0x1E0) >> 5 = 3.
                                DevSelectForm.memory.ReadRegisterFromMemory(57, ref directRegisterValue0);
                                directRegisterValue0 = ((directRegisterValue0 & 0xF0u) | ((Convert.ToUInt32(pLL3R0TextBox.Text) & 0x1E0u) >> 5));
                                DevSelectForm.memory.WriteRegisterToMemory(57, directRegisterValue0);
                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                if (liveUpdateCheckBox.Checked)
                                {
                                    // The device write happens only with live update on, so with
                                    // it off only the memory image and the bit viewer change.
                                    DevSelectForm.memory.WriteRegisterToEVM(57, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                }

                                // Reloads register 58 from memory because directRegisterValue0
                                // still holds register 57's value.
                                DevSelectForm.memory.ReadRegisterFromMemory(58, ref directRegisterValue0);
                                // Register 58 keeps bits 2..0 (mask 0x07), which hold the top bits
                                // of Q, and takes R bits 4..0 in bits 7..3. For R=100, (100 &
                                // 0x1F) << 3 = 32 (0x20), and 3*32 + 4 = 100 rebuilds R.
                                directRegisterValue0 = ((directRegisterValue0 & 0x07u) | ((Convert.ToUInt32(pLL3R0TextBox.Text) & 0x1Fu) << 3));
                                DevSelectForm.memory.WriteRegisterToMemory(58, directRegisterValue0);
                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                if (liveUpdateCheckBox.Checked)
                                {
                                    DevSelectForm.memory.WriteRegisterToEVM(58, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                }

                                // Maps Fvco to a range index: below 125 gives 0, 125 to 150 gives
                                // 1, 150 to 175 gives 2, 175 and above gives 3, so 168.75 gives 2.
                                // A changed index fires fVCO3_0ComboBox_SelectedIndexChanged,
                                // which reloads register 59 into directRegisterValue0. That is why
                                // this step comes after this handler's own register writes.
                                if (funcFvco < 125) fVCO3_0ComboBox.SelectedIndex = 0;
                                else if (funcFvco >= 125 && funcFvco < 150) fVCO3_0ComboBox.SelectedIndex = 1;
                                else if (funcFvco >= 150 && funcFvco < 175) fVCO3_0ComboBox.SelectedIndex = 2;
                                else if (funcFvco >= 175) fVCO3_0ComboBox.SelectedIndex = 3;

                                // The group box colour acts as the switch that mirrors the result
                                // into the main form's PLL3 controls. With any other colour, only
                                // this form and the registers are updated.
                                if (pLL3_0GroupBox.ForeColor == Color.RoyalBlue)
                                {
                                    Program.mainForm.fVCO3TextBox.Text = Convert.ToString(funcFvco);
                                    if (funcFvco < 125) Program.mainForm.fvco13ComboBox.SelectedIndex = 0;
                                    else if (funcFvco >= 125 && funcFvco < 150) Program.mainForm.fvco13ComboBox.SelectedIndex = 1;
                                    else if (funcFvco >= 150 && funcFvco < 175) Program.mainForm.fvco13ComboBox.SelectedIndex = 2;
                                    else if (funcFvco >= 175) Program.mainForm.fvco13ComboBox.SelectedIndex = 3;
                                    // Passes the main form the rounded M, and the lastM3 and
                                    // lastFVCO3 copies, before asking it to recompute its outputs.
                                    Program.mainForm.m3TextBox.Text = Convert.ToString(m_Operation);
                                    Program.mainForm.lastM3 = Program.mainForm.m3TextBox.Text;
                                    Program.mainForm.lastFVCO3 = Convert.ToString(funcFvco);
                                    Program.mainForm.RefreshOutputs();
                                }
                            }
                            else
                            {
                                // Each message appears only if its own bound is broken, and the
                                // text box is reset to the last accepted R whether or not a
                                // message was shown.
                                if (funcFvco < 80 || funcFvco > 230) MessageBox.Show("Fvco  = " + funcFvco + ", value is out of range (80 - 230).");
                                if (m_Operation < 1 || m_Operation > 511) MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");
                                pLL3R0TextBox.Text = lastR3_0;
                            }
                        }
                        else
                        {
                            // An R outside 0 to 511 never reaches the M calculation. The box is
                            // simply reset.
                            MessageBox.Show("R  = " + pLL3R0TextBox.Text + ", value is out of range (0 - 511).");
                            pLL3R0TextBox.Text = lastR3_0;
                        }
                    }
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Runs the same R commit as the Leave handler when Enter is pressed, but only while this
        /// form is visible. Other keys pass through untouched.
        /// </summary>
        void pLL3R0TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {

            double funcFvco = 0;

            try
            {
                if (this.Visible)
                {

                    // Only a carriage return, which is what the Enter key produces here, triggers
                    // validation. Typed characters are not filtered.
                    if (e.KeyChar == '\r')
                    {

                        if (pLL3R0TextBox.Text == "" || pLL3R0TextBox.Text == "NaN") pLL3R0TextBox.Text = Convert.ToString(lastR3_0);
                        else
                        {
                            // Same 0 to 511 bound as on Leave.
                            if (Convert.ToDouble(pLL3R0TextBox.Text) >= 0 && Convert.ToDouble(pLL3R0TextBox.Text) <= 511)
                            {
                                // Recomputes M from all four text boxes, so a pending, uncommitted
                                // edit in N, P or Q is also used.
                                m_Operation = Math.Round(((Convert.ToDouble(pLL3N0TextBox.Text) * Math.Pow(2, Convert.ToDouble(pLL3P0TextBox.Text))) - (Convert.ToDouble(pLL3R0TextBox.Text))) / Convert.ToDouble(pLL3Q0TextBox.Text));
                                funcFvco = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL3N0TextBox.Text) / m_Operation);

                                // Same acceptance rule as the R Leave handler: M must be from 3 to
                                // 511 and Fvco from 80 to 230, unless validation is switched off.
                                if ((funcFvco >= 80 && funcFvco <= 230 && m_Operation >= 3 && m_Operation <= 511) || !(Program.mainForm.validationCheckBox.Checked))
                                {

                                    lastR3_0 = pLL3R0TextBox.Text;
                                    DevSelectForm.memory.ReadRegisterFromMemory(57, ref directRegisterValue0);
                                    // Same split as on Leave: R bits 8..5 go to the low nibble of
                                    // register 57, and the upper nibble is preserved.
                                    directRegisterValue0 = ((directRegisterValue0 & 0xF0u) | ((Convert.ToUInt32(pLL3R0TextBox.Text) & 0x1E0u) >> 5));
                                    DevSelectForm.memory.WriteRegisterToMemory(57, directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(57, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    DevSelectForm.memory.ReadRegisterFromMemory(58, ref directRegisterValue0);
                                    // R bits 4..0 go to bits 7..3 of register 58, and the three Q
                                    // bits below them are preserved.
                                    directRegisterValue0 = ((directRegisterValue0 & 0x07u) | ((Convert.ToUInt32(pLL3R0TextBox.Text) & 0x1Fu) << 3));
                                    DevSelectForm.memory.WriteRegisterToMemory(58, directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(58, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    // Same thresholds as on Leave. The combo box change then
                                    // writes the low two bits of register 59.
                                    if (funcFvco < 125) fVCO3_0ComboBox.SelectedIndex = 0;
                                    else if (funcFvco >= 125 && funcFvco < 150) fVCO3_0ComboBox.SelectedIndex = 1;
                                    else if (funcFvco >= 150 && funcFvco < 175) fVCO3_0ComboBox.SelectedIndex = 2;
                                    else if (funcFvco >= 175) fVCO3_0ComboBox.SelectedIndex = 3;

                                    // Mirrors to the main form under the same RoyalBlue group-box
                                    // condition.
                                    if (pLL3_0GroupBox.ForeColor == Color.RoyalBlue)
                                    {
                                        Program.mainForm.fVCO3TextBox.Text = Convert.ToString(funcFvco);
                                        if (funcFvco < 125) Program.mainForm.fvco13ComboBox.SelectedIndex = 0;
                                        else if (funcFvco >= 125 && funcFvco < 150) Program.mainForm.fvco13ComboBox.SelectedIndex = 1;
                                        else if (funcFvco >= 150 && funcFvco < 175) Program.mainForm.fvco13ComboBox.SelectedIndex = 2;
                                        else if (funcFvco >= 175) Program.mainForm.fvco13ComboBox.SelectedIndex = 3;
                                        Program.mainForm.m3TextBox.Text = Convert.ToString(m_Operation);
                                        Program.mainForm.lastM3 = Program.mainForm.m3TextBox.Text;
                                        Program.mainForm.lastFVCO3 = Convert.ToString(funcFvco);
                                        Program.mainForm.RefreshOutputs();
                                    }
                                }
                                else
                                {
                                    // On rejection nothing is written and the R box returns to the
                                    // last accepted text.
                                    if (funcFvco < 80 || funcFvco > 230) MessageBox.Show("Fvco  = " + funcFvco + ", value is out of range (80 - 230).");
                                    if (m_Operation < 1 || m_Operation > 511) MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");
                                    pLL3R0TextBox.Text = lastR3_0;
                                }
                            }
                            else
                            {
                                // An out-of-range R is rejected before any calculation.
                                MessageBox.Show("R  = " + pLL3R0TextBox.Text + ", value is out of range (0 - 511).");
                                pLL3R0TextBox.Text = lastR3_0;
                            }
                        }
                    }
                }
            }
            catch
            {
            }

        }

        #endregion

        #region Divider

        /// <summary>
        /// On every text change, the Q box is handed to the wizard form's ValidateIntegerTextBox.
        /// This is skipped when no wizard form exists.
        /// </summary>
        void pLL3Q0TextBox_TextChanged(object sender, EventArgs e)
        {
            if (Program.wizardForm != null) Program.wizardForm.ValidateIntegerTextBox(pLL3Q0TextBox);

        }

        /// <summary>
        /// Commits Q when focus leaves its box. Q is a 6-bit field whose bits 5..3 fill the low
        /// three bits of register 58 and whose bits 2..0 fill the top three bits of register 59. It
        /// runs only while this form is visible.
        /// </summary>
        void pLL3Q0TextBox_Leave(object sender, EventArgs e)
        {

            double funcFvco = 0;

            // Non-numeric text in any input box throws, and the empty catch ends the handler with
            // no message.
            try
            {
                if (this.Visible)
                {

                    // Blank or "NaN" text restores the last accepted Q.
                    if (pLL3Q0TextBox.Text == "" || pLL3Q0TextBox.Text == "NaN") pLL3Q0TextBox.Text = Convert.ToString(lastQ3_0);
                    else
                    {
                        // Q must be from 16 to 63, which is narrower than the 0 to 63 that its six
                        // bits could hold.
                        if (Convert.ToDouble(pLL3Q0TextBox.Text) >= 16 && Convert.ToDouble(pLL3Q0TextBox.Text) <= 63)
                        {
                            // A larger Q lowers M. With N=125, P=2, R=100, raising Q from 20 to 25
                            // gives M = 400/25 = 16 and Fvco = 27*125/16 ≈ 210.9.
                            m_Operation = Math.Round(((Convert.ToDouble(pLL3N0TextBox.Text) * Math.Pow(2, Convert.ToDouble(pLL3P0TextBox.Text))) - (Convert.ToDouble(pLL3R0TextBox.Text))) / Convert.ToDouble(pLL3Q0TextBox.Text));
                            funcFvco = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL3N0TextBox.Text) / m_Operation);

                            // Here M may be as low as 1, matching the range in the error message.
                            if ((funcFvco >= 80 && funcFvco <= 230 && m_Operation >= 1 && m_Operation <= 511) || !(Program.mainForm.validationCheckBox.Checked))
                            {
                                DevSelectForm.memory.ReadRegisterFromMemory(58, ref directRegisterValue0);
                                // Register 58 keeps bits 7..3 (mask 0xF8), which hold R's low
                                // bits, and takes Q bits 5..3. For Q=20 (binary 010100), (20 &
                                // 0x38) >> 3 = 2.
                                directRegisterValue0 = ((directRegisterValue0 & 0xF8u) | ((Convert.ToUInt32(pLL3Q0TextBox.Text) & 0x38u) >> 3));
                                DevSelectForm.memory.WriteRegisterToMemory(58, directRegisterValue0);
                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                if (liveUpdateCheckBox.Checked)
                                {
                                    DevSelectForm.memory.WriteRegisterToEVM(58, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                }

                                // Register 59 is reloaded before masking because
                                // directRegisterValue0 still holds register 58.
                                DevSelectForm.memory.ReadRegisterFromMemory(59, ref directRegisterValue0);
                                // Register 59 keeps bits 4..0 (mask 0x1F), which hold P and the
                                // range index, and takes Q bits 2..0 in bits 7..5. For Q=20, (20 &
                                // 0x07) << 5 = 128 (0x80), and 2*8 + 4 = 20 rebuilds Q.
                                directRegisterValue0 = ((directRegisterValue0 & 0x1Fu) | ((Convert.ToUInt32(pLL3Q0TextBox.Text) & 0x07u) << 5));
                                DevSelectForm.memory.WriteRegisterToMemory(59, directRegisterValue0);
                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                if (liveUpdateCheckBox.Checked)
                                {
                                    DevSelectForm.memory.WriteRegisterToEVM(59, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                }

                                // Setting the index after the register 59 write lets the combo box
                                // handler read back the new Q bits before it replaces bits 1..0.
                                if (funcFvco < 125) fVCO3_0ComboBox.SelectedIndex = 0;
                                else if (funcFvco >= 125 && funcFvco < 150) fVCO3_0ComboBox.SelectedIndex = 1;
                                else if (funcFvco >= 150 && funcFvco < 175) fVCO3_0ComboBox.SelectedIndex = 2;
                                else if (funcFvco >= 175) fVCO3_0ComboBox.SelectedIndex = 3;

                                // Unlike the R handlers, the last accepted Q is recorded only
                                // after the registers and combo box are updated.
                                lastQ3_0 = pLL3Q0TextBox.Text;
                                // The main form's PLL3 fields are updated only when the group box
                                // is drawn in RoyalBlue.
                                if (pLL3_0GroupBox.ForeColor == Color.RoyalBlue)
                                {
                                    Program.mainForm.fVCO3TextBox.Text = Convert.ToString(funcFvco);
                                    if (funcFvco < 125) Program.mainForm.fvco13ComboBox.SelectedIndex = 0;
                                    else if (funcFvco >= 125 && funcFvco < 150) Program.mainForm.fvco13ComboBox.SelectedIndex = 1;
                                    else if (funcFvco >= 150 && funcFvco < 175) Program.mainForm.fvco13ComboBox.SelectedIndex = 2;
                                    else if (funcFvco >= 175) Program.mainForm.fvco13ComboBox.SelectedIndex = 3;
                                    Program.mainForm.m3TextBox.Text = Convert.ToString(m_Operation);
                                    Program.mainForm.lastM3 = Program.mainForm.m3TextBox.Text;
                                    Program.mainForm.lastFVCO3 = Convert.ToString(funcFvco);
                                    Program.mainForm.RefreshOutputs();
                                }
                            }
                            else
                            {
                                // A rejected Q leaves every register untouched and puts back the
                                // last accepted text.
                                if (funcFvco < 80 || funcFvco > 230) MessageBox.Show("Fvco  = " + funcFvco + ", value is out of range (80 - 230).");
                                if (m_Operation < 1 || m_Operation > 511) MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");
                                pLL3Q0TextBox.Text = lastQ3_0;
                            }
                        }
                        else
                        {
                            // A Q outside 16 to 63 is rejected before M is calculated.
                            MessageBox.Show("Q  = " + pLL3Q0TextBox.Text + ", value is out of range (16 - 63).");
                            pLL3Q0TextBox.Text = lastQ3_0;
                        }
                    }
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Runs the Q commit on Enter while this form is visible, following the same steps as the
        /// Leave handler.
        /// </summary>
        void pLL3Q0TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {

            double funcFvco = 0;

            try
            {
                if (this.Visible)
                {

                    // Only a carriage return triggers the commit.
                    if (e.KeyChar == '\r')
                    {

                        if (pLL3Q0TextBox.Text == "" || pLL3Q0TextBox.Text == "NaN") pLL3Q0TextBox.Text = Convert.ToString(lastQ3_0);
                        else
                        {
                            // Same 16 to 63 bound as on Leave.
                            if (Convert.ToDouble(pLL3Q0TextBox.Text) >= 16 && Convert.ToDouble(pLL3Q0TextBox.Text) <= 63)
                            {
                                m_Operation = Math.Round(((Convert.ToDouble(pLL3N0TextBox.Text) * Math.Pow(2, Convert.ToDouble(pLL3P0TextBox.Text))) - (Convert.ToDouble(pLL3R0TextBox.Text))) / Convert.ToDouble(pLL3Q0TextBox.Text));
                                funcFvco = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL3N0TextBox.Text) / m_Operation);

                                // M from 1 to 511 and Fvco from 80 to 230 are required unless
                                // validation is unchecked.
                                if ((funcFvco >= 80 && funcFvco <= 230 && m_Operation >= 1 && m_Operation <= 511) || !(Program.mainForm.validationCheckBox.Checked))
                                {

                                    DevSelectForm.memory.ReadRegisterFromMemory(58, ref directRegisterValue0);
                                    // Q bits 5..3 go to the low three bits of register 58.
                                    directRegisterValue0 = ((directRegisterValue0 & 0xF8u) | ((Convert.ToUInt32(pLL3Q0TextBox.Text) & 0x38u) >> 3));
                                    DevSelectForm.memory.WriteRegisterToMemory(58, directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(58, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    DevSelectForm.memory.ReadRegisterFromMemory(59, ref directRegisterValue0);
                                    // Q bits 2..0 go to bits 7..5 of register 59. P and the range
                                    // index in bits 4..0 are preserved.
                                    directRegisterValue0 = ((directRegisterValue0 & 0x1Fu) | ((Convert.ToUInt32(pLL3Q0TextBox.Text) & 0x07u) << 5));
                                    DevSelectForm.memory.WriteRegisterToMemory(59, directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(59, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    // Same range thresholds. A change in index rewrites bits 1..0
                                    // of register 59 through the combo box handler.
                                    if (funcFvco < 125) fVCO3_0ComboBox.SelectedIndex = 0;
                                    else if (funcFvco >= 125 && funcFvco < 150) fVCO3_0ComboBox.SelectedIndex = 1;
                                    else if (funcFvco >= 150 && funcFvco < 175) fVCO3_0ComboBox.SelectedIndex = 2;
                                    else if (funcFvco >= 175) fVCO3_0ComboBox.SelectedIndex = 3;

                                    // Recorded only after a successful write, so the error
                                    // branches restore the previous value.
                                    lastQ3_0 = pLL3Q0TextBox.Text;
                                    if (pLL3_0GroupBox.ForeColor == Color.RoyalBlue)
                                    {
                                        Program.mainForm.fVCO3TextBox.Text = Convert.ToString(funcFvco);
                                        if (funcFvco < 125) Program.mainForm.fvco13ComboBox.SelectedIndex = 0;
                                        else if (funcFvco >= 125 && funcFvco < 150) Program.mainForm.fvco13ComboBox.SelectedIndex = 1;
                                        else if (funcFvco >= 150 && funcFvco < 175) Program.mainForm.fvco13ComboBox.SelectedIndex = 2;
                                        else if (funcFvco >= 175) Program.mainForm.fvco13ComboBox.SelectedIndex = 3;
                                        Program.mainForm.m3TextBox.Text = Convert.ToString(m_Operation);
                                        Program.mainForm.lastM3 = Program.mainForm.m3TextBox.Text;
                                        Program.mainForm.lastFVCO3 = Convert.ToString(funcFvco);
                                        Program.mainForm.RefreshOutputs();
                                    }
                                }
                                else
                                {
                                    // Out-of-range results show their message and revert the Q
                                    // box.
                                    if (funcFvco < 80 || funcFvco > 230) MessageBox.Show("Fvco  = " + funcFvco + ", value is out of range (80 - 230).");
                                    if (m_Operation < 1 || m_Operation > 511) MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");
                                    pLL3Q0TextBox.Text = lastQ3_0;
                                }
                            }
                            else
                            {
                                // An out-of-range Q is rejected without calculating anything.
                                MessageBox.Show("Q  = " + pLL3Q0TextBox.Text + ", value is out of range (16 - 63).");
                                pLL3Q0TextBox.Text = lastQ3_0;
                            }
                        }
                    }
                }
            }
            catch
            {
            }

        }

        #endregion

        #region PostDividerMultiplier

        /// <summary>
        /// Passes the P box to the wizard form's ValidateIntegerTextBox on every change, if a
        /// wizard form exists.
        /// </summary>
        void pLL3P0TextBox_TextChanged(object sender, EventArgs e)
        {
            if (Program.wizardForm != null) Program.wizardForm.ValidateIntegerTextBox(pLL3P0TextBox);

        }

        /// <summary>
        /// Commits P when focus leaves its box. P is a 3-bit field in bits 4..2 of register 59, and
        /// it enters the M formula as a power of two.
        /// </summary>
        void pLL3P0TextBox_Leave(object sender, EventArgs e)
        {

            double funcFvco = 0;

            // Parse failures in any input box are swallowed by the empty catch.
            try
            {
                if (this.Visible)
                {

                    // Blank or "NaN" text restores the last accepted P.
                    if (pLL3P0TextBox.Text == "" || pLL3P0TextBox.Text == "NaN") pLL3P0TextBox.Text = Convert.ToString(lastP3_0);
                    else
                    {
                        // P 0 is not accepted, so the accepted range is 1 to 7.
                        if (Convert.ToDouble(pLL3P0TextBox.Text) >= 1 && Convert.ToDouble(pLL3P0TextBox.Text) <= 7)
                        {
                            // Since P is an exponent, each step doubles the N term. With N=125,
                            // R=100, Q=20, P=3 gives M = (1000-100)/20 = 45 and Fvco = 27*125/45 =
                            // 75, which is below 80 and is rejected while validation is on.
                            m_Operation = Math.Round(((Convert.ToDouble(pLL3N0TextBox.Text) * Math.Pow(2, Convert.ToDouble(pLL3P0TextBox.Text))) - (Convert.ToDouble(pLL3R0TextBox.Text))) / Convert.ToDouble(pLL3Q0TextBox.Text));
                            funcFvco = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL3N0TextBox.Text) / m_Operation);

                            // M from 1 to 511 and Fvco from 80 to 230 are required, unless the
                            // validation box is unchecked.
                            if ((funcFvco >= 80 && funcFvco <= 230 && m_Operation >= 1 && m_Operation <= 511) || !(Program.mainForm.validationCheckBox.Checked))
                            {
                                DevSelectForm.memory.ReadRegisterFromMemory(59, ref directRegisterValue0);
                                // Mask 0xE3 keeps Q's bits 7..5 and the range index in bits 1..0.
                                // For P=2, 2 << 2 = 8, so a register value of 0xFF becomes 0xE3 |
                                // 0x08 = 0xEB.
                                directRegisterValue0 = ((directRegisterValue0 & 0xE3u) | ((Convert.ToUInt32(pLL3P0TextBox.Text) & 0x07u) << 2));
                                DevSelectForm.memory.WriteRegisterToMemory(59, directRegisterValue0);
                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                if (liveUpdateCheckBox.Checked)
                                {
                                    DevSelectForm.memory.WriteRegisterToEVM(59, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                }

                                // Updates the range index, whose handler then rewrites bits 1..0
                                // of register 59 written just above.
                                if (funcFvco < 125) fVCO3_0ComboBox.SelectedIndex = 0;
                                else if (funcFvco >= 125 && funcFvco < 150) fVCO3_0ComboBox.SelectedIndex = 1;
                                else if (funcFvco >= 150 && funcFvco < 175) fVCO3_0ComboBox.SelectedIndex = 2;
                                else if (funcFvco >= 175) fVCO3_0ComboBox.SelectedIndex = 3;

                                // The last accepted P changes only after the write succeeds.
                                lastP3_0 = pLL3P0TextBox.Text;
                                // The result is mirrored into the main form only when the group
                                // box colour is RoyalBlue.
                                if (pLL3_0GroupBox.ForeColor == Color.RoyalBlue)
                                {
                                    Program.mainForm.fVCO3TextBox.Text = Convert.ToString(funcFvco);
                                    if (funcFvco < 125) Program.mainForm.fvco13ComboBox.SelectedIndex = 0;
                                    else if (funcFvco >= 125 && funcFvco < 150) Program.mainForm.fvco13ComboBox.SelectedIndex = 1;
                                    else if (funcFvco >= 150 && funcFvco < 175) Program.mainForm.fvco13ComboBox.SelectedIndex = 2;
                                    else if (funcFvco >= 175) Program.mainForm.fvco13ComboBox.SelectedIndex = 3;
                                    Program.mainForm.m3TextBox.Text = Convert.ToString(m_Operation);
                                    Program.mainForm.lastM3 = Program.mainForm.m3TextBox.Text;
                                    Program.mainForm.lastFVCO3 = Convert.ToString(funcFvco);
                                    Program.mainForm.RefreshOutputs();
                                }
                            }
                            else
                            {
                                // Rejection shows the failing bound and restores the last accepted
                                // P.
                                if (funcFvco < 80 || funcFvco > 230) MessageBox.Show("Fvco  = " + funcFvco + ", value is out of range (80 - 230).");
                                if (m_Operation < 1 || m_Operation > 511) MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");
                                pLL3P0TextBox.Text = lastP3_0;
                            }
                        }
                        else
                        {
                            // A P outside 1 to 7 is rejected before the M calculation.
                            MessageBox.Show("P = " + pLL3P0TextBox.Text + ", value is out of range (1 - 7).");
                            pLL3P0TextBox.Text = lastP3_0;
                        }
                    }
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Runs the P commit on Enter while the form is visible, using the same bounds and register
        /// layout as the Leave handler.
        /// </summary>
        void pLL3P0TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {

            double funcFvco = 0;

            try
            {
                if (this.Visible)
                {

                    // Only a carriage return starts the commit.
                    if (e.KeyChar == '\r')
                    {

                        if (pLL3P0TextBox.Text == "" || pLL3P0TextBox.Text == "NaN") pLL3P0TextBox.Text = Convert.ToString(lastP3_0);
                        else
                        {
                            // Same 1 to 7 bound as on Leave.
                            if (Convert.ToDouble(pLL3P0TextBox.Text) >= 1 && Convert.ToDouble(pLL3P0TextBox.Text) <= 7)
                            {
                                m_Operation = Math.Round(((Convert.ToDouble(pLL3N0TextBox.Text) * Math.Pow(2, Convert.ToDouble(pLL3P0TextBox.Text))) - (Convert.ToDouble(pLL3R0TextBox.Text))) / Convert.ToDouble(pLL3Q0TextBox.Text));
                                funcFvco = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL3N0TextBox.Text) / m_Operation);

                                if ((funcFvco >= 80 && funcFvco <= 230 && m_Operation >= 1 && m_Operation <= 511) || !(Program.mainForm.validationCheckBox.Checked))
                                {
                                    DevSelectForm.memory.ReadRegisterFromMemory(59, ref directRegisterValue0);
                                    // P goes to bits 4..2 of register 59, and the other bits are
                                    // preserved.
                                    directRegisterValue0 = ((directRegisterValue0 & 0xE3u) | ((Convert.ToUInt32(pLL3P0TextBox.Text) & 0x07u) << 2));
                                    DevSelectForm.memory.WriteRegisterToMemory(59, directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(59, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    if (funcFvco < 125) fVCO3_0ComboBox.SelectedIndex = 0;
                                    else if (funcFvco >= 125 && funcFvco < 150) fVCO3_0ComboBox.SelectedIndex = 1;
                                    else if (funcFvco >= 150 && funcFvco < 175) fVCO3_0ComboBox.SelectedIndex = 2;
                                    else if (funcFvco >= 175) fVCO3_0ComboBox.SelectedIndex = 3;

                                    // Recorded after the register and combo box updates.
                                    lastP3_0 = pLL3P0TextBox.Text;
                                    if (pLL3_0GroupBox.ForeColor == Color.RoyalBlue)
                                    {
                                        Program.mainForm.fVCO3TextBox.Text = Convert.ToString(funcFvco);
                                        if (funcFvco < 125) Program.mainForm.fvco13ComboBox.SelectedIndex = 0;
                                        else if (funcFvco >= 125 && funcFvco < 150) Program.mainForm.fvco13ComboBox.SelectedIndex = 1;
                                        else if (funcFvco >= 150 && funcFvco < 175) Program.mainForm.fvco13ComboBox.SelectedIndex = 2;
                                        else if (funcFvco >= 175) Program.mainForm.fvco13ComboBox.SelectedIndex = 3;
                                        Program.mainForm.m3TextBox.Text = Convert.ToString(m_Operation);
                                        Program.mainForm.lastM3 = Program.mainForm.m3TextBox.Text;
                                        Program.mainForm.lastFVCO3 = Convert.ToString(funcFvco);
                                        Program.mainForm.RefreshOutputs();
                                    }
                                }
                                else
                                {
                                    // A rejected result leaves the registers unchanged and reverts
                                    // the P box.
                                    if (funcFvco < 80 || funcFvco > 230) MessageBox.Show("Fvco  = " + funcFvco + ", value is out of range (80 - 230).");
                                    if (m_Operation < 1 || m_Operation > 511) MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");
                                    pLL3P0TextBox.Text = lastP3_0;
                                }
                            }
                            else
                            {
                                // An out-of-range P is rejected before any calculation.
                                MessageBox.Show("P = " + pLL3P0TextBox.Text + ", value is out of range (1 - 7).");
                                pLL3P0TextBox.Text = lastP3_0;
                            }
                        }
                    }
                }
            }
            catch
            {
            }

        }

        #endregion

        #region fVCO

        /// <summary>
        /// Writes the selected VCO range index into bits 1..0 of register 59. It runs both when the
        /// user picks a range and when a text handler sets the index from Fvco. A NaN Fvco matches
        /// none of the thresholds, so it leaves the index unchanged.
        /// </summary>
        void fVCO3_0ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

            try
            {
                // Copies the index to the main form's fvco13 combo box only when a wizard form
                // exists and the group box is RoyalBlue. The text handlers also set that box
                // directly.
                if (Program.wizardForm != null && pLL3_0GroupBox.ForeColor == Color.RoyalBlue) Program.mainForm.fvco13ComboBox.SelectedIndex = fVCO3_0ComboBox.SelectedIndex;
                DevSelectForm.memory.ReadRegisterFromMemory(59, ref directRegisterValue0);
                // Mask 0xFC keeps Q and P in bits 7..2. With index 2 and the register at 0xEB, the
                // result is 0xE8 | 0x02 = 0xEA. The index is not masked, so it relies on the combo
                // box holding no more than four items.
                directRegisterValue0 = ((directRegisterValue0 & 0xFCu) | ((uint)fVCO3_0ComboBox.SelectedIndex));
                DevSelectForm.memory.WriteRegisterToMemory(59, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    // The device write follows the same live-update rule as the text handlers.
                    DevSelectForm.memory.WriteRegisterToEVM(59, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
            }
            catch (Exception ex)
            {
                // Unlike the text handlers, a failure here is reported in a message box that names
                // the method, the selected index and the exception.
                MessageBox.Show("Method: " + "fVCO3_0ComboBox_SelectedIndexChanged()" + "\r\n\r\n" + "Variables:" + "\r\n" + " fVCO3_0ComboBox.SelectedIndex = " + fVCO3_0ComboBox.SelectedIndex + "\r\n\r\n" + "Error Message:" + "\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        #endregion

    }

}
