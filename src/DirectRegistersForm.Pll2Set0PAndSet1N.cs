/*
 * Turns edits to the PLL2 set-0 Q and P boxes, the set-0 VCO range combo box and the set-1 N box
 * into bit fields of registers 42-47. Each numeric handler checks the entry's range, derives M and
 * the VCO frequency Fin·N/M, and checks those ranges too. It then read-modify-writes the affected
 * fields in DevSelectForm.memory, refreshes the bit viewer, and also writes to the EVM when live
 * update is checked. The lastX strings hold the last accepted value and are put back on bad input.
 * When the set's group box is RoyalBlue, results are copied into Program.mainForm. The fields
 * m_Operation and directRegisterValue0 are scratch values shared by every handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CDCE949Project
{
    public partial class DirectRegistersForm : Form {

        #region Event Handlers - Text Boxes

        private void pLL2Q0TextBox_Leave(object sender, EventArgs e)
        {
            Double fvco2 = 0;

            try
            {
                // While the form is hidden, leaving the box has no effect.
                if (this.Visible)
                {
                    // An empty or "NaN" entry is not an error. It just restores the last accepted
                    // Q.
                    if (pLL2Q0TextBox.Text == "" || pLL2Q0TextBox.Text == "NaN")
                        pLL2Q0TextBox.Text = lastQ2_0;
                    else
                    {
                        // The Q range is always enforced. The validation check box only relaxes
                        // the Fvco and M checks further down.
                        if (Convert.ToDouble(pLL2Q0TextBox.Text) >= 16 && Convert.ToDouble(pLL2Q0TextBox.Text) <= 63)
                        {
                            // With N=300, P=2, R=10, Q=30: (1200 − 10)/30 = 39.67, which rounds to
                            // M=40. The result is stored in the shared m_Operation field, not a
                            // local.
                            m_Operation = Math.Round((Convert.ToDouble(pLL2N0TextBox.Text) * Math.Pow(2, Convert.ToDouble(pLL2P0TextBox.Text)) - Convert.ToDouble(pLL2R0TextBox.Text)) / Convert.ToDouble(pLL2Q0TextBox.Text));
                            // Continuing the example with Fin=20: fvco2 = 20·300/40 = 150.
                            fvco2 = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL2N0TextBox.Text) / m_Operation);

                            // && binds tighter than ||. So an unchecked validation box accepts any
                            // Fvco and M, while a checked one needs both in range.
                            if (fvco2 >= 80 && fvco2 <= 230 && m_Operation >= 1 && m_Operation <= 511 || !Program.mainForm.validationCheckBox.Checked)
                            {
                                // Register 42 keeps bits 3-7 (mask 248), and Q bits 3-5 drop into
                                // bits 0-2. For Q=45 (binary 101101), (45 & 56) >> 3 = 5.
                                DevSelectForm.memory.ReadRegisterFromMemory(42, ref directRegisterValue0);
                                directRegisterValue0 = (directRegisterValue0 & 248) | ((Convert.ToUInt32(pLL2Q0TextBox.Text) & 56) >> 3);
                                DevSelectForm.memory.WriteRegisterToMemory(42, directRegisterValue0);
                                // The bit viewer is refreshed after every memory write, so it
                                // always shows the in-memory map, whether or not the EVM is
                                // updated.
                                Program.mainForm.bitViewerForm.RefreshAllBits();

                                // The EVM write only runs with live update on. Otherwise the
                                // change stays in memory until it is written some other way.
                                if (liveUpdateCheckBox.Checked)
                                {
                                    DevSelectForm.memory.WriteRegisterToEVM(42, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                }

                                // Register 43 keeps bits 0-4 (mask 31), and Q bits 0-2 go into
                                // bits 5-7. For Q=45, (45 & 7) << 5 = 160.
                                DevSelectForm.memory.ReadRegisterFromMemory(43, ref directRegisterValue0);
                                directRegisterValue0 = (directRegisterValue0 & 31) | ((Convert.ToUInt32(pLL2Q0TextBox.Text) & 7) << 5);
                                DevSelectForm.memory.WriteRegisterToMemory(43, directRegisterValue0);
                                Program.mainForm.bitViewerForm.RefreshAllBits();

                                if (liveUpdateCheckBox.Checked)
                                {
                                    DevSelectForm.memory.WriteRegisterToEVM(43, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                }

                                // Sorts fvco2 into four bands: below 125, 125-150, 150-175, and
                                // 175 or more. With fvco2=150 this is index 2.
                                // fVCO2_0ComboBox_SelectedIndexChanged writes the index into bits
                                // 0-1 of register 43. Because of this order, the memory copy of 43
                                // already holds the new Q bits when that handler reads it.
                                if      (fvco2 < 125)                       fVCO2_0ComboBox.SelectedIndex = 0;
                                else if (fvco2 >= 125 && fvco2 < 150)       fVCO2_0ComboBox.SelectedIndex = 1;
                                else if (fvco2 >= 150 && fvco2 < 175)       fVCO2_0ComboBox.SelectedIndex = 2;
                                else if (fvco2 >= 175)                      fVCO2_0ComboBox.SelectedIndex = 3;

                                // The rollback value moves forward only after the registers are
                                // written. A rejected entry therefore always falls back to the
                                // last committed Q.
                                lastQ2_0 = pLL2Q0TextBox.Text;

                                // The main form's Fvco, range and M fields are only updated while
                                // the set-0 group box has the RoyalBlue fore color.
                                if (pLL2_0GroupBox.ForeColor == Color.RoyalBlue)
                                {
                                    Program.mainForm.fVCO2TextBox.Text = Convert.ToString(fvco2);

                                    if      (fvco2 < 125)                       Program.mainForm.fvco12ComboBox.SelectedIndex = 0;
                                    else if (fvco2 >= 125 && fvco2 < 150)       Program.mainForm.fvco12ComboBox.SelectedIndex = 1;
                                    else if (fvco2 >= 150 && fvco2 < 175)       Program.mainForm.fvco12ComboBox.SelectedIndex = 2;
                                    else if (fvco2 >= 175)                      Program.mainForm.fvco12ComboBox.SelectedIndex = 3;

                                    // lastM2 and lastFVCO2 are set before RefreshOutputs is
                                    // called. This way the main form's stored values match the
                                    // text it shows.
                                    Program.mainForm.m2TextBox.Text = Convert.ToString(m_Operation);
                                    Program.mainForm.lastM2 = Program.mainForm.m2TextBox.Text;
                                    Program.mainForm.lastFVCO2 = Convert.ToString(fvco2);
                                    Program.mainForm.RefreshOutputs();
                                }
                            }
                            else
                            {
                                // Both messages can appear for one entry, since Fvco and M are
                                // checked on their own.
                                if (fvco2 < 80 || fvco2 > 230)
                                    MessageBox.Show("Fvco  = " + fvco2 + ", value is out of range (80 - 230).");
                                if (m_Operation < 1 || m_Operation > 511)
                                    MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");

                                // Only the Q text is reverted. No register has been touched on
                                // this path.
                                pLL2Q0TextBox.Text = lastQ2_0;
                            }
                            
                        }
                        else
                        {
                            // A Q outside 16-63 is reported and replaced. M and Fvco are not
                            // computed.
                            MessageBox.Show("Q  = " + pLL2Q0TextBox.Text + ", value is out of range (16 - 63).");
                            pLL2Q0TextBox.Text = lastQ2_0;
                        }
                    }
                }

            }
            catch
            {
            }
            

        }

        /// <summary>
        /// Runs the same Q commit as pLL2Q0TextBox_Leave, but only when Enter is pressed. Other
        /// keys fall through untouched. Both handlers write the same registers and rollback value,
        /// so a later Leave with unchanged text just repeats the same writes.
        /// </summary>
        private void pLL2Q0TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            Double fvco2 = 0;

            try
            {
                if (this.Visible)
                {
                    // Character code 13 is the carriage return that Enter produces.
                    if (e.KeyChar == 13)
                    {
                        if (pLL2Q0TextBox.Text == "" || pLL2Q0TextBox.Text == "NaN")
                            pLL2Q0TextBox.Text = lastQ2_0;
                        else
                        {
                            if (Convert.ToDouble(pLL2Q0TextBox.Text) >= 16 && Convert.ToDouble(pLL2Q0TextBox.Text) <= 63)
                            {
                                // The same M formula as on Leave. It reads the live N, P and R
                                // boxes, so a pending uncommitted edit in those boxes takes part
                                // here.
                                m_Operation = Math.Round((Convert.ToDouble(pLL2N0TextBox.Text) * Math.Pow(2, Convert.ToDouble(pLL2P0TextBox.Text)) - Convert.ToDouble(pLL2R0TextBox.Text)) / Convert.ToDouble(pLL2Q0TextBox.Text));
                                fvco2 = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL2N0TextBox.Text) / m_Operation);

                                // Same acceptance rule: both ranges pass, or validation is turned
                                // off.
                                if (fvco2 >= 80 && fvco2 <= 230 && m_Operation >= 1 && m_Operation <= 511 || !Program.mainForm.validationCheckBox.Checked)
                                {
                                    DevSelectForm.memory.ReadRegisterFromMemory(42, ref directRegisterValue0);
                                    // Same split as on Leave: Q bits 3-5 go to register 42 bits
                                    // 0-2, keeping its upper five bits.
                                    directRegisterValue0 = (directRegisterValue0 & 248) | ((Convert.ToUInt32(pLL2Q0TextBox.Text) & 56) >> 3);
                                    DevSelectForm.memory.WriteRegisterToMemory(42, directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(42, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    DevSelectForm.memory.ReadRegisterFromMemory(43, ref directRegisterValue0);
                                    // Q bits 0-2 go to register 43 bits 5-7. The P field in bits
                                    // 2-4 and the range field in bits 0-1 are kept.
                                    directRegisterValue0 = (directRegisterValue0 & 31) | ((Convert.ToUInt32(pLL2Q0TextBox.Text) & 7) << 5);
                                    DevSelectForm.memory.WriteRegisterToMemory(43, directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(43, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    // Same four bands as on Leave. For example, fvco2=200 selects
                                    // index 3.
                                    if      (fvco2 < 125)                       fVCO2_0ComboBox.SelectedIndex = 0;
                                    else if (fvco2 >= 125 && fvco2 < 150)       fVCO2_0ComboBox.SelectedIndex = 1;
                                    else if (fvco2 >= 150 && fvco2 < 175)       fVCO2_0ComboBox.SelectedIndex = 2;
                                    else if (fvco2 >= 175)                      fVCO2_0ComboBox.SelectedIndex = 3;

                                    // Q is recorded as accepted only after both registers hold it.
                                    lastQ2_0 = pLL2Q0TextBox.Text;

                                    // Copies to the main form only for the set marked RoyalBlue.
                                    if (pLL2_0GroupBox.ForeColor == Color.RoyalBlue)
                                    {
                                        Program.mainForm.fVCO2TextBox.Text = Convert.ToString(fvco2);

                                        if      (fvco2 < 125)                       Program.mainForm.fvco12ComboBox.SelectedIndex = 0;
                                        else if (fvco2 >= 125 && fvco2 < 150)       Program.mainForm.fvco12ComboBox.SelectedIndex = 1;
                                        else if (fvco2 >= 150 && fvco2 < 175)       Program.mainForm.fvco12ComboBox.SelectedIndex = 2;
                                        else if (fvco2 >= 175)                      Program.mainForm.fvco12ComboBox.SelectedIndex = 3;

                                        Program.mainForm.m2TextBox.Text = Convert.ToString(m_Operation);
                                        Program.mainForm.lastM2 = Program.mainForm.m2TextBox.Text;
                                        Program.mainForm.lastFVCO2 = Convert.ToString(fvco2);
                                        Program.mainForm.RefreshOutputs();
                                    }

                                }
                                else
                                {
                                    // Reports each failing quantity on its own before reverting Q.
                                    if (fvco2 < 80 || fvco2 > 230)
                                        MessageBox.Show("Fvco  = " + fvco2 + ", value is out of range (80 - 230).");
                                    if (m_Operation < 1 || m_Operation > 511)
                                        MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");

                                    pLL2Q0TextBox.Text = lastQ2_0;
                                }
                            }
                            else
                            {
                                    // Out-of-range Q on Enter is handled the same as on Leave.
                                    MessageBox.Show("Q  = " + pLL2Q0TextBox.Text + ", value is out of range (16 - 63).");
                                    pLL2Q0TextBox.Text = lastQ2_0;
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
        /// Integer checks on the P box are handed to the wizard form's ValidateIntegerTextBox, and
        /// are skipped while no wizard form exists.
        /// </summary>
        private void pLL2P0TextBox_TextChanged(object sender, EventArgs e)
        {
            if(Program.wizardForm != null)
                Program.wizardForm.ValidateIntegerTextBox(pLL2P0TextBox);
        }

        /// <summary>
        /// Commits a new set-0 P value when focus leaves the box. P must be 1-7. Because M depends
        /// on 2^P, raising P by one doubles N·2^P. For example, with N=300, R=10, Q=30, P=3 gives M
        /// = round(2390/30) = 80 and halves Fvco. P fits entirely in register 43, so only that
        /// register is written.
        /// </summary>
        private void pLL2P0TextBox_Leave(object sender, EventArgs e)
        {
            Double fvco2 = 0;

            try
            {
                if (this.Visible)
                {
                    if (pLL2P0TextBox.Text == "" || pLL2P0TextBox.Text == "NaN")
                        pLL2P0TextBox.Text = lastP2_0;
                    else
                    {
                        // The P range is enforced even when validation is off. The check box only
                        // covers Fvco and M.
                        if (Convert.ToDouble(pLL2P0TextBox.Text) >= 1 && Convert.ToDouble(pLL2P0TextBox.Text) <= 7)
                        {
                            // The new P enters the formula together with the current N, R and Q
                            // boxes.
                            m_Operation = Math.Round((Convert.ToDouble(pLL2N0TextBox.Text) * Math.Pow(2, Convert.ToDouble(pLL2P0TextBox.Text)) - Convert.ToDouble(pLL2R0TextBox.Text)) / Convert.ToDouble(pLL2Q0TextBox.Text));
                            fvco2 = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL2N0TextBox.Text) / m_Operation);

                            if (fvco2 >= 80 && fvco2 <= 230 && m_Operation >= 1 && m_Operation <= 511 || !Program.mainForm.validationCheckBox.Checked)
                            {
                                // Register 43 holds three set-0 fields: Q bits 0-2 in bits 5-7, P
                                // in bits 2-4, and the VCO range in bits 0-1. Each writer reads
                                // the current byte first so the other two fields are kept.
                                DevSelectForm.memory.ReadRegisterFromMemory(43, ref directRegisterValue0);
                                // Mask 227 clears bits 2-4, and (P & 7) << 2 fills bits 2-4. For
                                // P=3 this gives 12.
                                directRegisterValue0 = (directRegisterValue0 & 227) | ((Convert.ToUInt32(pLL2P0TextBox.Text) & 7) << 2);
                                DevSelectForm.memory.WriteRegisterToMemory(43, directRegisterValue0);
                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                if (liveUpdateCheckBox.Checked)
                                {
                                    DevSelectForm.memory.WriteRegisterToEVM(43, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                }

                                // Re-banding after a P change can shift the range field, as a
                                // change of P moves Fvco by a factor of 2.
                                if      (fvco2 < 125)                       fVCO2_0ComboBox.SelectedIndex = 0;
                                else if (fvco2 >= 125 && fvco2 < 150)       fVCO2_0ComboBox.SelectedIndex = 1;
                                else if (fvco2 >= 150 && fvco2 < 175)       fVCO2_0ComboBox.SelectedIndex = 2;
                                else if (fvco2 >= 175)                      fVCO2_0ComboBox.SelectedIndex = 3;

                                // lastP2_0 is only updated after a successful write, so it remains
                                // the rollback value.
                                lastP2_0 = pLL2P0TextBox.Text;

                                // For the RoyalBlue set the new Fvco and M are copied to the main
                                // form, as in the Q handlers.
                                if (pLL2_0GroupBox.ForeColor == Color.RoyalBlue)
                                {
                                    Program.mainForm.fVCO2TextBox.Text = Convert.ToString(fvco2);

                                    if      (fvco2 < 125)                       Program.mainForm.fvco12ComboBox.SelectedIndex = 0;
                                    else if (fvco2 >= 125 && fvco2 < 150)       Program.mainForm.fvco12ComboBox.SelectedIndex = 1;
                                    else if (fvco2 >= 150 && fvco2 < 175)       Program.mainForm.fvco12ComboBox.SelectedIndex = 2;
                                    else if (fvco2 >= 175)                      Program.mainForm.fvco12ComboBox.SelectedIndex = 3;

                                    Program.mainForm.m2TextBox.Text = Convert.ToString(m_Operation);
                                    Program.mainForm.lastM2 = Program.mainForm.m2TextBox.Text;
                                    Program.mainForm.lastFVCO2 = Convert.ToString(fvco2);
                                    Program.mainForm.RefreshOutputs();
                                }

                            }
                            else
                            {
                                // Failed Fvco and M checks each get their own message. Then P
                                // reverts.
                                if (fvco2 < 80 || fvco2 > 230)
                                        MessageBox.Show("Fvco  = " + fvco2 + ", value is out of range (80 - 230).");
                                if (m_Operation < 1 || m_Operation > 511)
                                    MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");
                                
                                // Reverting P leaves the registers unchanged, since nothing was
                                // written on this path.
                                pLL2P0TextBox.Text = lastP2_0;
                            }
                        }
                        else
                        {
                            // Out-of-range P is reported and replaced before any calculation.
                            MessageBox.Show("P = " + pLL2P0TextBox.Text + ", value is out of range (1 - 7).");
                            pLL2P0TextBox.Text = lastP2_0;
                        }
                    }
                }
            }
            catch
            {
            }
            

        }

        /// <summary>
        /// Commits the set-0 P value on Enter, with the same checks, register 43 field and
        /// main-form update as pLL2P0TextBox_Leave.
        /// </summary>
        private void pLL2P0TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            Double fvco2 = 0;

            try
            {
                if (this.Visible)
                {
                    // Only the Enter key, code 13, triggers the commit.
                    if (e.KeyChar == 13)
                    {
                        if (pLL2P0TextBox.Text == "" || pLL2P0TextBox.Text == "NaN")
                            pLL2P0TextBox.Text = lastP2_0;
                        else
                        {
                            if (Convert.ToDouble(pLL2P0TextBox.Text) >= 1 && Convert.ToDouble(pLL2P0TextBox.Text) <= 7)
                            {
                                // M and Fvco are recomputed with the typed P before any register
                                // changes.
                                m_Operation = Math.Round((Convert.ToDouble(pLL2N0TextBox.Text) * Math.Pow(2, Convert.ToDouble(pLL2P0TextBox.Text)) - Convert.ToDouble(pLL2R0TextBox.Text)) / Convert.ToDouble(pLL2Q0TextBox.Text));
                                fvco2 = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL2N0TextBox.Text) / m_Operation);

                                if (fvco2 >= 80 && fvco2 <= 230 && m_Operation >= 1 && m_Operation <= 511 || !Program.mainForm.validationCheckBox.Checked)
                                {
                                    // Reads the memory copy of register 43 so that Q's low bits
                                    // and the range field survive the P write.
                                    DevSelectForm.memory.ReadRegisterFromMemory(43, ref directRegisterValue0);
                                    // Bits 2-4 of register 43 receive P & 7, and mask 227 clears
                                    // bits 2-4 first.
                                    directRegisterValue0 = (directRegisterValue0 & 227) | ((Convert.ToUInt32(pLL2P0TextBox.Text) & 7) << 2);
                                    DevSelectForm.memory.WriteRegisterToMemory(43, directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(43, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    if      (fvco2 < 125)                       fVCO2_0ComboBox.SelectedIndex = 0;
                                    else if (fvco2 >= 125 && fvco2 < 150)       fVCO2_0ComboBox.SelectedIndex = 1;
                                    else if (fvco2 >= 150 && fvco2 < 175)       fVCO2_0ComboBox.SelectedIndex = 2;
                                    else if (fvco2 >= 175)                      fVCO2_0ComboBox.SelectedIndex = 3;

                                    // The accepted P becomes the value restored on later bad
                                    // input.
                                    lastP2_0 = pLL2P0TextBox.Text;

                                    if (pLL2_0GroupBox.ForeColor == Color.RoyalBlue)
                                    {
                                        Program.mainForm.fVCO2TextBox.Text = Convert.ToString(fvco2);

                                        if      (fvco2 < 125)                       Program.mainForm.fvco12ComboBox.SelectedIndex = 0;
                                        else if (fvco2 >= 125 && fvco2 < 150)       Program.mainForm.fvco12ComboBox.SelectedIndex = 1;
                                        else if (fvco2 >= 150 && fvco2 < 175)       Program.mainForm.fvco12ComboBox.SelectedIndex = 2;
                                        else if (fvco2 >= 175)                      Program.mainForm.fvco12ComboBox.SelectedIndex = 3;

                                        Program.mainForm.m2TextBox.Text = Convert.ToString(m_Operation);
                                        Program.mainForm.lastM2 = Program.mainForm.m2TextBox.Text;
                                        Program.mainForm.lastFVCO2 = Convert.ToString(fvco2);
                                        Program.mainForm.RefreshOutputs();
                                    }

                                }
                                else
                                {
                                    // Either message, or both, may show before the P text reverts.
                                    if (fvco2 < 80 || fvco2 > 230)
                                        MessageBox.Show("Fvco  = " + fvco2 + ", value is out of range (80 - 230).");
                                    if (m_Operation < 1 || m_Operation > 511)
                                        MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");

                                    pLL2P0TextBox.Text = lastP2_0;
                                }

                            }
                            else
                            {
                                // P outside 1-7 is rejected before M is computed.
                                MessageBox.Show("P = " + pLL2P0TextBox.Text + ", value is out of range (1 - 7).");
                                pLL2P0TextBox.Text = lastP2_0;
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

        #region Event Handlers - ComboBoxes

        /// <summary>
        /// Writes the chosen set-0 VCO range index into bits 0-1 of register 43. The Q and P
        /// handlers reach this by setting SelectedIndex. Unlike those handlers, any exception here
        /// is shown in a message box with the index and the exception text.
        /// </summary>
        private void fVCO2_0ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The index is copied to the main form's range combo box only when a wizard form
                // exists and set 0 is the RoyalBlue set.
                if (Program.wizardForm != null && pLL2_0GroupBox.ForeColor == Color.RoyalBlue)
                    Program.mainForm.fvco12ComboBox.SelectedIndex = fVCO2_0ComboBox.SelectedIndex;

                DevSelectForm.memory.ReadRegisterFromMemory(43, ref directRegisterValue0);
                // Mask 252 clears bits 0-1, and the index 0-3 fills them. For index 2, a byte of
                // 0xA9 becomes 0xAA.
                directRegisterValue0 = (directRegisterValue0 & 252) | ((UInt32)fVCO2_0ComboBox.SelectedIndex);
                DevSelectForm.memory.WriteRegisterToMemory(43, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                // As with the text boxes, the EVM only gets the byte when live update is checked.
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(43, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

            }
            catch (Exception ex)
            {
                // The message names the method and the current SelectedIndex so a failure can be
                // traced to its input.
                MessageBox.Show("Method: fVCO2_0ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n fVCO2_0ComboBox.SelectedIndex = " + fVCO2_0ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Handles a new set-1 N value while holding M fixed. M is derived from the previous N and
        /// the current P, Q and R, then P, Q and R are chosen again for the new N. The result is
        /// spread over registers 44-47. Unlike the set-0 handlers, this one also runs while the
        /// form is hidden if the main form sets ActiveFvcoListeners. Registers are only written
        /// when a wizard form exists.
        /// </summary>
        private void pLL2N1TextBox_Leave(object sender, EventArgs e)
        {
            // P, Q and R are the values to be derived for the new N. They stay 0 if an exception
            // interrupts the calculation.
            Double fvco2 = 0; uint P = 0; uint Q = 0; uint R = 0;

            try
            {
                // A hidden form still processes the change when the main form raises
                // ActiveFvcoListeners.
                if (this.Visible || Program.mainForm.ActiveFvcoListeners)
                {
                    if (pLL2N1TextBox.Text == "" || pLL2N1TextBox.Text == "NaN")
                        pLL2N1TextBox.Text = lastN2_1;
                    else
                    {
                        // Text equal to lastN2_1 is ignored. Setting the same N again never
                        // recomputes P, Q and R.
                        if (pLL2N1TextBox.Text != lastN2_1)
                        {
                            // N must fit in 12 bits, 1-4095, which matches the split over
                            // registers 44 and 45 below.
                            if (Convert.ToDouble(pLL2N1TextBox.Text) >= 1 && Convert.ToDouble(pLL2N1TextBox.Text) <= 4095)
                            {
                                // M comes from lastN2_1, not the new text. This keeps the existing
                                // divider. For example, lastN=300, P=2, R=0, Q=30 gives M=40.
                                m_Operation = Math.Round((Convert.ToDouble(lastN2_1) * Math.Pow(2, Convert.ToDouble(pLL2P1TextBox.Text)) - Convert.ToDouble(pLL2R1TextBox.Text)) / Convert.ToDouble(pLL2Q1TextBox.Text));
                                // P = 4 − floor(log2(N/M)). The cast truncates toward zero, which
                                // is floor for positive values. For N=400 and M=40: log2(10) =
                                // 3.32, so P = 4 − 3 = 1.
                                P = 4 - (uint)Math.Log(Convert.ToDouble(pLL2N1TextBox.Text) / m_Operation, 2);
                                // Since N/M lies in [2^k, 2^(k+1)) with k = 4 − P, N·2^P/M lies in
                                // [16, 32), so Q truncates to 16-31. For the example, Q = 800/40 =
                                // 20.
                                Q = (uint)(Convert.ToDouble(pLL2N1TextBox.Text) * Math.Pow(2, P) / m_Operation);
                                // R is the remainder N·2^P − M·Q, which falls in [0, M). For the
                                // example, R = 800 − 800 = 0.
                                R = (uint)((Convert.ToDouble(pLL2N1TextBox.Text) * Math.Pow(2, P)) - (m_Operation * Q));
                                // Fvco uses the new N over the kept M. For the example with
                                // Fin=20: 20·400/40 = 200.
                                fvco2 = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL2N1TextBox.Text) / Convert.ToDouble(m_Operation));
                                // Turning off validation only waives the Fvco range. P, Q and R
                                // must still fit their fields.
                                if ((fvco2 >= 80 && fvco2 <= 230 || !Program.mainForm.validationCheckBox.Checked)
                                    && P >= 1 && P <= 7
                                    && Q >= 16 && Q <= 63
                                    && R >= 0 && R <= 511)
                                                {
                                                    // The derived R, Q and P are written into their
                                                    // boxes before registers are built. The register
                                                    // code below reads them back from that text.
                                                    pLL2R1TextBox.Text = Convert.ToString(R);
                                                    pLL2Q1TextBox.Text = Convert.ToString(Q);
                                                    pLL2P1TextBox.Text = Convert.ToString(P);
                                                    // All four rollback values move together, so set 1
                                                    // keeps a consistent N, P, Q and R.
                                                    lastN2_1 = pLL2N1TextBox.Text;
                                                    lastR2_1 = pLL2R1TextBox.Text;
                                                    lastQ2_1 = pLL2Q1TextBox.Text;
                                                    lastP2_1 = pLL2P1TextBox.Text;

                                                    // Without a wizard form the text boxes and rollback
                                                    // values change, but no register, range box or
                                                    // main-form field is updated.
                                                    if (Program.wizardForm != null)
                                                    {
                                                        DevSelectForm.memory.ReadRegisterFromMemory(28, ref directRegisterValue0);
                                                        // The whole of register 44 is replaced by N bits
                                                        // 4-11, and nothing from its old value is kept. For
                                                        // N=1000 (0x3E8) it becomes 0x3E = 62.
                                                        directRegisterValue0 = (Convert.ToUInt32(pLL2N1TextBox.Text) & 0xFF0) >> 4;
                                                        DevSelectForm.memory.WriteRegisterToMemory(44, directRegisterValue0);
                                                        Program.mainForm.bitViewerForm.RefreshAllBits();
                                                        if (liveUpdateCheckBox.Checked)
                                                        {
                                                            DevSelectForm.memory.WriteRegisterToEVM(44, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                        }

                                                        DevSelectForm.memory.ReadRegisterFromMemory(45, ref directRegisterValue0);
                                                        // N bits 0-3 fill register 45 bits 4-7, and bits 0-3
                                                        // are kept. For N=1000, (1000 & 15) << 4 = 128.
                                                        directRegisterValue0 = (directRegisterValue0 & 15) | ((Convert.ToUInt32(pLL2N1TextBox.Text) & 15) << 4);
                                                        DevSelectForm.memory.WriteRegisterToMemory(45, directRegisterValue0);
                                                        Program.mainForm.bitViewerForm.RefreshAllBits();
                                                        if (liveUpdateCheckBox.Checked)
                                                        {
                                                            DevSelectForm.memory.WriteRegisterToEVM(45, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                        }

                                                        DevSelectForm.memory.ReadRegisterFromMemory(45, ref directRegisterValue0);
                                                        // R bits 5-8 fill register 45 bits 0-3. For R=300
                                                        // (0x12C), (300 & 0x1E0) >> 5 = 9.
                                                        directRegisterValue0 = (directRegisterValue0 & 240) | ((Convert.ToUInt32(pLL2R1TextBox.Text) & 0x1E0) >> 5);
                                                        DevSelectForm.memory.WriteRegisterToMemory(45, directRegisterValue0);
                                                        Program.mainForm.bitViewerForm.RefreshAllBits();
                                                        if (liveUpdateCheckBox.Checked)
                                                        {
                                                            DevSelectForm.memory.WriteRegisterToEVM(45, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                        }

                                                        DevSelectForm.memory.ReadRegisterFromMemory(46, ref directRegisterValue0);
                                                        // R bits 0-4 fill register 46 bits 3-7, keeping bits
                                                        // 0-2. For R=300, (300 & 31) << 3 = 96.
                                                        directRegisterValue0 = (directRegisterValue0 & 7) | ((Convert.ToUInt32(pLL2R1TextBox.Text) & 31) << 3);
                                                        DevSelectForm.memory.WriteRegisterToMemory(46, directRegisterValue0);
                                                        Program.mainForm.bitViewerForm.RefreshAllBits();
                                                        if (liveUpdateCheckBox.Checked)
                                                        {
                                                            DevSelectForm.memory.WriteRegisterToEVM(46, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                        }

                                                        DevSelectForm.memory.ReadRegisterFromMemory(46, ref directRegisterValue0);
                                                        // Q bits 3-5 go to register 46 bits 0-2. This
                                                        // matches the layout set 0 uses in register 42.
                                                        directRegisterValue0 = (directRegisterValue0 & 248) | ((Convert.ToUInt32(pLL2Q1TextBox.Text) & 0x38) >> 3);
                                                        DevSelectForm.memory.WriteRegisterToMemory(46, directRegisterValue0);
                                                        Program.mainForm.bitViewerForm.RefreshAllBits();
                                                        if (liveUpdateCheckBox.Checked)
                                                        {
                                                            DevSelectForm.memory.WriteRegisterToEVM(46, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                        }

                                                        DevSelectForm.memory.ReadRegisterFromMemory(47, ref directRegisterValue0);
                                                        // Q bits 0-2 go to register 47 bits 5-7. Register 47
                                                        // mirrors set 0's register 43 layout.
                                                        directRegisterValue0 = (directRegisterValue0 & 31) | ((Convert.ToUInt32(pLL2Q1TextBox.Text) & 7) << 5);
                                                        DevSelectForm.memory.WriteRegisterToMemory(47, directRegisterValue0);
                                                        Program.mainForm.bitViewerForm.RefreshAllBits();
                                                        if (liveUpdateCheckBox.Checked)
                                                        {
                                                            DevSelectForm.memory.WriteRegisterToEVM(47, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                        }

                                                        // Register 47 bits 0-1 are not written here. The
                                                        // range index is set on fVCO2_1ComboBox below.
                                                        DevSelectForm.memory.ReadRegisterFromMemory(47, ref directRegisterValue0);
                                                        // Mask 227 clears bits 2-4 of register 47, and P & 7
                                                        // goes into bits 2-4.
                                                        directRegisterValue0 = (directRegisterValue0 & 227) | ((Convert.ToUInt32(pLL2P1TextBox.Text) & 7) << 2);
                                                        DevSelectForm.memory.WriteRegisterToMemory(47, directRegisterValue0);
                                                        Program.mainForm.bitViewerForm.RefreshAllBits();
                                                        if (liveUpdateCheckBox.Checked)
                                                        {
                                                            DevSelectForm.memory.WriteRegisterToEVM(47, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                        }

                                                        // Same four Fvco bands as set 0. For the example
                                                        // with Fvco 200 this is index 3.
                                                        if      (fvco2 < 125)                       fVCO2_1ComboBox.SelectedIndex = 0;
                                                        else if (fvco2 >= 125 && fvco2 < 150)       fVCO2_1ComboBox.SelectedIndex = 1;
                                                        else if (fvco2 >= 150 && fvco2 < 175)       fVCO2_1ComboBox.SelectedIndex = 2;
                                                        else if (fvco2 >= 175)                      fVCO2_1ComboBox.SelectedIndex = 3;

                                                        // The main form gets N, M, Fvco and its range only
                                                        // when set 1 is the RoyalBlue set.
                                                        if (pLL2_1GroupBox.ForeColor == Color.RoyalBlue)
                                                        {
                                                            Program.mainForm.n2TextBox.Text = pLL2N1TextBox.Text;
                                                            // This rebuilds M from the new P, Q and R without
                                                            // rounding. By the definition of R it equals the
                                                            // kept M, which is 40 in the example.
                                                            Program.mainForm.m2TextBox.Text = Convert.ToString((Convert.ToDouble(pLL2N1TextBox.Text) * Math.Pow(2, P) - R) / Q);
                                                            Program.mainForm.fVCO2TextBox.Text = Convert.ToString(fvco2);

                                                            if      (fvco2 < 125)                       Program.mainForm.fvco12ComboBox.SelectedIndex = 0;
                                                            else if (fvco2 >= 125 && fvco2 < 150)       Program.mainForm.fvco12ComboBox.SelectedIndex = 1;
                                                            else if (fvco2 >= 150 && fvco2 < 175)       Program.mainForm.fvco12ComboBox.SelectedIndex = 2;
                                                            else if (fvco2 >= 175)                      Program.mainForm.fvco12ComboBox.SelectedIndex = 3;

                                                            // The main form's rollback values are updated along
                                                            // with its text so they stay in step.
                                                            Program.mainForm.lastN2 = pLL2N1TextBox.Text;
                                                            Program.mainForm.lastM2 = Program.mainForm.m2TextBox.Text;
                                                            Program.mainForm.lastFVCO2 = Convert.ToString(fvco2);
                                                            Program.mainForm.RefreshOutputs();
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Each failing quantity gets its own message. With
                                                    // validation off, the Fvco message can still show
                                                    // when P, Q or R is the real cause.
                                                    if (fvco2 < 80 || fvco2 > 230)
                                                        MessageBox.Show("FVCO2 = " + fvco2 + ", value is out of range (80MHz - 230 MHz)");
                                                    if (P < 1 || P > 7)
                                                        MessageBox.Show("P = " + P + ", value is out of range (1 - 7)");
                                                    if (Q < 16 || Q > 63)
                                                        MessageBox.Show("Q = " + Q + ", value is out of range (16 - 63)");
                                                    if (R < 0 || R > 511)
                                                        MessageBox.Show("R = " + R + ", value is out of range (0 - 511)");

                                                    // Only N is reverted. The P, Q and R boxes and the
                                                    // registers keep their earlier values.
                                                    pLL2N1TextBox.Text = lastN2_1;
                                                }
                                
                            }
                            else
                            {
                                // N outside 1-4095 is rejected before M, P, Q or R are derived.
                                MessageBox.Show("N2 = " + pLL2N1TextBox.Text + ", value is out of range (1 - 4095).");
                                pLL2N1TextBox.Text = lastN2_1;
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
    }
}
