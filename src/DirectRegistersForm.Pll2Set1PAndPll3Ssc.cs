/*
 * Turns edits on the direct-register form into bit fields of the device's register image, using
 * registers 47 to 52. Every handler does the same read-modify-write: it reads one register from
 * DevSelectForm.memory into the shared scratch field directRegisterValue0, clears a field with an
 * AND mask, ORs in the new value and writes the register back. It then refreshes the main form's
 * bit viewer and, only while liveUpdateCheckBox is checked, sends the same value to the board
 * through the current device handle. The PLL2 P box first recomputes M and a frequency from other
 * text boxes and validates them. It then selects a band in fVCO2_1ComboBox, whose own handler
 * writes that band's bits. Several handlers also copy their choice onto main-form controls, but
 * only when a group box, label or combo box on this form has RoyalBlue as its ForeColor.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace CDCE949Project
{
    public partial class DirectRegistersForm : Form
    {
        #region PLL2-1
        private void pLL2P1TextBox_Leave(object sender, EventArgs e)
        {
            // Holds the frequency computed from Fin, N and M. It stays 0 if the range check on P
            // fails.
            double i = 0;
            try
            {
                // Skips all work while the form is hidden, so loading the text box
                // programmatically does not write registers.
                if (Visible == true)
                {
                    // An empty box or the text "NaN" is not parsed. The last accepted P, kept in
                    // lastP2_1, is put back instead.
                    if ((pLL2P1TextBox.Text == "") || (pLL2P1TextBox.Text == "NaN"))
                        pLL2P1TextBox.Text = lastP2_1;
                    else
                    {
                        // P must lie between 1 and 7 inclusive, because it goes into a three-bit
                        // field. The bounds are compared as doubles, so a fractional value such as
                        // 2.5 also passes this test.
                        if ((Convert.ToDouble(pLL2P1TextBox.Text) >= 1) && (Convert.ToDouble(pLL2P1TextBox.Text) <= 7))
                        {
                            // M = round((N * 2^P - R) / Q), read from the N, R and Q boxes of the
                            // same PLL. Example: N=20, P=2, R=2, Q=26 gives (80 - 2) / 26 = 3, so
                            // M = 3. The result goes into the field m_Operation, which later steps
                            // and the main form reuse.
                            m_Operation = Math.Round(((Convert.ToDouble(pLL2N1TextBox.Text) * Math.Pow(2.0, Convert.ToDouble(pLL2P1TextBox.Text)) - Convert.ToDouble(pLL2R1TextBox.Text)) / Convert.ToDouble(pLL2Q1TextBox.Text)));
                            // The frequency is Fin * N / M. With Fin=27, N=20 and M=3 from the
                            // previous example, i = 27 * 20 / 3 = 180.
                            i = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL2N1TextBox.Text) / m_Operation);
                            // The value is accepted if the frequency lies in 80..230 and M in
                            // 1..511, both bounds inclusive. Unticking the main form's
                            // validationCheckBox accepts any value without these checks.
                            if (((i >= 80.0) && (i <= 230.0) && (m_Operation >= 1.0) && (m_Operation <= 511.0)) || (Program.mainForm.validationCheckBox.Checked == false))
                            {
                                // Reads the current register 47 first, so that only the P field
                                // changes and the other bits are kept.
                                DevSelectForm.memory.ReadRegisterFromMemory(47, ref directRegisterValue0);
                                // Mask 227 (binary 11100011) clears bits 2-4, and P goes into
                                // them. Example: P=5 with register 0xFF gives (0xFF & 227) | (5 <<
                                // 2) = 0xE3 | 0x14 = 0xF7.
                                directRegisterValue0 = (directRegisterValue0 & 227) | (((Convert.ToUInt32(pLL2P1TextBox.Text)) & 7) << 2);
                                DevSelectForm.memory.WriteRegisterToMemory(47, directRegisterValue0);
                                // The in-memory copy is always updated first; the bit viewer then
                                // shows it, whether or not the board is written.
                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                if (liveUpdateCheckBox.Checked == true)
                                {
                                    // Sends the same byte to the board only in live-update mode.
                                    // Otherwise the change stays in memory.
                                    DevSelectForm.memory.WriteRegisterToEVM(47, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                }
                                // Maps the frequency to a band index: below 125 gives 0, 125 up to
                                // 150 gives 1, 150 up to 175 gives 2, 175 and above gives 3. The
                                // example value 180 selects 3. If the index changes, WinForms
                                // raises fVCO2_1ComboBox_SelectedIndexChanged, which re-reads
                                // register 47 and writes the band into bits 0-1. That re-read
                                // keeps the P bits just stored.
                                if (i < 125)
                                    fVCO2_1ComboBox.SelectedIndex = 0;
                                else if ((i >= 125) && (i < 150))
                                    fVCO2_1ComboBox.SelectedIndex = 1;
                                else if ((i >= 150) && (i < 175))
                                    fVCO2_1ComboBox.SelectedIndex = 2;
                                else if (i >= 175)
                                    fVCO2_1ComboBox.SelectedIndex = 3;
                                // Remembers this P as the value to restore after later empty,
                                // "NaN" or rejected entries. This happens only after the register
                                // and band have been written.
                                lastP2_1 = pLL2P1TextBox.Text;
                                // The main-form mirroring below runs only when the PLL2-1 group
                                // box's ForeColor is RoyalBlue.
                                if (pLL2_1GroupBox.ForeColor == Color.RoyalBlue)
                                {
                                    // Copies the frequency to the main form, then selects the same
                                    // band index there using the thresholds above.
                                    Program.mainForm.fVCO2TextBox.Text = Convert.ToString(i);
                                    if (i < 125)
                                        Program.mainForm.fvco12ComboBox.SelectedIndex = 0;
                                    else if ((i >= 125) && (i < 150))
                                        Program.mainForm.fvco12ComboBox.SelectedIndex = 1;
                                    else if ((i >= 150) && (i < 175))
                                        Program.mainForm.fvco12ComboBox.SelectedIndex = 2;
                                    else if (i >= 175)
                                        Program.mainForm.fvco12ComboBox.SelectedIndex = 3;
                                    // Publishes the computed M and updates lastM2 and lastFVCO2 on
                                    // the main form, so its own restore values match this form.
                                    Program.mainForm.m2TextBox.Text = Convert.ToString(m_Operation);
                                    Program.mainForm.lastM2 = Program.mainForm.m2TextBox.Text;
                                    Program.mainForm.lastFVCO2 = Convert.ToString(i);
                                    // Called last, after the main form's M, frequency and band
                                    // fields have all been set.
                                    Program.mainForm.RefreshOutputs();
                                }
                            }
                            else
                            {
                                // Each failing quantity shows its own message box, so a bad
                                // frequency and a bad M can give two boxes in a row. Reaching this
                                // branch needs validation to be enabled.
                                if ((i < 80) || (i > 230)) MessageBox.Show("Fvco  = " + i + ", value is out of range (80 - 230).");
                                if ((m_Operation < 1) || (m_Operation > 511)) MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");
                                // A rejected P is replaced by the last accepted one, and the
                                // register is not touched.
                                pLL2P1TextBox.Text = lastP2_1;
                            }
                        }
                        else
                        {
                            // P outside 1..7 is reported and restored without computing M or the
                            // frequency.
                            MessageBox.Show("P = " + pLL2P1TextBox.Text + ", value is out of range (1 - 7).");
                            pLL2P1TextBox.Text = lastP2_1;
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Does the same parse, compute, validate and write sequence as pLL2P1TextBox_Leave, but
        /// only when the key pressed is Enter. Other keys pass through, and no characters are
        /// filtered.
        /// </summary>
        private void pLL2P1TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            double i = 0;
            try
            {
                if (Visible == true)
                {
                    // Character 13 is carriage return, which is what Enter produces in KeyPress.
                    if (e.KeyChar == (char)13)
                    {
                        if ((pLL2P1TextBox.Text == "") || (pLL2P1TextBox.Text == "NaN"))
                            pLL2P1TextBox.Text = lastP2_1;
                        else
                        {
                            // Same 1..7 range test on P as in the Leave handler.
                            if ((Convert.ToDouble(pLL2P1TextBox.Text) >= 1) && (Convert.ToDouble(pLL2P1TextBox.Text) <= 7))
                            {
                                // Same formula as in the Leave handler: M = round((N * 2^P - R) /
                                // Q). It stores into the shared m_Operation field.
                                m_Operation = Math.Round(((Convert.ToDouble(pLL2N1TextBox.Text) * Math.Pow(2.0, Convert.ToDouble(pLL2P1TextBox.Text)) - Convert.ToDouble(pLL2R1TextBox.Text)) / Convert.ToDouble(pLL2Q1TextBox.Text)));
                                i = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL2N1TextBox.Text) / m_Operation);
                                // Same acceptance rule as in the Leave handler. The frequency must
                                // be in 80..230 and M in 1..511, or validation must be switched
                                // off on the main form.
                                if (((i >= 80.0) && (i <= 230.0) && (m_Operation >= 1.0) && (m_Operation <= 511.0)) || (Program.mainForm.validationCheckBox.Checked == false))
                                {
                                    DevSelectForm.memory.ReadRegisterFromMemory(47, ref directRegisterValue0);
                                    // Puts P into bits 2-4 of register 47 with mask 227, leaving
                                    // the other bits as read.
                                    directRegisterValue0 = (directRegisterValue0 & 227) | (((Convert.ToUInt32(pLL2P1TextBox.Text)) & 7) << 2);
                                    DevSelectForm.memory.WriteRegisterToMemory(47, directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked == true)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(47, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }
                                    // Setting the band index here also triggers the band combo
                                    // box's handler, which writes bits 0-1 of register 47.
                                    if (i < 125)
                                        fVCO2_1ComboBox.SelectedIndex = 0;
                                    else if ((i >= 125) && (i < 150))
                                        fVCO2_1ComboBox.SelectedIndex = 1;
                                    else if ((i >= 150) && (i < 175))
                                        fVCO2_1ComboBox.SelectedIndex = 2;
                                    else if (i >= 175)
                                        fVCO2_1ComboBox.SelectedIndex = 3;
                                    // Updates the restore value only after a successful write.
                                    lastP2_1 = pLL2P1TextBox.Text;
                                    // Main-form mirroring happens only under the RoyalBlue
                                    // ForeColor test on the PLL2-1 group box.
                                    if (pLL2_1GroupBox.ForeColor == Color.RoyalBlue)
                                    {
                                        Program.mainForm.fVCO2TextBox.Text = Convert.ToString(i);
                                        if (i < 125)
                                            Program.mainForm.fvco12ComboBox.SelectedIndex = 0;
                                        else if ((i >= 125) && (i < 150))
                                            Program.mainForm.fvco12ComboBox.SelectedIndex = 1;
                                        else if ((i >= 150) && (i < 175))
                                            Program.mainForm.fvco12ComboBox.SelectedIndex = 2;
                                        else if (i >= 175)
                                            Program.mainForm.fvco12ComboBox.SelectedIndex = 3;
                                        Program.mainForm.m2TextBox.Text = Convert.ToString(m_Operation);
                                        Program.mainForm.lastM2 = Program.mainForm.m2TextBox.Text;
                                        Program.mainForm.lastFVCO2 = Convert.ToString(i);
                                        Program.mainForm.RefreshOutputs();
                                    }
                                }
                                else
                                {
                                    // Reports each out-of-range quantity separately, then puts the
                                    // previous P back.
                                    if ((i < 80) || (i > 230)) MessageBox.Show("Fvco  = " + i + ", value is out of range (80 - 230).");
                                    if ((m_Operation < 1) || (m_Operation > 511)) MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");
                                    pLL2P1TextBox.Text = lastP2_1;
                                }
                            }
                            else
                            {
                                // Out-of-range P is rejected before any register access.
                                MessageBox.Show("P = " + pLL2P1TextBox.Text + ", value is out of range (1 - 7).");
                                pLL2P1TextBox.Text = lastP2_1;
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Writes the band index into register 47. It runs both when the user picks a band and when
        /// the P handlers set the index.
        /// </summary>
        private void fVCO2_1ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Mirrors the band to the main form only when Program.wizardForm exists and the
                // PLL2-1 group box's ForeColor is RoyalBlue.
                if ((Program.wizardForm != null) && (pLL2_1GroupBox.ForeColor == Color.RoyalBlue)) Program.mainForm.fvco12ComboBox.SelectedIndex = fVCO2_1ComboBox.SelectedIndex;
                DevSelectForm.memory.ReadRegisterFromMemory(47, ref directRegisterValue0);
                // Mask 252 clears bits 0-1, and the index goes into them. Index 2, for example,
                // sets bit 1 and clears bit 0.
                directRegisterValue0 = (directRegisterValue0 & 252) | (uint)fVCO2_1ComboBox.SelectedIndex;
                DevSelectForm.memory.WriteRegisterToMemory(47, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                // As in every handler here, the board is written only in live-update mode.
                if (liveUpdateCheckBox.Checked == true)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(47, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
            }
            catch (Exception ex)
            {
                // Unlike the P text box handlers, this handler reports failures in a dialog with
                // the combo box's index and the exception text.
                MessageBox.Show("Method: fVCO2_1ComboBox_SelectedIndexChanged()\r\n\r\n" +
                                "Variables:\r\n" +
                                " fVCO2_1ComboBox.SelectedIndex = " + fVCO2_1ComboBox.SelectedIndex +
                                "\r\n\r\n" +
                                "Error Message:\r\n" +
                                ex.ToString(),
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }
        #endregion

        #region PLL3 SS Selections DC Selections
        /// <summary>
        /// Writes this selection into bits 0-2 of register 50. Mask 248 (binary 11111000) clears
        /// those bits before the index is ORed in.
        /// </summary>
        private void pLL3SSCSelection000ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // When this combo box's ForeColor is RoyalBlue, the same index is copied to the
                // main form's sSC3_1DCComboBox. The next seven handlers use the same rule.
                if (pLL3SSCSelection000ComboBox.ForeColor == Color.RoyalBlue) Program.mainForm.sSC3_1DCComboBox.SelectedIndex = pLL3SSCSelection000ComboBox.SelectedIndex;
                DevSelectForm.memory.ReadRegisterFromMemory(50, ref directRegisterValue0);
                directRegisterValue0 = (directRegisterValue0 & 248) | (uint)pLL3SSCSelection000ComboBox.SelectedIndex; 
                DevSelectForm.memory.WriteRegisterToMemory(50, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked == true)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(50, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Method: pLL3SSCSelection000ComboBox_SelectedIndexChanged()\r\n\r\n" +
                                "Variables:\r\n" +
                                " pLL3SSCSelection000ComboBox.SelectedIndex = " + pLL3SSCSelection000ComboBox.SelectedIndex +
                                "\r\n\r\n" +
                                "Error Message:\r\n" +
                                ex.ToString(),
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes this selection into bits 3-5 of register 50. Mask 199 (binary 11000111) clears
        /// them, and the index is shifted left by 3.
        /// </summary>
        private void pLL3SSCSelection001ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (pLL3SSCSelection001ComboBox.ForeColor == Color.RoyalBlue) Program.mainForm.sSC3_1DCComboBox.SelectedIndex = pLL3SSCSelection001ComboBox.SelectedIndex;
                DevSelectForm.memory.ReadRegisterFromMemory(50, ref directRegisterValue0);
                // Example: index 6 gives 6 << 3 = 48 (binary 00110000).
                directRegisterValue0 = (directRegisterValue0 & 199) | (uint)(pLL3SSCSelection001ComboBox.SelectedIndex << 3);
                DevSelectForm.memory.WriteRegisterToMemory(50, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked == true)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(50, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Method: pLL3SSCSelection001ComboBox_SelectedIndexChanged()\r\n\r\n" +
                                "Variables:\r\n" +
                                " pLL3SSCSelection001ComboBox.SelectedIndex = " + pLL3SSCSelection001ComboBox.SelectedIndex +
                                "\r\n\r\n" +
                                "Error Message:\r\n" +
                                ex.ToString(),
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This selection is split across two registers: the high bit of the three-bit index goes
        /// to register 49 and the low two bits go to register 50. Each register gets its own read,
        /// write, refresh and optional board write.
        /// </summary>
        private void pLL3SSCSelection010ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (pLL3SSCSelection010ComboBox.ForeColor == Color.RoyalBlue) Program.mainForm.sSC3_1DCComboBox.SelectedIndex = pLL3SSCSelection010ComboBox.SelectedIndex;
                DevSelectForm.memory.ReadRegisterFromMemory(49, ref directRegisterValue0);
                // Mask 254 clears bit 0 of register 49, which receives bit 2 of the index.
                // Example: index 5 (binary 101) puts 1 in that bit.
                directRegisterValue0 = (directRegisterValue0 & 254) | (uint)((pLL3SSCSelection010ComboBox.SelectedIndex & 4) >> 2);
                DevSelectForm.memory.WriteRegisterToMemory(49, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked == true)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(49, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
                // Register 50 is read again into the same scratch field, because
                // directRegisterValue0 still holds register 49 at this point.
                DevSelectForm.memory.ReadRegisterFromMemory(50, ref directRegisterValue0);
                // Mask 63 (binary 00111111) clears bits 6-7 of register 50, and the low two bits
                // of the index go there. Index 5 gives (5 & 3) << 6 = 64.
                directRegisterValue0 = (directRegisterValue0 & 63) | (uint)((pLL3SSCSelection010ComboBox.SelectedIndex & 3) << 6);
                DevSelectForm.memory.WriteRegisterToMemory(50, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked == true)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(50, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Method: pLL3SSCSelection010ComboBox_SelectedIndexChanged()\r\n\r\n" +
                                "Variables:\r\n" +
                                " pLL3SSCSelection010ComboBox.SelectedIndex = " + pLL3SSCSelection010ComboBox.SelectedIndex +
                                "\r\n\r\n" +
                                "Error Message:\r\n" +
                                ex.ToString(),
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes this selection into bits 1-3 of register 49. Mask 241 (binary 11110001) clears
        /// them, and the index is shifted left by 1.
        /// </summary>
        private void pLL3SSCSelection011ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (pLL3SSCSelection011ComboBox.ForeColor == Color.RoyalBlue) Program.mainForm.sSC3_1DCComboBox.SelectedIndex = pLL3SSCSelection011ComboBox.SelectedIndex;
                DevSelectForm.memory.ReadRegisterFromMemory(49, ref directRegisterValue0);
                directRegisterValue0 = (directRegisterValue0 & 241) | (uint)(pLL3SSCSelection011ComboBox.SelectedIndex << 1);
                DevSelectForm.memory.WriteRegisterToMemory(49, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked == true)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(49, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Method: pLL3SSCSelection011ComboBox_SelectedIndexChanged()\r\n\r\n" +
                                "Variables:\r\n" +
                                " pLL3SSCSelection011ComboBox.SelectedIndex = " + pLL3SSCSelection011ComboBox.SelectedIndex +
                                "\r\n\r\n" +
                                "Error Message:\r\n" +
                                ex.ToString(),
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes this selection into bits 4-6 of register 49. Mask 143 (binary 10001111) clears
        /// them, and the index is shifted left by 4.
        /// </summary>
        private void pLL3SSCSelection100ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (pLL3SSCSelection100ComboBox.ForeColor == Color.RoyalBlue) Program.mainForm.sSC3_1DCComboBox.SelectedIndex = pLL3SSCSelection100ComboBox.SelectedIndex;
                DevSelectForm.memory.ReadRegisterFromMemory(49, ref directRegisterValue0);
                directRegisterValue0 = (directRegisterValue0 & 143) | (uint)(pLL3SSCSelection100ComboBox.SelectedIndex << 4);
                DevSelectForm.memory.WriteRegisterToMemory(49, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked == true)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(49, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Method: pLL3SSCSelection100ComboBox_SelectedIndexChanged()\r\n\r\n" +
                                "Variables:\r\n" +
                                " pLL3SSCSelection100ComboBox.SelectedIndex = " + pLL3SSCSelection100ComboBox.SelectedIndex +
                                "\r\n\r\n" +
                                "Error Message:\r\n" +
                                ex.ToString(),
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This selection is split across registers 49 and 48: bit 0 of the index goes to bit 7 of
        /// register 49, and bits 1-2 go to bits 0-1 of register 48.
        /// </summary>
        private void pLL3SSCSelection101ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (pLL3SSCSelection101ComboBox.ForeColor == Color.RoyalBlue) Program.mainForm.sSC3_1DCComboBox.SelectedIndex = pLL3SSCSelection101ComboBox.SelectedIndex;
                DevSelectForm.memory.ReadRegisterFromMemory(49, ref directRegisterValue0);
                // Mask 127 clears bit 7, and index bit 0 goes there. Example: index 6 (binary 110)
                // leaves bit 7 at 0.
                directRegisterValue0 = (directRegisterValue0 & 127) | (uint)((pLL3SSCSelection101ComboBox.SelectedIndex & 1) << 7); 
                DevSelectForm.memory.WriteRegisterToMemory(49, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked == true)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(49, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
                // Register 48 is read again into the shared scratch field, because it still holds
                // the register 49 value just written.
                DevSelectForm.memory.ReadRegisterFromMemory(48, ref directRegisterValue0);
                // Mask 252 clears bits 0-1. The index's bits 1-2 are shifted down by one into
                // them, so index 6 gives (6 & 6) >> 1 = 3.
                directRegisterValue0 = (directRegisterValue0 & 252) | (uint)((pLL3SSCSelection101ComboBox.SelectedIndex & 6) >> 1); 
                DevSelectForm.memory.WriteRegisterToMemory(48, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked == true)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(48, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Method: pLL3SSCSelection101ComboBox_SelectedIndexChanged()\r\n\r\n" +
                                "Variables:\r\n" +
                                " pLL3SSCSelection101ComboBox.SelectedIndex = " + pLL3SSCSelection101ComboBox.SelectedIndex +
                                "\r\n\r\n" +
                                "Error Message:\r\n" +
                                ex.ToString(),
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes this selection into bits 2-4 of register 48. Mask 227 (binary 11100011) clears
        /// them, and the index is shifted left by 2.
        /// </summary>
        private void pLL3SSCSelection110ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (pLL3SSCSelection110ComboBox.ForeColor == Color.RoyalBlue) Program.mainForm.sSC3_1DCComboBox.SelectedIndex = pLL3SSCSelection110ComboBox.SelectedIndex;
                DevSelectForm.memory.ReadRegisterFromMemory(48, ref directRegisterValue0);
                directRegisterValue0 = (directRegisterValue0 & 227) | (uint)(pLL3SSCSelection110ComboBox.SelectedIndex << 2); 
                DevSelectForm.memory.WriteRegisterToMemory(48, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked == true)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(48, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Method: pLL3SSCSelection110ComboBox_SelectedIndexChanged()\r\n\r\n" +
                                "Variables:\r\n" +
                                " pLL3SSCSelection110ComboBox.SelectedIndex = " + pLL3SSCSelection110ComboBox.SelectedIndex +
                                "\r\n\r\n" +
                                "Error Message:\r\n" +
                                ex.ToString(),
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes this selection into bits 5-7 of register 48. Mask 31 (binary 00011111) keeps only
        /// bits 0-4, and the index is shifted left by 5.
        /// </summary>
        private void pLL3SSCSelection111ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (pLL3SSCSelection111ComboBox.ForeColor == Color.RoyalBlue) Program.mainForm.sSC3_1DCComboBox.SelectedIndex = pLL3SSCSelection111ComboBox.SelectedIndex;
                DevSelectForm.memory.ReadRegisterFromMemory(48, ref directRegisterValue0);
                directRegisterValue0 = (directRegisterValue0 & 31) | (uint)(pLL3SSCSelection111ComboBox.SelectedIndex << 5); 
                DevSelectForm.memory.WriteRegisterToMemory(48, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked == true)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(48, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Method: pLL3SSCSelection111ComboBox_SelectedIndexChanged()\r\n\r\n" +
                                "Variables:\r\n" +
                                " pLL3SSCSelection111ComboBox.SelectedIndex = " + pLL3SSCSelection111ComboBox.SelectedIndex +
                                "\r\n\r\n" +
                                "Error Message:\r\n" +
                                ex.ToString(),
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }
        #endregion

        #region AUX Controllers
        /// <summary>
        /// Sends the combo box choice to the main form's pLL3MuxButton first, then writes bit 7 of
        /// register 52.
        /// </summary>
        private void mUX3ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The status is set before calling the main form's click handler, so that handler
                // starts from this form's selection.
                Program.mainForm.pLL3MuxButton.status = (uint)mUX3ComboBox.SelectedIndex;
                Program.mainForm.pLL3MuxButton_Click(Program.mainForm.pLL3MuxButton, e);
                // The image is chosen from the status the button holds after its click handler
                // returns: 1 shows the up image and 0 the down image.
                if (Program.mainForm.pLL3MuxButton.status == 1)
                    Program.mainForm.pLL3MuxButton.Image = CDCE949Project.Properties.Resources.AUXMuxUpUnpressed;
                else if (Program.mainForm.pLL3MuxButton.status == 0)
                    Program.mainForm.pLL3MuxButton.Image = CDCE949Project.Properties.Resources.AUXMuxDownUnpressed;
                DevSelectForm.memory.ReadRegisterFromMemory(52, ref directRegisterValue0);
                // The bit is inverted against the index: index 0 sets bit 7 (value 128), and any
                // other index clears it with mask 127.
                if (mUX3ComboBox.SelectedIndex == 0)
                    directRegisterValue0 = (directRegisterValue0 & 127) | 128;
                else
                    directRegisterValue0 = directRegisterValue0 & 127;
                DevSelectForm.memory.WriteRegisterToMemory(52, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked == true)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(52, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Method: mUX3ComboBox_SelectedIndexChanged()\r\n\r\n" +
                                "Variables:\r\n" +
                                " mUX3ComboBox.SelectedIndex = " + mUX3ComboBox.SelectedIndex +
                                "\r\n\r\n" +
                                "Error Message:\r\n" +
                                ex.ToString(),
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same sequence as mUX3ComboBox_SelectedIndexChanged, but for divider6MuxButton and bit 6
        /// of register 52. This handler uses the Scrolled images instead of the Unpressed ones.
        /// </summary>
        private void m6ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Status is set before the main form's click handler runs. The image below is
                // chosen from the status left afterwards.
                Program.mainForm.divider6MuxButton.status = (uint)m6ComboBox.SelectedIndex;
                Program.mainForm.divider6MuxButton_Click(Program.mainForm.divider6MuxButton, e);
                if (Program.mainForm.divider6MuxButton.status == 1)
                    Program.mainForm.divider6MuxButton.Image = CDCE949Project.Properties.Resources.AUXMuxUpScrolled;
                else if (Program.mainForm.divider6MuxButton.status == 0)
                    Program.mainForm.divider6MuxButton.Image = CDCE949Project.Properties.Resources.AUXMuxDownScrolled;
                DevSelectForm.memory.ReadRegisterFromMemory(52, ref directRegisterValue0);
                // Inverted as well: index 0 sets bit 6 (value 64), and any other index clears it
                // with mask 191.
                if (m6ComboBox.SelectedIndex == 0)
                    directRegisterValue0 = (directRegisterValue0 & 191) | 64;
                else
                    directRegisterValue0 = directRegisterValue0 & 191;
                DevSelectForm.memory.WriteRegisterToMemory(52, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked == true)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(52, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Method: m6ComboBox_SelectedIndexChanged()\r\n\r\n" +
                                "Variables:\r\n" +
                                " m6ComboBox.SelectedIndex = " + m6ComboBox.SelectedIndex +
                                "\r\n\r\n" +
                                "Error Message:\r\n" +
                                ex.ToString(),
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Drives the main form's divider7MuxButton and writes a two-bit field of register 52. Its
        /// button has three images instead of two.
        /// </summary>
        private void m7ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Status is set before the main form's click handler runs. The image is then
                // picked from the status left afterwards.
                Program.mainForm.divider7MuxButton.status = (uint)m7ComboBox.SelectedIndex;
                Program.mainForm.divider7MuxButton_Click(Program.mainForm.divider7MuxButton, e);
                // Status 1 shows the up image, 2 the middle image and 0 the down image.
                if (Program.mainForm.divider7MuxButton.status == 1)
                    Program.mainForm.divider7MuxButton.Image = CDCE949Project.Properties.Resources.AUXMuxUpUnpressed;
                else if (Program.mainForm.divider7MuxButton.status == 2)
                    Program.mainForm.divider7MuxButton.Image = CDCE949Project.Properties.Resources.AUXMuxMiddleUnpressed;
                else if (Program.mainForm.divider7MuxButton.status == 0)
                    Program.mainForm.divider7MuxButton.Image = CDCE949Project.Properties.Resources.AUXMuxDownUnpressed;
                DevSelectForm.memory.ReadRegisterFromMemory(52, ref directRegisterValue0);
                // Mask 207 (binary 11001111) clears bits 4-5, and the index is shifted into them.
                // Index 2 gives 32.
                directRegisterValue0 = (directRegisterValue0 & 207) | (uint) (m7ComboBox.SelectedIndex << 4);
                DevSelectForm.memory.WriteRegisterToMemory(52, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked == true)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(52, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Method: m7ComboBox_SelectedIndexChanged()\r\n\r\n" +
                                "Variables:\r\n" +
                                " m7ComboBox.SelectedIndex = " + m7ComboBox.SelectedIndex +
                                "\r\n\r\n" +
                                "Error Message:\r\n" +
                                ex.ToString(),
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Output Enables
        /// <summary>
        /// Writes the output state into bits 2-3 of register 52. It updates the main form's
        /// output6Button only under the RoyalBlue test on y6Y7_ST1Label.
        /// </summary>
        private void y6Y7_ST1ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the main-form button depends on the label's ForeColor. The register write
                // below runs either way.
                if (y6Y7_ST1Label.ForeColor == Color.RoyalBlue)
                {
                    // Status is set and the main form's click handler is called before the image
                    // is picked. Statuses 0 to 3 each have their own image.
                    Program.mainForm.output6Button.status = (uint)y6Y7_ST1ComboBox.SelectedIndex;
                    Program.mainForm.output6Button_Click(Program.mainForm.output6Button, e);
                    if (Program.mainForm.output6Button.status == 0)
                        Program.mainForm.output6Button.Image = CDCE949Project.Properties.Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output6Button.status == 1)
                        Program.mainForm.output6Button.Image = CDCE949Project.Properties.Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output6Button.status == 2)
                        Program.mainForm.output6Button.Image = CDCE949Project.Properties.Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output6Button.status == 3)
                        Program.mainForm.output6Button.Image = CDCE949Project.Properties.Resources.OutputEnableUnpressed;
                }
                DevSelectForm.memory.ReadRegisterFromMemory(52, ref directRegisterValue0);
                // Mask 243 (binary 11110011) clears bits 2-3, and the index goes there. Index 3
                // sets both bits, adding 12.
                directRegisterValue0 = (directRegisterValue0 & 243) | (uint)(y6Y7_ST1ComboBox.SelectedIndex << 2);
                DevSelectForm.memory.WriteRegisterToMemory(52, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked == true)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(52, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Method: y6Y7_ST1ComboBox_SelectedIndexChanged()\r\n\r\n" +
                                "Variables:\r\n" +
                                " y6Y7_ST1ComboBox.SelectedIndex = " + y6Y7_ST1ComboBox.SelectedIndex +
                                "\r\n\r\n" +
                                "Error Message:\r\n" +
                                ex.ToString(),
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
