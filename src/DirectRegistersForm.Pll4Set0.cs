/*
 * Handles edits to the PLL4 set-0 divider boxes on the direct-register form and packs accepted
 * values into bit fields of registers 0x48 to 0x4b. The N, R and Q handlers each parse their box.
 * They derive M = round((N·2^P − R)/Q) and a VCO frequency of Fin·N/M, then check both against
 * fixed ranges unless the main form's validationCheckBox is cleared. A rejected entry shows a
 * message and restores the last accepted text kept in the lastX4_0 fields. An accepted value is
 * merged into the register image in DevSelectForm.memory by read-modify-write, the bit viewer is
 * refreshed, and each byte is also sent through WriteRegisterToEVM when live update is on. A VCO
 * band index is then picked from the frequency, and when this group is the dump reference the main
 * form's PLL4 fields are updated and RefreshOutputs runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;

namespace CDCE949Project
{
    public partial class DirectRegistersForm : Form
    {
        /// <summary>
        /// On Enter, takes a new N and keeps M at the value the previous N, P, Q and R produced. It
        /// then derives new P, Q and R so that N·2^P = M·Q + R. The new N, P, Q and R are written
        /// to registers 0x48 to 0x4b. Unlike the R and Q handlers, it rewrites three other boxes at
        /// once. Its P, Q and R limits apply even with validation turned off.
        /// </summary>
        private void pLL4N0TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            double FVCOprovisional = 0;
            // P, Q and R start at 0 and are only filled once N passes the 1-4095 check.
            UInt32 P = 0;
            UInt32 Q = 0;
            UInt32 R = 0;
            try
            {
                // Only a visible form reacts. Unlike pLL4R0TextBox_Leave, there is no
                // ActiveFvcoListeners bypass here.
                if (this.Visible == true)
                {
                    // Only the Enter key ('\r') commits an entry; other keys fall through, so
                    // normal typing is untouched.
                    if (e.KeyChar == '\r')
                    {
                        // Empty or "NaN" text counts as no entry. The last accepted N is put back
                        // without any message or register write.
                        if (pLL4N0TextBox.Text == "" || pLL4N0TextBox.Text == "NaN") pLL4N0TextBox.Text = lastN4_0;
                        else
                        {
                            // Re-entering the same N does nothing, so pressing Enter again does
                            // not recompute P, Q and R or rewrite registers.
                            if (pLL4N0TextBox.Text != lastN4_0)
                            {
                                // N must lie in 1..4095, which fits the 12 bits split between
                                // registers 0x48 and 0x49 below.
                                if (Convert.ToDouble(pLL4N0TextBox.Text) >= 1 && Convert.ToDouble(pLL4N0TextBox.Text) <= 4095)
                                {
                                    // M is computed from the previous N (lastN4_0) with the
                                    // current P, R and Q boxes, so it stays what the old settings
                                    // gave while N changes. Example: old N 100, P 4, R 0, Q 32
                                    // gives M = round(1600 / 32) = 50. The value goes into the
                                    // shared m_Operation field, which the other handlers also
                                    // overwrite.
                                    m_Operation = Math.Round((Convert.ToDouble(lastN4_0) * Math.Pow(2.0, (Convert.ToDouble(pLL4P0TextBox.Text))) - Convert.ToDouble(pLL4R0TextBox.Text)) / (Convert.ToDouble(pLL4Q0TextBox.Text)));
                                    // P is 4 minus the whole part of log2(N/M), so a larger N/M
                                    // ratio gives a smaller P. Example: new N 150 with M 50 gives
                                    // N/M = 3; log2 is 1.58, cast to 1, so P = 3.
                                    P = (4 - (UInt32)(Math.Log((Convert.ToDouble(pLL4N0TextBox.Text) / m_Operation), 2.0)));
                                    // Q is the whole part of N·2^P / M. Example: 150 · 8 / 50 =
                                    // 24.
                                    Q = (UInt32)((Convert.ToDouble(pLL4N0TextBox.Text) * (Math.Pow(2.0, P)) / (m_Operation)));
                                    // R is what is left of N·2^P after M·Q, so N·2^P = M·Q + R
                                    // holds for the values written. Example: 1200 − 50 · 24 = 0.
                                    R = (UInt32)((Convert.ToDouble(pLL4N0TextBox.Text) * (Math.Pow(2.0, P)) - m_Operation * Q));
                                    // The VCO frequency is Fin scaled by N/M. With Fin 50 and N/M
                                    // = 3 it is 150, inside the 80-230 window.
                                    FVCOprovisional = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL4N0TextBox.Text) / Convert.ToDouble(m_Operation));
                                    // Clearing validationCheckBox skips the frequency window, but
                                    // the P 1-7, Q 16-63 and R 0-511 limits always apply because
                                    // they bound the bit fields written below.
                                    if ((FVCOprovisional >= 80 && FVCOprovisional <= 230 || Program.mainForm.validationCheckBox.Checked == false) &&
                                        (P >= 1 && P <= 7 && Q >= 16 && Q <= 63 && ((R >= 0 && R <= 511) == true)))
                                    {
                                        // Boxes, saved values and registers change only while
                                        // Program.wizardForm exists. Otherwise an accepted N
                                        // leaves everything, including lastN4_0, as it was, and no
                                        // message is shown.
                                        if (Program.wizardForm != null)
                                        {
                                            pLL4R0TextBox.Text = Convert.ToString(R);
                                            pLL4Q0TextBox.Text = Convert.ToString(Q);
                                            pLL4P0TextBox.Text = Convert.ToString(P);
                                            // The accepted set is saved before the register
                                            // writes, so later rejections in the N, R and Q
                                            // handlers restore to these values.
                                            lastN4_0 = pLL4N0TextBox.Text;
                                            lastR4_0 = pLL4R0TextBox.Text;
                                            lastQ4_0 = pLL4Q0TextBox.Text;
                                            lastP4_0 = pLL4P0TextBox.Text;

                                            // Write the first part of the VCO0 divider N0
                                            DevSelectForm.memory.ReadRegisterFromMemory(0x48, ref directRegisterValue0);
                                            // N's upper eight bits (11..4) become the whole of
                                            // register 0x48, replacing the byte just read.
                                            // Example: N 150 = 0x096 gives 0x09.
                                            directRegisterValue0 = (Convert.ToUInt32(pLL4N0TextBox.Text) & 0xff0) >> 4;
                                            DevSelectForm.memory.WriteRegisterToMemory(0x48, directRegisterValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            // The byte reaches the hardware only when live update
                                            // is on, through the handle of the currently selected
                                            // device. Otherwise only the memory image and the bit
                                            // viewer change.
                                            if (liveUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(0x48, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            // Write the second part of the VCO0 divider N0
                                            DevSelectForm.memory.ReadRegisterFromMemory(0x49, ref directRegisterValue0);
                                            // N's low four bits go into bits 7..4 of 0x49, and
                                            // bits 3..0 are kept; for N 0x096 the upper nibble
                                            // becomes 0x6. The next step reads 0x49 again, so the
                                            // R bits merge onto this result and not onto the older
                                            // byte.
                                            directRegisterValue0 = (directRegisterValue0 & 0x0f) | ((Convert.ToUInt32(pLL4N0TextBox.Text) & 0x00f) << 4);
                                            DevSelectForm.memory.WriteRegisterToMemory(0x49, directRegisterValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (liveUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(0x49, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            // Write the first part of the Q0 divider R0
                                            DevSelectForm.memory.ReadRegisterFromMemory(0x49, ref directRegisterValue0);
                                            // R's bits 8..5 fill the low nibble of 0x49, keeping
                                            // the N bits just written in the upper nibble.
                                            // Example: R 300 = 0x12C gives 0x9.
                                            directRegisterValue0 = (directRegisterValue0 & 0xf0) | ((Convert.ToUInt32(pLL4R0TextBox.Text) & 0x1e0) >> 5);
                                            DevSelectForm.memory.WriteRegisterToMemory(0x49, directRegisterValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (liveUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(0x49, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            // Write the second part of the Q0 divider R0
                                            DevSelectForm.memory.ReadRegisterFromMemory(0x4a, ref directRegisterValue0);
                                            // R's bits 4..0 shift into bits 7..3 of 0x4a, and bits
                                            // 2..0 are kept for Q. Example: R 0x12C gives 0x0C,
                                            // stored as 0x60.
                                            directRegisterValue0 = (directRegisterValue0 & 0x07) | ((Convert.ToUInt32(pLL4R0TextBox.Text) & 0x1f) << 3);
                                            DevSelectForm.memory.WriteRegisterToMemory(0x4a, directRegisterValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (liveUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(0x4a, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            // Write the first part of the Q0 divider Q0
                                            DevSelectForm.memory.ReadRegisterFromMemory(0x4a, ref directRegisterValue0);
                                            // Q's bits 5..3 fill bits 2..0 of 0x4a, keeping the
                                            // five R bits set in the previous step. Example: Q 24
                                            // = 0x18 gives 0x3.
                                            directRegisterValue0 = (directRegisterValue0 & 0xf8) | ((Convert.ToUInt32(pLL4Q0TextBox.Text) & 0x38) >> 3);
                                            DevSelectForm.memory.WriteRegisterToMemory(0x4a, directRegisterValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (liveUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(0x4a, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            // Write the second part of the Q0 divider Q0
                                            DevSelectForm.memory.ReadRegisterFromMemory(0x4b, ref directRegisterValue0);
                                            // Q's bits 2..0 move into bits 7..5 of 0x4b, and bits
                                            // 4..0 are kept. Q 24 has low bits 000, so those three
                                            // bits are cleared.
                                            directRegisterValue0 = (directRegisterValue0 & 0x1f) | ((Convert.ToUInt32(pLL4Q0TextBox.Text) & 0x07) << 5);
                                            DevSelectForm.memory.WriteRegisterToMemory(0x4b, directRegisterValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (liveUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(0x4b, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            // Write the first part of the Q0 divider P0
                                            DevSelectForm.memory.ReadRegisterFromMemory(0x4b, ref directRegisterValue0);
                                            // P's three bits go into bits 4..2 of 0x4b. Mask 0xe3
                                            // keeps the Q bits 7..5 and bits 1..0. Example: P 3
                                            // gives 0x0C.
                                            directRegisterValue0 = (directRegisterValue0 & 0xe3) | ((Convert.ToUInt32(pLL4P0TextBox.Text) & 0x07) << 2);
                                            DevSelectForm.memory.WriteRegisterToMemory(0x4b, directRegisterValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (liveUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(0x4b, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            // Write the VCOx_0 range bits based on Fvco
                                            if (FVCOprovisional < 125) fVCO4_0ComboBox.SelectedIndex = 0;
                                            else if (FVCOprovisional >= 125 && FVCOprovisional < 150) fVCO4_0ComboBox.SelectedIndex = 1;
                                            else if (FVCOprovisional >= 150 && FVCOprovisional < 175) fVCO4_0ComboBox.SelectedIndex = 2;
                                            else if (FVCOprovisional >= 175) fVCO4_0ComboBox.SelectedIndex = 3;

                                            // Check which is the reference of the register dump, for updating output and frequency boxes accordingly
                                            if (pLL4_0GroupBox.ForeColor == System.Drawing.Color.RoyalBlue)
                                            {
                                                // The main form is updated only when this group's
                                                // ForeColor is RoyalBlue, which marks it as the
                                                // reference of the register dump.
                                                Program.mainForm.n4TextBox.Text = pLL4N0TextBox.Text;
                                                // M4 is recomputed from the new P, Q and R as (N·2^P
                                                // − R)/Q, without rounding. For N 150, P 3, R 0, Q
                                                // 24 this gives 50, which equals m_Operation because
                                                // R was built as the remainder.
                                                Program.mainForm.m4TextBox.Text = Convert.ToString((Convert.ToDouble(pLL4N0TextBox.Text) * Math.Pow(2.0, P) - R) / Q);
                                                Program.mainForm.fVCO4TextBox.Text = Convert.ToString(FVCOprovisional);
                                                // Same band thresholds as fVCO4_0ComboBox: below 125
                                                // gives 0, 125 up to 150 gives 1, 150 up to 175
                                                // gives 2, and 175 or more gives 3. A frequency of
                                                // 150 therefore selects index 2.
                                                if (FVCOprovisional < 125) Program.mainForm.fvco14ComboBox.SelectedIndex = 0;
                                                else if (FVCOprovisional >= 125 && FVCOprovisional < 150) Program.mainForm.fvco14ComboBox.SelectedIndex = 1;
                                                else if (FVCOprovisional >= 150 && FVCOprovisional < 175) Program.mainForm.fvco14ComboBox.SelectedIndex = 2;
                                                else if (FVCOprovisional >= 175) Program.mainForm.fvco14ComboBox.SelectedIndex = 3;
                                                // The main form's saved N4, M4 and FVCO4 are set to
                                                // the new values before RefreshOutputs recomputes
                                                // its outputs.
                                                Program.mainForm.lastN4 = pLL4N0TextBox.Text;
                                                Program.mainForm.lastM4 = Program.mainForm.m4TextBox.Text;
                                                Program.mainForm.lastFVCO4 = Convert.ToString(FVCOprovisional);
                                                Program.mainForm.RefreshOutputs();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Each failing limit gets its own message box, so one
                                        // rejection can show several. The frequency message
                                        // appears whenever the value is outside 80-230, even when
                                        // validation is off and a P, Q or R limit is what failed.
                                        if (FVCOprovisional < 80 || FVCOprovisional > 230) MessageBox.Show("FVCO4 = " + FVCOprovisional + ", value is out of range (80MHz - 230 MHz)");
                                        if ((P < 1) || (P > 7)) MessageBox.Show("P = " + P + ", value is out of range (1 - 7)");
                                        if ((Q < 16) || (Q > 63)) MessageBox.Show("Q = " + Q + ", value is out of range (16 - 63)");
                                        if ((R < 0) || (R > 511)) MessageBox.Show("R = " + R + ", value is out of range (0 - 511)");
                                        // Only the N box is restored. P, Q and R boxes have not
                                        // been changed on this path, so they still hold the
                                        // previous set.
                                        pLL4N0TextBox.Text = lastN4_0;
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("N4 = " + pLL4N0TextBox.Text + ", value is out of range (1 - 4095).");
                                    pLL4N0TextBox.Text = lastN4_0;
                                    // An out-of-range N also resets the main form's n4TextBox to
                                    // the last accepted N.
                                    Program.mainForm.n4TextBox.Text = lastN4_0;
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
        /// Runs on every text change and only hands the box to the wizard's ValidateIntegerTextBox
        /// when the wizard exists. No register is touched.
        /// </summary>
        private void pLL4R0TextBox_TextChanged(object sender, EventArgs e)
        {
            if (Program.wizardForm != null) Program.wizardForm.ValidateIntegerTextBox(pLL4R0TextBox);
        }

        /// <summary>
        /// Commits a new R when focus leaves the box, keeping N, P and Q as they are and deriving M
        /// from all four. It is public and also runs while the form is hidden if the main form's
        /// ActiveFvcoListeners flag is set. Only registers 0x49 and 0x4a, which hold R, are
        /// rewritten.
        /// </summary>
        public void pLL4R0TextBox_Leave(object sender, EventArgs e)
        {
            double FVCOprovisional = 0;
            try
            {
                if (this.Visible == true || Program.mainForm.ActiveFvcoListeners == true)
                {
                    // Blank or "NaN" text restores the last accepted R silently. There is no
                    // same-value check, so leaving the box unchanged still recomputes and rewrites
                    // the R bits.
                    if (pLL4R0TextBox.Text == "" || pLL4R0TextBox.Text == "NaN") pLL4R0TextBox.Text = lastR4_0;
                    else
                    {
                        // R must be 0-511, the nine bits split across 0x49 and 0x4a.
                        if (Convert.ToDouble(pLL4R0TextBox.Text) >= 0 && Convert.ToDouble(pLL4R0TextBox.Text) <= 511)
                        {
                            // M = round((N·2^P − R)/Q), and Math.Round sends a midpoint to the
                            // even neighbour. With N 150, P 3, Q 24 and R 12, (1200 − 12)/24 =
                            // 49.5 rounds to 50; R 36 gives 48.5, which rounds to 48.
                            m_Operation = Math.Round((Convert.ToDouble(pLL4N0TextBox.Text) * Math.Pow(2.0, (Convert.ToDouble(pLL4P0TextBox.Text))) - Convert.ToDouble(pLL4R0TextBox.Text)) / (Convert.ToDouble(pLL4Q0TextBox.Text)));
                            // Both operands are converted to double, so an M of 0 gives infinity
                            // instead of throwing, and that frequency fails the 80-230 window.
                            FVCOprovisional = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL4N0TextBox.Text) / Convert.ToDouble(m_Operation));
                            // Clearing validationCheckBox bypasses both the frequency window and
                            // the M 1-511 limit here. The N handler differs: its P, Q and R limits
                            // stay enforced.
                            if ((FVCOprovisional >= 80 && FVCOprovisional <= 230 && m_Operation >= 1 && m_Operation <= 511) || Program.mainForm.validationCheckBox.Checked == false)
                            {
                                // lastR4_0 is updated before the writes, so an exception in a
                                // later step still leaves this R as the restore value.
                                lastR4_0 = pLL4R0TextBox.Text;

                                // Write the first part of the Q0 divider R0
                                DevSelectForm.memory.ReadRegisterFromMemory(0x49, ref directRegisterValue0);
                                // Same packing as the N handler: R bits 8..5 into the low nibble
                                // of 0x49, keeping N's low nibble above them.
                                directRegisterValue0 = (directRegisterValue0 & 0xf0) | ((Convert.ToUInt32(pLL4R0TextBox.Text) & 0x1e0) >> 5);
                                DevSelectForm.memory.WriteRegisterToMemory(0x49, directRegisterValue0);
                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                if (liveUpdateCheckBox.Checked == true)
                                {
                                    DevSelectForm.memory.WriteRegisterToEVM(0x49, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                }

                                // Write the second part of the Q0 divider R0
                                DevSelectForm.memory.ReadRegisterFromMemory(0x4a, ref directRegisterValue0);
                                // R bits 4..0 into bits 7..3 of 0x4a; Q's bits 2..0 are kept.
                                directRegisterValue0 = (directRegisterValue0 & 0x07) | ((Convert.ToUInt32(pLL4R0TextBox.Text) & 0x1f) << 3);
                                DevSelectForm.memory.WriteRegisterToMemory(0x4a, directRegisterValue0);
                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                if (liveUpdateCheckBox.Checked == true)
                                {
                                    DevSelectForm.memory.WriteRegisterToEVM(0x4a, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                }

                                // Write the VCOx_0 range bits based on Fvco
                                if (FVCOprovisional < 125) fVCO4_0ComboBox.SelectedIndex = 0;
                                else if (FVCOprovisional >= 125 && FVCOprovisional < 150) fVCO4_0ComboBox.SelectedIndex = 1;
                                else if (FVCOprovisional >= 150 && FVCOprovisional < 175) fVCO4_0ComboBox.SelectedIndex = 2;
                                else if (FVCOprovisional >= 175) fVCO4_0ComboBox.SelectedIndex = 3;

                                // Check which is the reference of the register dump, for updating output and frequency boxes accordingly
                                if (pLL4_0GroupBox.ForeColor == System.Drawing.Color.RoyalBlue)
                                {
                                    // N did not change, so the main form's n4TextBox and lastN4
                                    // are left alone. Only frequency, band and M are mirrored.
                                    Program.mainForm.fVCO4TextBox.Text = Convert.ToString(FVCOprovisional);
                                    if (FVCOprovisional < 125) Program.mainForm.fvco14ComboBox.SelectedIndex = 0;
                                    else if (FVCOprovisional >= 125 && FVCOprovisional < 150) Program.mainForm.fvco14ComboBox.SelectedIndex = 1;
                                    else if (FVCOprovisional >= 150 && FVCOprovisional < 175) Program.mainForm.fvco14ComboBox.SelectedIndex = 2;
                                    else if (FVCOprovisional >= 175) Program.mainForm.fvco14ComboBox.SelectedIndex = 3;
                                    // m4TextBox gets the rounded M from m_Operation, whereas the N
                                    // handler writes the unrounded ratio.
                                    Program.mainForm.m4TextBox.Text = Convert.ToString(m_Operation);
                                    Program.mainForm.lastM4 = Program.mainForm.m4TextBox.Text;
                                    Program.mainForm.lastFVCO4 = Convert.ToString(FVCOprovisional);
                                    Program.mainForm.RefreshOutputs();
                                }
                            }
                            else
                            {
                                // Each failing check gets its own message. The R box then returns
                                // to lastR4_0, and no register is changed.
                                if (FVCOprovisional < 80 || FVCOprovisional > 230) MessageBox.Show("Fvco  = " + FVCOprovisional + ", value is out of range (80 - 230).");
                                if (m_Operation < 1 || m_Operation > 511) MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");
                                pLL4R0TextBox.Text = lastR4_0;
                            }
                        }
                        else
                        {
                            // An R outside 0-511 is rejected before any M or frequency is
                            // computed.
                            MessageBox.Show("R  = " + pLL4R0TextBox.Text + ", value is out of range (0 - 511).");
                            pLL4R0TextBox.Text = lastR4_0;
                        }
                    }
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Enter-key counterpart of pLL4R0TextBox_Leave: same range, M and frequency checks and the
        /// same two register writes. It runs only while the form is visible, with no
        /// ActiveFvcoListeners bypass.
        /// </summary>
        private void pLL4R0TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            double FVCOprovisional = 0;
            try
            {
                if (this.Visible == true)
                {
                    if (e.KeyChar == '\r')
                    {
                        // Blank or "NaN" restores lastR4_0 without a message; pressing Enter on an
                        // unchanged R still rewrites its bits.
                        if (pLL4R0TextBox.Text == "" || pLL4R0TextBox.Text == "NaN") pLL4R0TextBox.Text = lastR4_0;
                        else
                        {
                            if (Convert.ToDouble(pLL4R0TextBox.Text) >= 0 && Convert.ToDouble(pLL4R0TextBox.Text) <= 511)
                            {
                                // M is recomputed from all four current boxes each time. It lands
                                // in the shared m_Operation, which the main-form mirror below
                                // reads.
                                m_Operation = Math.Round((Convert.ToDouble(pLL4N0TextBox.Text) * Math.Pow(2.0, (Convert.ToDouble(pLL4P0TextBox.Text))) - Convert.ToDouble(pLL4R0TextBox.Text)) / (Convert.ToDouble(pLL4Q0TextBox.Text)));
                                FVCOprovisional = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL4N0TextBox.Text) / Convert.ToDouble(m_Operation));
                                // With validation off, any R in 0-511 is accepted whatever M and
                                // the frequency come to.
                                if ((FVCOprovisional >= 80 && FVCOprovisional <= 230 && m_Operation >= 1 && m_Operation <= 511) || Program.mainForm.validationCheckBox.Checked == false)
                                {
                                    // Saved before the writes, as in the Leave handler.
                                    lastR4_0 = pLL4R0TextBox.Text;

                                    // Write the first part of the Q0 divider R0
                                    DevSelectForm.memory.ReadRegisterFromMemory(0x49, ref directRegisterValue0);
                                    // R bits 8..5 into the low nibble of 0x49, N bits kept.
                                    directRegisterValue0 = (directRegisterValue0 & 0xf0) | ((Convert.ToUInt32(pLL4R0TextBox.Text) & 0x1e0) >> 5);
                                    DevSelectForm.memory.WriteRegisterToMemory(0x49, directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked == true)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(0x49, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    // Write the second part of the Q0 divider R0
                                    DevSelectForm.memory.ReadRegisterFromMemory(0x4a, ref directRegisterValue0);
                                    // R bits 4..0 into bits 7..3 of 0x4a, Q bits kept.
                                    directRegisterValue0 = (directRegisterValue0 & 0x07) | ((Convert.ToUInt32(pLL4R0TextBox.Text) & 0x1f) << 3);
                                    DevSelectForm.memory.WriteRegisterToMemory(0x4a, directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked == true)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(0x4a, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    // Write the VCOx_0 range bits based on Fvco
                                    if (FVCOprovisional < 125) fVCO4_0ComboBox.SelectedIndex = 0;
                                    else if (FVCOprovisional >= 125 && FVCOprovisional < 150) fVCO4_0ComboBox.SelectedIndex = 1;
                                    else if (FVCOprovisional >= 150 && FVCOprovisional < 175) fVCO4_0ComboBox.SelectedIndex = 2;
                                    else if (FVCOprovisional >= 175) fVCO4_0ComboBox.SelectedIndex = 3;

                                    // Check which is the reference of the register dump, for updating output and frequency boxes accordingly
                                    if (pLL4_0GroupBox.ForeColor == System.Drawing.Color.RoyalBlue)
                                    {
                                        Program.mainForm.fVCO4TextBox.Text = Convert.ToString(FVCOprovisional);
                                        if (FVCOprovisional < 125) Program.mainForm.fvco14ComboBox.SelectedIndex = 0;
                                        else if (FVCOprovisional >= 125 && FVCOprovisional < 150) Program.mainForm.fvco14ComboBox.SelectedIndex = 1;
                                        else if (FVCOprovisional >= 150 && FVCOprovisional < 175) Program.mainForm.fvco14ComboBox.SelectedIndex = 2;
                                        else if (FVCOprovisional >= 175) Program.mainForm.fvco14ComboBox.SelectedIndex = 3;
                                        // Rounded M goes to the main form and its lastM4.
                                        Program.mainForm.m4TextBox.Text = Convert.ToString(m_Operation);
                                        Program.mainForm.lastM4 = Program.mainForm.m4TextBox.Text;
                                        Program.mainForm.lastFVCO4 = Convert.ToString(FVCOprovisional);
                                        Program.mainForm.RefreshOutputs();
                                    }
                                }
                                else
                                {
                                    // lastR4_0 changes only on success, so repeated rejections
                                    // keep returning to the last good R.
                                    if (FVCOprovisional < 80 || FVCOprovisional > 230) MessageBox.Show("Fvco  = " + FVCOprovisional + ", value is out of range (80 - 230).");
                                    if (m_Operation < 1 || m_Operation > 511) MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");
                                    pLL4R0TextBox.Text = lastR4_0;
                                }
                            }
                            else
                            {
                                // Range failure shows the typed text and restores lastR4_0.
                                MessageBox.Show("R  = " + pLL4R0TextBox.Text + ", value is out of range (0 - 511).");
                                pLL4R0TextBox.Text = lastR4_0;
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
        /// Same wizard-only integer check, for the Q box.
        /// </summary>
        private void pLL4Q0TextBox_TextChanged(object sender, EventArgs e)
        {
            if (Program.wizardForm != null) Program.wizardForm.ValidateIntegerTextBox(pLL4Q0TextBox);
        }

        /// <summary>
        /// Commits a new Q on leaving the box while the form is visible. M is recomputed from N, P,
        /// R and the new Q and checked, then only Q's bits in 0x4a and 0x4b are rewritten.
        /// </summary>
        private void pLL4Q0TextBox_Leave(object sender, EventArgs e)
        {
            double FVCOprovisional = 0;
            try
            {
                if (this.Visible == true)
                {
                    // Blank or "NaN" restores lastQ4_0; an unchanged Q is still recomputed and
                    // rewritten.
                    if (pLL4Q0TextBox.Text == "" || pLL4Q0TextBox.Text == "NaN") pLL4Q0TextBox.Text = lastQ4_0;
                    else
                    {
                        // Q must be 16-63; its six bits split three into 0x4a and three into 0x4b.
                        if (Convert.ToDouble(pLL4Q0TextBox.Text) >= 16 && Convert.ToDouble(pLL4Q0TextBox.Text) <= 63)
                        {
                            // Example: N 150, P 3, R 0 and a new Q of 30 give M = round(1200/30) =
                            // 40. With Fin 50 the frequency is 187.5, which selects band index 3.
                            m_Operation = Math.Round((Convert.ToDouble(pLL4N0TextBox.Text) * Math.Pow(2.0, (Convert.ToDouble(pLL4P0TextBox.Text))) - Convert.ToDouble(pLL4R0TextBox.Text)) / (Convert.ToDouble(pLL4Q0TextBox.Text)));
                            FVCOprovisional = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL4N0TextBox.Text) / Convert.ToDouble(m_Operation));
                            // Same bypass as for R: with validation off, neither the frequency nor
                            // M is checked.
                            if ((FVCOprovisional >= 80 && FVCOprovisional <= 230 && m_Operation >= 1 && m_Operation <= 511) || Program.mainForm.validationCheckBox.Checked == false)
                            {
                                // Write the first part of the Q0 divider Q0
                                DevSelectForm.memory.ReadRegisterFromMemory(0x4a, ref directRegisterValue0);
                                // Q bits 5..3 go into bits 2..0 of 0x4a, keeping R's bits 7..3. Q
                                // 30 = 0x1E gives 0x3.
                                directRegisterValue0 = (directRegisterValue0 & 0xf8) | ((Convert.ToUInt32(pLL4Q0TextBox.Text) & 0x38) >> 3);
                                DevSelectForm.memory.WriteRegisterToMemory(0x4a, directRegisterValue0);
                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                if (liveUpdateCheckBox.Checked == true)
                                {
                                    DevSelectForm.memory.WriteRegisterToEVM(0x4a, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                }

                                // Write the second part of the Q0 divider Q0
                                DevSelectForm.memory.ReadRegisterFromMemory(0x4b, ref directRegisterValue0);
                                // Q bits 2..0 go into bits 7..5 of 0x4b, keeping P and the low
                                // bits. Q 30 gives 0x6, stored as 0xC0.
                                directRegisterValue0 = (directRegisterValue0 & 0x1f) | ((Convert.ToUInt32(pLL4Q0TextBox.Text) & 0x07) << 5);
                                DevSelectForm.memory.WriteRegisterToMemory(0x4b, directRegisterValue0);
                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                if (liveUpdateCheckBox.Checked == true)
                                {
                                    DevSelectForm.memory.WriteRegisterToEVM(0x4b, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                }

                                // Write the VCOx_0 range bits based on Fvco
                                if (FVCOprovisional < 125) fVCO4_0ComboBox.SelectedIndex = 0;
                                else if (FVCOprovisional >= 125 && FVCOprovisional < 150) fVCO4_0ComboBox.SelectedIndex = 1;
                                else if (FVCOprovisional >= 150 && FVCOprovisional < 175) fVCO4_0ComboBox.SelectedIndex = 2;
                                else if (FVCOprovisional >= 175) fVCO4_0ComboBox.SelectedIndex = 3;

                                // Here the saved Q is updated after the register writes and band
                                // selection, so an exception in those steps leaves the old
                                // lastQ4_0 in place.
                                lastQ4_0 = pLL4Q0TextBox.Text;

                                // Check which is the reference of the register dump, for updating output and frequency boxes accordingly
                                if (pLL4_0GroupBox.ForeColor == System.Drawing.Color.RoyalBlue)
                                {
                                    // Frequency, band and rounded M are mirrored to the main form,
                                    // as in the R handlers.
                                    Program.mainForm.fVCO4TextBox.Text = Convert.ToString(FVCOprovisional);
                                    if (FVCOprovisional < 125) Program.mainForm.fvco14ComboBox.SelectedIndex = 0;
                                    else if (FVCOprovisional >= 125 && FVCOprovisional < 150) Program.mainForm.fvco14ComboBox.SelectedIndex = 1;
                                    else if (FVCOprovisional >= 150 && FVCOprovisional < 175) Program.mainForm.fvco14ComboBox.SelectedIndex = 2;
                                    else if (FVCOprovisional >= 175) Program.mainForm.fvco14ComboBox.SelectedIndex = 3;
                                    Program.mainForm.m4TextBox.Text = Convert.ToString(m_Operation);
                                    Program.mainForm.lastM4 = Program.mainForm.m4TextBox.Text;
                                    Program.mainForm.lastFVCO4 = Convert.ToString(FVCOprovisional);
                                    Program.mainForm.RefreshOutputs();
                                }
                            }
                            else
                            {
                                // Each failing check gets a message, then the box returns to
                                // lastQ4_0 with no register changed.
                                if (FVCOprovisional < 80 || FVCOprovisional > 230) MessageBox.Show("Fvco  = " + FVCOprovisional + ", value is out of range (80 - 230).");
                                if (m_Operation < 1 || m_Operation > 511) MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");
                                pLL4Q0TextBox.Text = lastQ4_0;
                            }
                        }
                        else
                        {
                            // An out-of-range Q is rejected before M is computed, and the box
                            // returns to lastQ4_0.
                            MessageBox.Show("Q  = " + pLL4Q0TextBox.Text + ", value is out of range (16 - 63).");
                            pLL4Q0TextBox.Text = lastQ4_0;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Enter-key counterpart of pLL4Q0TextBox_Leave, with identical checks, register writes and
        /// main-form mirroring.
        /// </summary>
        private void pLL4Q0TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            double FVCOprovisional = 0;
            try
            {
                if (this.Visible == true)
                {
                    if (e.KeyChar == '\r')
                    {
                        // Blank or "NaN" restores lastQ4_0 silently.
                        if (pLL4Q0TextBox.Text == "" || pLL4Q0TextBox.Text == "NaN") pLL4Q0TextBox.Text = lastQ4_0;
                        else
                        {
                            if (Convert.ToDouble(pLL4Q0TextBox.Text) >= 16 && Convert.ToDouble(pLL4Q0TextBox.Text) <= 63)
                            {
                                // M is recomputed with the new Q; see the worked example in the
                                // Leave handler.
                                m_Operation = Math.Round((Convert.ToDouble(pLL4N0TextBox.Text) * Math.Pow(2.0, (Convert.ToDouble(pLL4P0TextBox.Text))) - Convert.ToDouble(pLL4R0TextBox.Text)) / (Convert.ToDouble(pLL4Q0TextBox.Text)));
                                FVCOprovisional = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL4N0TextBox.Text) / Convert.ToDouble(m_Operation));
                                // Validation off accepts any Q in 16-63 regardless of M or
                                // frequency.
                                if ((FVCOprovisional >= 80 && FVCOprovisional <= 230 && m_Operation >= 1 && m_Operation <= 511) || Program.mainForm.validationCheckBox.Checked == false)
                                {
                                    // Write the first part of the Q0 divider Q0
                                    DevSelectForm.memory.ReadRegisterFromMemory(0x4a, ref directRegisterValue0);
                                    // Q bits 5..3 into bits 2..0 of 0x4a, R bits kept.
                                    directRegisterValue0 = (directRegisterValue0 & 0xf8) | ((Convert.ToUInt32(pLL4Q0TextBox.Text) & 0x38) >> 3);
                                    DevSelectForm.memory.WriteRegisterToMemory(0x4a, directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked == true)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(0x4a, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    // Write the second part of the Q0 divider Q0
                                    DevSelectForm.memory.ReadRegisterFromMemory(0x4b, ref directRegisterValue0);
                                    // Q bits 2..0 into bits 7..5 of 0x4b, P and bits 1..0 kept.
                                    directRegisterValue0 = (directRegisterValue0 & 0x1f) | ((Convert.ToUInt32(pLL4Q0TextBox.Text) & 0x07) << 5);
                                    DevSelectForm.memory.WriteRegisterToMemory(0x4b, directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked == true)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(0x4b, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    // Write the VCOx_0 range bits based on Fvco
                                    if (FVCOprovisional < 125) fVCO4_0ComboBox.SelectedIndex = 0;
                                    else if (FVCOprovisional >= 125 && FVCOprovisional < 150) fVCO4_0ComboBox.SelectedIndex = 1;
                                    else if (FVCOprovisional >= 150 && FVCOprovisional < 175) fVCO4_0ComboBox.SelectedIndex = 2;
                                    else if (FVCOprovisional >= 175) fVCO4_0ComboBox.SelectedIndex = 3;

                                    // As in the Leave handler, lastQ4_0 is saved only after the
                                    // writes and band choice succeed.
                                    lastQ4_0 = pLL4Q0TextBox.Text;

                                    // Check which is the reference of the register dump, for updating output and frequency boxes accordingly
                                    if (pLL4_0GroupBox.ForeColor == System.Drawing.Color.RoyalBlue)
                                    {
                                        Program.mainForm.fVCO4TextBox.Text = Convert.ToString(FVCOprovisional);
                                        if (FVCOprovisional < 125) Program.mainForm.fvco14ComboBox.SelectedIndex = 0;
                                        else if (FVCOprovisional >= 125 && FVCOprovisional < 150) Program.mainForm.fvco14ComboBox.SelectedIndex = 1;
                                        else if (FVCOprovisional >= 150 && FVCOprovisional < 175) Program.mainForm.fvco14ComboBox.SelectedIndex = 2;
                                        else if (FVCOprovisional >= 175) Program.mainForm.fvco14ComboBox.SelectedIndex = 3;
                                        Program.mainForm.m4TextBox.Text = Convert.ToString(m_Operation);
                                        Program.mainForm.lastM4 = Program.mainForm.m4TextBox.Text;
                                        Program.mainForm.lastFVCO4 = Convert.ToString(FVCOprovisional);
                                        Program.mainForm.RefreshOutputs();
                                    }
                                }
                                else
                                {
                                    // Each failing check gets its own message before lastQ4_0 is
                                    // restored.
                                    if (FVCOprovisional < 80 || FVCOprovisional > 230) MessageBox.Show("Fvco  = " + FVCOprovisional + ", value is out of range (80 - 230).");
                                    if (m_Operation < 1 || m_Operation > 511) MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");
                                    pLL4Q0TextBox.Text = lastQ4_0;
                                }
                            }
                            else
                            {
                                // Range failure shows the typed text and restores lastQ4_0.
                                MessageBox.Show("Q  = " + pLL4Q0TextBox.Text + ", value is out of range (16 - 63).");
                                pLL4Q0TextBox.Text = lastQ4_0;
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
        /// The P box only gets the wizard's integer check on text change. Its value reaches
        /// register 0x4b through pLL4N0TextBox_KeyPress, which sets P itself.
        /// </summary>
        private void pLL4P0TextBox_TextChanged(object sender, EventArgs e)
        {
            if (Program.wizardForm != null) Program.wizardForm.ValidateIntegerTextBox(pLL4P0TextBox);
        }

    }
}
