/*
 * Handles edits to the loop 4 R, Q and P divider boxes on the direct-register screen, plus the
 * loop 4 band combo box, some integer-check forwarders and a shared P range check. Each R, Q or P
 * edit is committed by leaving the box or pressing Return. It recomputes M = round((N·2^P − R)/Q)
 * and Fvco = Fin·N/M from the current boxes and checks both against their limits unless the main
 * form's validation box is cleared. It then read-modify-writes the affected bits of registers 77,
 * 78 or 79 in the memory image, refreshes the bit viewer and, with live update on, writes the
 * device. The shared fields m_Operation and directRegisterValue0 carry M and the register byte
 * between steps, and the last-value fields hold the text that a rejected entry is put back to.
 * Each Leave handler has a Return-key twin that repeats its logic, so a change to one usually
 * needs the same change in the other.
 */
using System;
using System.Windows.Forms;

namespace CDCE949Project
{
    public partial class DirectRegistersForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Commits a new loop 4 R value when focus leaves its box. R must lie in 0..511, which is
        /// nine bits: the upper four go to register 77 and the lower five to register 78. M and
        /// Fvco are recomputed from the current N, P, Q and Fin boxes, so those must already hold
        /// numbers. If one does not, the parse throws, the empty catch drops the edit, and no
        /// message appears.
        /// </summary>
        public void pLL4R1TextBox_Leave(object sender, System.EventArgs e)
        {
            double temp1 = 0;

            try
            {
                // Unlike the Q and P handlers, this one also runs while the form is hidden,
                // provided the main form's ActiveFvcoListeners is true.
                if (this.Visible || Program.mainForm.ActiveFvcoListeners)
                {
                    // An empty box or the text NaN counts as no entry: the last accepted R is put
                    // back and no register is touched.
                    if (pLL4R1TextBox.Text == "" || pLL4R1TextBox.Text == "NaN") { pLL4R1TextBox.Text = lastR4_1;}
                    else
                    {
                        if (  
                                (Convert.ToDouble(pLL4R1TextBox.Text) >= 0) && 
                                (Convert.ToDouble(pLL4R1TextBox.Text) <= 511)
                            )
                        {
                            // R is subtracted before dividing by Q, and Math.Round gives the
                            // nearest integer, with exact halves going to the even neighbour. For
                            // example, N=200, P=1, R=40 and Q=20 give (400 - 40) / 20 = 18.
                            m_Operation = Math.Round((Convert.ToDouble(pLL4N1TextBox.Text) * Math.Pow(2, (Convert.ToDouble(pLL4P1TextBox.Text))) - Convert.ToDouble(pLL4R1TextBox.Text)) / Convert.ToDouble(pLL4Q1TextBox.Text));
                            // Fvco = Fin * N / M. With Fin=10 and the values above, 10 * 200 / 18
                            // is about 111.1. If M rounds to 0, the double division yields
                            // infinity rather than throwing, and the range test below rejects it
                            // while validation is on.
                            temp1 = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL4N1TextBox.Text) / m_Operation);

                            // && binds tighter than ||, so this reads as (Fvco in 80..230 and M in
                            // 1..511) or validation off. Clearing the main form's validation box
                            // therefore accepts any result.
                            if ((temp1 >= 80) &&
                                (temp1 <= 230) &&
                                (m_Operation >= 1) &&
                                (m_Operation <= 511) ||
                                (!Program.mainForm.validationCheckBox.Checked)
                                )
                            {
                                // Read-modify-write: the current byte of register 77 is fetched
                                // from the memory image into the shared directRegisterValue0
                                // field, so only R's bits change and the upper four bits (mask
                                // 0xF0) are kept.
                                DevSelectForm.memory.ReadRegisterFromMemory(77, ref directRegisterValue0);
                                // R bits 8..5 move down to bits 3..0. For example, R=300
                                // (100101100b) gives 300 & 0x1E0 = 288, and shifting right by 5
                                // gives 9. Convert.ToUInt32 parses the text again, so a fractional
                                // entry such as 3.5 can pass the checks above but throws here,
                                // before anything is written.
                                directRegisterValue0 = (directRegisterValue0 & 0xF0) | (((Convert.ToUInt32(pLL4R1TextBox.Text)) & 0x1E0) >> 5);
                                DevSelectForm.memory.WriteRegisterToMemory(77, directRegisterValue0);
                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                // The device is written only when live update is checked, using
                                // the handle at the current device index. Otherwise the change
                                // stays in the memory image and the bit viewer.
                                if (liveUpdateCheckBox.Checked) { DevSelectForm.memory.WriteRegisterToEVM(77, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]); }

                                // Register 78 must be read into the same field before merging;
                                // without this read, R's low bits would be merged into register
                                // 77's byte.
                                DevSelectForm.memory.ReadRegisterFromMemory(78, ref directRegisterValue0);
                                // R bits 4..0 go to bits 7..3, while bits 2..0, which hold Q's
                                // upper bits, are kept. For R=300, 300 & 0x1F = 12, and shifting
                                // left by 3 gives 0x60.
                                directRegisterValue0 = (directRegisterValue0 & 0x7) | (((Convert.ToUInt32(pLL4R1TextBox.Text)) & 0x1F) << 3);
                                DevSelectForm.memory.WriteRegisterToMemory(78, directRegisterValue0);
                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                if (liveUpdateCheckBox.Checked) { DevSelectForm.memory.WriteRegisterToEVM(78, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]); }

                                // Fvco band: below 125 is index 0, 125 up to 150 is 1, 150 up to
                                // 175 is 2, and 175 or more is 3. For example, 111.1 selects 0 and
                                // 160 selects 2. A NaN Fvco matches no branch and leaves the index
                                // as it was.
                                if (temp1 < 125) fVCO4_1ComboBox.SelectedIndex = 0;
                                else if ((temp1 >= 125) && (temp1 < 150)) fVCO4_1ComboBox.SelectedIndex = 1;
                                else if ((temp1 >= 150) && (temp1 < 175)) fVCO4_1ComboBox.SelectedIndex = 2;
                                else if (temp1 >= 175) fVCO4_1ComboBox.SelectedIndex = 3;

                                // Saved only after both registers are written, so later rejections
                                // revert to this value.
                                lastR4_1 = pLL4R1TextBox.Text;

                                // The main form's loop 4 Fvco, band, M and last-value fields are
                                // updated only when this group box's text colour is RoyalBlue.
                                // RefreshOutputs runs after all of them are set.
                                if (pLL4_1GroupBox.ForeColor == System.Drawing.Color.RoyalBlue)
                                {
                                    Program.mainForm.fVCO4TextBox.Text = System.Convert.ToString(temp1);
                                    if (temp1 < 125) Program.mainForm.fvco14ComboBox.SelectedIndex = 0;
                                    else if ((temp1 >= 125) && (temp1 < 150)) Program.mainForm.fvco14ComboBox.SelectedIndex = 1;
                                    else if ((temp1 >= 150) && (temp1 < 175)) Program.mainForm.fvco14ComboBox.SelectedIndex = 2;
                                    else if (temp1 >= 175) Program.mainForm.fvco14ComboBox.SelectedIndex = 3;
                                    Program.mainForm.m4TextBox.Text = System.Convert.ToString(m_Operation);
                                    Program.mainForm.lastM4 = Program.mainForm.m4TextBox.Text;
                                    Program.mainForm.lastFVCO4 = System.Convert.ToString(temp1);
                                    Program.mainForm.RefreshOutputs();
                                }
                            }
                            else
                            {
                                // Each failing limit gets its own message box, so both can appear.
                                // When Fvco is in range but M is not, only the M message shows.
                                if ((temp1 < 80) || (temp1 > 230)) System.Windows.Forms.MessageBox.Show("Fvco  = " + temp1 + ", value is out of range (80 - 230).");
                                if ((m_Operation < 1) || (m_Operation > 511)) System.Windows.Forms.MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");
                                // Rejection restores the last accepted R; the registers were never
                                // touched on this path.
                                pLL4R1TextBox.Text = lastR4_1;
                            }
                        }
                        else { System.Windows.Forms.MessageBox.Show("R  = " + pLL4R1TextBox.Text + ", value is out of range (0 - 511)."); pLL4R1TextBox.Text = lastR4_1; }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Return-key twin of pLL4R1TextBox_Leave, with the same checks, the same writes to
        /// registers 77 and 78, and the same main-form updates. It runs only while the form is
        /// visible, without the ActiveFvcoListeners path that the Leave handler has.
        /// </summary>
        private void pLL4R1TextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            double temp1 = 0;

            try
            {
                if (this.Visible)
                {
                    // Any key other than Return falls through with no effect, so typing is not
                    // interrupted.
                    if (e.KeyChar == (char)Keys.Return)
                    {
                        if (pLL4R1TextBox.Text == "" || pLL4R1TextBox.Text == "NaN") { pLL4R1TextBox.Text = lastR4_1;}
                        else
                        {
                            if (  
                                    (Convert.ToDouble(pLL4R1TextBox.Text) >= 0) && 
                                    (Convert.ToDouble(pLL4R1TextBox.Text) <= 511)
                                )
                            {
                                // Same M formula as the Leave handler. For example, N=100, P=2,
                                // R=0 and Q=25 give 400 / 25 = 16.
                                m_Operation = Math.Round((Convert.ToDouble(pLL4N1TextBox.Text) * Math.Pow(2, (Convert.ToDouble(pLL4P1TextBox.Text))) - Convert.ToDouble(pLL4R1TextBox.Text)) / Convert.ToDouble(pLL4Q1TextBox.Text));
                                // With Fin=25 and M=16, Fvco = 25 * 100 / 16 = 156.25, which is
                                // inside 80..230 and later picks band index 2.
                                temp1 = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL4N1TextBox.Text) / m_Operation);

                                // As in the Leave handler, an unchecked validation box accepts any
                                // Fvco and M.
                                if ((temp1 >= 80) &&
                                    (temp1 <= 230) &&
                                    (m_Operation >= 1) &&
                                    (m_Operation <= 511) ||
                                    (!Program.mainForm.validationCheckBox.Checked)
                                    )
                                {
                                    // Register 77 keeps bits 7..4 and receives R bits 8..5. For
                                    // example, R=511 sets all of bits 3..0 to 1.
                                    DevSelectForm.memory.ReadRegisterFromMemory(77, ref directRegisterValue0);
                                    directRegisterValue0 = (directRegisterValue0 & 0xF0) | (((Convert.ToUInt32(pLL4R1TextBox.Text)) & 0x1E0) >> 5);
                                    DevSelectForm.memory.WriteRegisterToMemory(77, directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked) { DevSelectForm.memory.WriteRegisterToEVM(77, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]); }

                                    DevSelectForm.memory.ReadRegisterFromMemory(78, ref directRegisterValue0);
                                    // R=511 gives 31 << 3 = 0xF8 in register 78, leaving bits 2..0
                                    // for Q.
                                    directRegisterValue0 = (directRegisterValue0 & 0x7) | (((Convert.ToUInt32(pLL4R1TextBox.Text)) & 0x1F) << 3);
                                    DevSelectForm.memory.WriteRegisterToMemory(78, directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked) { DevSelectForm.memory.WriteRegisterToEVM(78, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]); }

                                    // Band index from the computed Fvco, using the same 125, 150
                                    // and 175 breakpoints.
                                    if (temp1 < 125) fVCO4_1ComboBox.SelectedIndex = 0;
                                    else if ((temp1 >= 125) && (temp1 < 150)) fVCO4_1ComboBox.SelectedIndex = 1;
                                    else if ((temp1 >= 150) && (temp1 < 175)) fVCO4_1ComboBox.SelectedIndex = 2;
                                    else if (temp1 >= 175) fVCO4_1ComboBox.SelectedIndex = 3;

                                    // Updated only on success, as in the Leave path.
                                    lastR4_1 = pLL4R1TextBox.Text;

                                    // Same RoyalBlue gate and main-form loop 4 updates as the
                                    // Leave handler.
                                    if (pLL4_1GroupBox.ForeColor == System.Drawing.Color.RoyalBlue)
                                    {
                                        Program.mainForm.fVCO4TextBox.Text = System.Convert.ToString(temp1);
                                        if (temp1 < 125) Program.mainForm.fvco14ComboBox.SelectedIndex = 0;
                                        else if ((temp1 >= 125) && (temp1 < 150)) Program.mainForm.fvco14ComboBox.SelectedIndex = 1;
                                        else if ((temp1 >= 150) && (temp1 < 175)) Program.mainForm.fvco14ComboBox.SelectedIndex = 2;
                                        else if (temp1 >= 175) Program.mainForm.fvco14ComboBox.SelectedIndex = 3;
                                        Program.mainForm.m4TextBox.Text = System.Convert.ToString(m_Operation);
                                        Program.mainForm.lastM4 = Program.mainForm.m4TextBox.Text;
                                        Program.mainForm.lastFVCO4 = System.Convert.ToString(temp1);
                                        Program.mainForm.RefreshOutputs();
                                    }
                                }
                                else
                                {
                                    // Out-of-range results show their messages and put back
                                    // lastR4_1.
                                    if ((temp1 < 80) || (temp1 > 230)) System.Windows.Forms.MessageBox.Show("Fvco  = " + temp1 + ", value is out of range (80 - 230).");
                                    if ((m_Operation < 1) || (m_Operation > 511)) System.Windows.Forms.MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");
                                    pLL4R1TextBox.Text = lastR4_1;
                                }
                            }
                            else { System.Windows.Forms.MessageBox.Show("R  = " + pLL4R1TextBox.Text + ", value is out of range (0 - 511)."); pLL4R1TextBox.Text = lastR4_1; }
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Passes the Q box to the wizard form's ValidateIntegerTextBox on every text change;
        /// nothing happens while Program.wizardForm is null.
        /// </summary>
        private void pLL4Q1TextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (Program.wizardForm != null) Program.wizardForm.ValidateIntegerTextBox(pLL4Q1TextBox);
        }
        /// <summary>
        /// Leave handler for the loop 4 Q box: checks Q with the loop 4 N, P and R boxes and writes
        /// it into registers 78 and 79 and the loop 4 displays.
        /// </summary>
        private void pLL4Q1TextBox_Leave(object sender, System.EventArgs e)
        {
            double temp1 = 0;

            try
            {
                // Runs only while this form is visible; leaving the box on a hidden form does
                // nothing.
                if (this.Visible)
                {
                    // Empty or NaN text reverts to lastQ4_1 without recomputing anything.
                    if (pLL4Q1TextBox.Text == "" || pLL4Q1TextBox.Text == "NaN") { pLL4Q1TextBox.Text = lastQ4_1; }
                    else
                    {
                        // Q is accepted from 16 to 63, which fits in six bits split across
                        // registers 78 and 79.
                        if (
                                (Convert.ToDouble(pLL4Q1TextBox.Text) >= 16) &&
                                (Convert.ToDouble(pLL4Q1TextBox.Text) <= 63)
                            )
                        {
                            // M = round((N * 2^P - R) / Q) using the pLL4 fields. For example,
                            // N=200, P=1, R=0 and Q=20 give M=20.
                            m_Operation = Math.Round((Convert.ToDouble(pLL4N1TextBox.Text) * Math.Pow(2, (Convert.ToDouble(pLL4P1TextBox.Text))) - Convert.ToDouble(pLL4R1TextBox.Text)) / Convert.ToDouble(pLL4Q1TextBox.Text));
                            // Fvco for the new Q. For example, Fin=20, N=200 and M=20 give 200,
                            // which is inside 80..230 and falls in band index 3.
                            temp1 = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL4N1TextBox.Text) / m_Operation);

                            // Same limits and validation override as the R handlers.
                            if ((temp1 >= 80) &&
                                (temp1 <= 230) &&
                                (m_Operation >= 1) &&
                                (m_Operation <= 511) ||
                                (!Program.mainForm.validationCheckBox.Checked)
                                )
                            {
                                // Register 78 is read first so that R's low bits in 7..3 survive
                                // the merge.
                                DevSelectForm.memory.ReadRegisterFromMemory(78, ref directRegisterValue0);
                                // Register 78 keeps bits 7..3 and takes Q bits 5..3 in bits 2..0.
                                // For example, Q=45 (101101b) gives 5.
                                directRegisterValue0 = ((directRegisterValue0 & 0xF8) | (((Convert.ToUInt32(pLL4Q1TextBox.Text)) & 0x38) >> 3));
                                DevSelectForm.memory.WriteRegisterToMemory(78, directRegisterValue0);
                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                if (liveUpdateCheckBox.Checked) { DevSelectForm.memory.WriteRegisterToEVM(78, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]); }

                                // Register 79 is read only after 78 is written, so the merge
                                // starts from 79's own P and band bits (4..0), not from the byte
                                // just built for 78.
                                DevSelectForm.memory.ReadRegisterFromMemory(79, ref directRegisterValue0);
                                // Register 79 keeps bits 4..0 and takes Q bits 2..0 in bits 7..5.
                                // For example, Q=45 gives 5 << 5 = 0xA0.
                                directRegisterValue0 = ((directRegisterValue0 & 0x1F) | (((Convert.ToUInt32(pLL4Q1TextBox.Text)) & 0x07) << 5));
                                DevSelectForm.memory.WriteRegisterToMemory(79, directRegisterValue0);
                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                if (liveUpdateCheckBox.Checked) { DevSelectForm.memory.WriteRegisterToEVM(79, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]); }

                                // Setting this index fires fVCO4_1ComboBox_SelectedIndexChanged,
                                // which writes the band into register 79.
                                if (temp1 < 125) fVCO4_1ComboBox.SelectedIndex = 0;
                                else if ((temp1 >= 125) && (temp1 < 150)) fVCO4_1ComboBox.SelectedIndex = 1;
                                else if ((temp1 >= 150) && (temp1 < 175)) fVCO4_1ComboBox.SelectedIndex = 2;
                                else if (temp1 >= 175) fVCO4_1ComboBox.SelectedIndex = 3;

                                // Stored only after both registers are written.
                                lastQ4_1 = pLL4Q1TextBox.Text;

                                // Mirrors to the main screen's loop 4 fields only when the loop 4
                                // group is marked RoyalBlue.
                                if (pLL4_1GroupBox.ForeColor == System.Drawing.Color.RoyalBlue)
                                {
                                    Program.mainForm.fVCO4TextBox.Text = System.Convert.ToString(temp1);
                                    if (temp1 < 125) Program.mainForm.fvco14ComboBox.SelectedIndex = 0;
                                    else if ((temp1 >= 125) && (temp1 < 150)) Program.mainForm.fvco14ComboBox.SelectedIndex = 1;
                                    else if ((temp1 >= 150) && (temp1 < 175)) Program.mainForm.fvco14ComboBox.SelectedIndex = 2;
                                    else if (temp1 >= 175) Program.mainForm.fvco14ComboBox.SelectedIndex = 3;
                                    Program.mainForm.m4TextBox.Text = System.Convert.ToString(m_Operation);
                                    Program.mainForm.lastM4 = Program.mainForm.m4TextBox.Text;
                                    Program.mainForm.lastFVCO4 = System.Convert.ToString(temp1);
                                    Program.mainForm.RefreshOutputs();
                                }
                            }
                            else
                            {
                                // A rejected Q shows a message for each failing limit, then the
                                // box returns to lastQ4_1.
                                if ((temp1 < 80) || (temp1 > 230)) System.Windows.Forms.MessageBox.Show("Fvco  = " + temp1 + ", value is out of range (80 - 230).");
                                if ((m_Operation < 1) || (m_Operation > 511)) System.Windows.Forms.MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");
                                pLL4Q1TextBox.Text = lastQ4_1;
                            }
                        }
                        else { System.Windows.Forms.MessageBox.Show("Q  = " + pLL4Q1TextBox.Text + ", value is out of range (16 - 63)."); pLL4Q1TextBox.Text = lastQ4_1; }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Enter-key counterpart of the Leave handler above, using the same pLL4 fields and
        /// registers 78 and 79.
        /// </summary>
        private void pLL4Q1TextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            double temp1 = 0;

            try
            {
                if (this.Visible)
                {
                    // Only Return commits; other keys are ignored.
                    if (e.KeyChar == (char)Keys.Return)
                    {
                        if (pLL4Q1TextBox.Text == "" || pLL4Q1TextBox.Text == "NaN") { pLL4Q1TextBox.Text = lastQ4_1; }
                        else
                        {
                            // Q must be 16..63, the same bounds as the Leave handler. Non-numeric
                            // text throws into the empty catch.
                            if (
                                    (Convert.ToDouble(pLL4Q1TextBox.Text) >= 16) &&
                                    (Convert.ToDouble(pLL4Q1TextBox.Text) <= 63)
                                )
                            {
                                // M from the loop 4 boxes. For example, N=150, P=2, R=0 and Q=30
                                // give 600 / 30 = 20.
                                m_Operation = Math.Round((Convert.ToDouble(pLL4N1TextBox.Text) * Math.Pow(2, (Convert.ToDouble(pLL4P1TextBox.Text))) - Convert.ToDouble(pLL4R1TextBox.Text)) / Convert.ToDouble(pLL4Q1TextBox.Text));
                                temp1 = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL4N1TextBox.Text) / m_Operation);

                                // The Fvco and M limits apply only while the main form's
                                // validation box is checked.
                                if ((temp1 >= 80) &&
                                    (temp1 <= 230) &&
                                    (m_Operation >= 1) &&
                                    (m_Operation <= 511) ||
                                    (!Program.mainForm.validationCheckBox.Checked)
                                    )
                                {
                                    // Register 78 is read into the shared field first. For Q=16
                                    // (010000b), the merge writes 2 into bits 2..0.
                                    DevSelectForm.memory.ReadRegisterFromMemory(78, ref directRegisterValue0);
                                    // Q bits 5..3 go into register 78, bits 2..0.
                                    directRegisterValue0 = ((directRegisterValue0 & 0xF8) | (((Convert.ToUInt32(pLL4Q1TextBox.Text)) & 0x38) >> 3));
                                    DevSelectForm.memory.WriteRegisterToMemory(78, directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked) { DevSelectForm.memory.WriteRegisterToEVM(78, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]); }

                                    // Register 79 is read next. Q=16 has zero low bits, so bits
                                    // 7..5 become 0 while P and the band in bits 4..0 stay.
                                    DevSelectForm.memory.ReadRegisterFromMemory(79, ref directRegisterValue0);
                                    // Q bits 2..0 go into register 79, bits 7..5.
                                    directRegisterValue0 = ((directRegisterValue0 & 0x1F) | (((Convert.ToUInt32(pLL4Q1TextBox.Text)) & 0x07) << 5));
                                    DevSelectForm.memory.WriteRegisterToMemory(79, directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked) { DevSelectForm.memory.WriteRegisterToEVM(79, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]); }

                                    // Band index from Fvco using the shared breakpoints, chosen
                                    // after both register writes.
                                    if (temp1 < 125) fVCO4_1ComboBox.SelectedIndex = 0;
                                    else if ((temp1 >= 125) && (temp1 < 150)) fVCO4_1ComboBox.SelectedIndex = 1;
                                    else if ((temp1 >= 150) && (temp1 < 175)) fVCO4_1ComboBox.SelectedIndex = 2;
                                    else if (temp1 >= 175) fVCO4_1ComboBox.SelectedIndex = 3;

                                    // Kept only when the writes went through.
                                    lastQ4_1 = pLL4Q1TextBox.Text;

                                    if (pLL4_1GroupBox.ForeColor == System.Drawing.Color.RoyalBlue)
                                    {
                                        Program.mainForm.fVCO4TextBox.Text = System.Convert.ToString(temp1);
                                        if (temp1 < 125) Program.mainForm.fvco11ComboBox.SelectedIndex = 0;
                                        else if ((temp1 >= 125) && (temp1 < 150)) Program.mainForm.fvco11ComboBox.SelectedIndex = 1;
                                        else if ((temp1 >= 150) && (temp1 < 175)) Program.mainForm.fvco11ComboBox.SelectedIndex = 2;
                                        else if (temp1 >= 175) Program.mainForm.fvco11ComboBox.SelectedIndex = 3;
                                        Program.mainForm.m1TextBox.Text = System.Convert.ToString(m_Operation);
                                        Program.mainForm.lastM1 = Program.mainForm.m1TextBox.Text;
                                        Program.mainForm.lastFVCO1 = System.Convert.ToString(temp1);
                                        Program.mainForm.RefreshOutputs();
                                    }
                                }
                                else
                                {
                                    if ((temp1 < 80) || (temp1 > 230)) System.Windows.Forms.MessageBox.Show("Fvco  = " + temp1 + ", value is out of range (80 - 230).");
                                    if ((m_Operation < 1) || (m_Operation > 511)) System.Windows.Forms.MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");
                                    pLL1Q1TextBox.Text = lastQ1_1;
                                }
                            }
                            else { System.Windows.Forms.MessageBox.Show("Q  = " + pLL1Q1TextBox.Text + ", value is out of range (16 - 63)."); pLL1Q1TextBox.Text = lastQ1_1; }
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Wizard integer check on the P box; skipped when no wizard form exists.
        /// </summary>
        private void pLL4P1TextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (Program.wizardForm != null) Program.wizardForm.ValidateIntegerTextBox(pLL4P1TextBox);
        }
        /// <summary>
        /// Commits a loop 4 P value when focus leaves its box. P must be 1..7 so that it fits the
        /// three bits at 4..2 of register 79. M and Fvco are recomputed from N, R and Q with the
        /// new power of two.
        /// </summary>
        private void pLL4P1TextBox_Leave(object sender, System.EventArgs e)
        {
            double temp1 = 0;

            try
            {
                if (this.Visible)
                {
                    // Empty or NaN text puts back lastP4_1.
                    if (pLL4P1TextBox.Text == "" || pLL4P1TextBox.Text == "NaN") { pLL4P1TextBox.Text = lastP4_1; }
                    else
                    {
                        if (
                                (Convert.ToDouble(pLL4P1TextBox.Text) >= 1) &&
                                (Convert.ToDouble(pLL4P1TextBox.Text) <= 7)
                            )
                        {
                            // P scales the N term by 2^P. For example, N=200, R=0 and Q=20 give
                            // M=20 for P=1 and M=40 for P=2.
                            m_Operation = Math.Round((Convert.ToDouble(pLL4N1TextBox.Text) * Math.Pow(2, (Convert.ToDouble(pLL4P1TextBox.Text))) - Convert.ToDouble(pLL4R1TextBox.Text)) / Convert.ToDouble(pLL4Q1TextBox.Text));
                            // Because Fvco = Fin * N / M, raising P by one roughly halves Fvco.
                            // With Fin=20 and N=200, Fvco is 200 at M=20 and 100 at M=40.
                            temp1 = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL4N1TextBox.Text) / m_Operation);

                            // Same limits as the R and Q handlers; with validation off, any P in
                            // 1..7 is written.
                            if ((temp1 >= 80) &&
                                (temp1 <= 230) &&
                                (m_Operation >= 1) &&
                                (m_Operation <= 511) ||
                                (!Program.mainForm.validationCheckBox.Checked)
                                )
                            {
                                // Register 79 is read into the shared field so that Q's low bits
                                // (7..5) and the band bits (1..0) survive; mask 0xE3 below keeps
                                // exactly those.
                                DevSelectForm.memory.ReadRegisterFromMemory(79, ref directRegisterValue0);
                                // The three bits of P go into bits 4..2. For example, P=7
                                // gives 7 << 2 = 0x1C, and P=4 gives 0x10.
                                directRegisterValue0 = (directRegisterValue0 & 0xE3) | ((Convert.ToUInt32(pLL4P1TextBox.Text) & 0x07) << 2);
                                DevSelectForm.memory.WriteRegisterToMemory(79, directRegisterValue0);
                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                if (liveUpdateCheckBox.Checked) { DevSelectForm.memory.WriteRegisterToEVM(79, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]); }

                                // Band from the new Fvco; for example, 100 selects index 0.
                                if (temp1 < 125) fVCO4_1ComboBox.SelectedIndex = 0;
                                else if ((temp1 >= 125) && (temp1 < 150)) fVCO4_1ComboBox.SelectedIndex = 1;
                                else if ((temp1 >= 150) && (temp1 < 175)) fVCO4_1ComboBox.SelectedIndex = 2;
                                else if (temp1 >= 175) fVCO4_1ComboBox.SelectedIndex = 3;

                                // Saved after the register write, so later rejections revert to
                                // it.
                                lastP4_1 = pLL4P1TextBox.Text;

                                // Main-form loop 4 update, gated on RoyalBlue as in the other
                                // handlers.
                                if (pLL4_1GroupBox.ForeColor == System.Drawing.Color.RoyalBlue)
                                {
                                    Program.mainForm.fVCO4TextBox.Text = System.Convert.ToString(temp1);
                                    if (temp1 < 125) Program.mainForm.fvco14ComboBox.SelectedIndex = 0;
                                    else if ((temp1 >= 125) && (temp1 < 150)) Program.mainForm.fvco14ComboBox.SelectedIndex = 1;
                                    else if ((temp1 >= 150) && (temp1 < 175)) Program.mainForm.fvco14ComboBox.SelectedIndex = 2;
                                    else if (temp1 >= 175) Program.mainForm.fvco14ComboBox.SelectedIndex = 3;
                                    Program.mainForm.m4TextBox.Text = System.Convert.ToString(m_Operation);
                                    Program.mainForm.lastM4 = Program.mainForm.m4TextBox.Text;
                                    Program.mainForm.lastFVCO4 = System.Convert.ToString(temp1);
                                    Program.mainForm.RefreshOutputs();
                                }
                            }
                            else
                            {
                                // Rejection messages, then lastP4_1 is restored.
                                if ((temp1 < 80) || (temp1 > 230)) System.Windows.Forms.MessageBox.Show("Fvco  = " + temp1 + ", value is out of range (80 - 230).");
                                if ((m_Operation < 1) || (m_Operation > 511)) System.Windows.Forms.MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");
                                pLL4P1TextBox.Text = lastP4_1;
                            }
                        }
                        else { System.Windows.Forms.MessageBox.Show("P = " + pLL4P1TextBox.Text + ", value is out of range (1 - 7)."); pLL4P1TextBox.Text = lastP4_1;}
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Return-key twin of pLL4P1TextBox_Leave, with the same range, formula, register 79 merge
        /// and main-form updates.
        /// </summary>
        private void pLL4P1TextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            double temp1 = 0;

            try
            {
                if (this.Visible)
                {
                    // Other keys pass through untouched.
                    if (e.KeyChar == (char)Keys.Return)
                    {
                        if (pLL4P1TextBox.Text == "" || pLL4P1TextBox.Text == "NaN") { pLL4P1TextBox.Text = lastP4_1; }
                        else
                        {
                            // P outside 1..7 shows a message and reverts; non-numeric text throws
                            // into the empty catch.
                            if (
                                    (Convert.ToDouble(pLL4P1TextBox.Text) >= 1) &&
                                    (Convert.ToDouble(pLL4P1TextBox.Text) <= 7)
                                )
                            {
                                // M for the candidate P. For example, N=100, P=3, R=0 and Q=20
                                // give 800 / 20 = 40.
                                m_Operation = Math.Round((Convert.ToDouble(pLL4N1TextBox.Text) * Math.Pow(2, (Convert.ToDouble(pLL4P1TextBox.Text))) - Convert.ToDouble(pLL4R1TextBox.Text)) / Convert.ToDouble(pLL4Q1TextBox.Text));
                                temp1 = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL4N1TextBox.Text) / m_Operation);

                                if ((temp1 >= 80) &&
                                    (temp1 <= 230) &&
                                    (m_Operation >= 1) &&
                                    (m_Operation <= 511) ||
                                    (!Program.mainForm.validationCheckBox.Checked)
                                    )
                                {
                                    // Register 79's current byte is loaded so that the merge
                                    // touches only bits 4..2.
                                    DevSelectForm.memory.ReadRegisterFromMemory(79, ref directRegisterValue0);
                                    // P=5 (101b) gives 5 << 2 = 0x14 in bits 4..2.
                                    directRegisterValue0 = (directRegisterValue0 & 0xE3) | ((Convert.ToUInt32(pLL4P1TextBox.Text) & 0x07) << 2);
                                    DevSelectForm.memory.WriteRegisterToMemory(79, directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked) { DevSelectForm.memory.WriteRegisterToEVM(79, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]); }

                                    // Band index from the recomputed Fvco.
                                    if (temp1 < 125) fVCO4_1ComboBox.SelectedIndex = 0;
                                    else if ((temp1 >= 125) && (temp1 < 150)) fVCO4_1ComboBox.SelectedIndex = 1;
                                    else if ((temp1 >= 150) && (temp1 < 175)) fVCO4_1ComboBox.SelectedIndex = 2;
                                    else if (temp1 >= 175) fVCO4_1ComboBox.SelectedIndex = 3;

                                    // Updated only on the accepted path.
                                    lastP4_1 = pLL4P1TextBox.Text;

                                    // Mirrors to the main form's loop 4 fields only for a
                                    // RoyalBlue group.
                                    if (pLL4_1GroupBox.ForeColor == System.Drawing.Color.RoyalBlue)
                                    {
                                        Program.mainForm.fVCO4TextBox.Text = System.Convert.ToString(temp1);
                                        if (temp1 < 125) Program.mainForm.fvco14ComboBox.SelectedIndex = 0;
                                        else if ((temp1 >= 125) && (temp1 < 150)) Program.mainForm.fvco14ComboBox.SelectedIndex = 1;
                                        else if ((temp1 >= 150) && (temp1 < 175)) Program.mainForm.fvco14ComboBox.SelectedIndex = 2;
                                        else if (temp1 >= 175) Program.mainForm.fvco14ComboBox.SelectedIndex = 3;
                                        Program.mainForm.m4TextBox.Text = System.Convert.ToString(m_Operation);
                                        Program.mainForm.lastM4 = Program.mainForm.m4TextBox.Text;
                                        Program.mainForm.lastFVCO4 = System.Convert.ToString(temp1);
                                        Program.mainForm.RefreshOutputs();
                                    }
                                }
                                else
                                {
                                    // Messages for whichever limits failed, then the box reverts.
                                    if ((temp1 < 80) || (temp1 > 230)) System.Windows.Forms.MessageBox.Show("Fvco  = " + temp1 + ", value is out of range (80 - 230).");
                                    if ((m_Operation < 1) || (m_Operation > 511)) System.Windows.Forms.MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");
                                    pLL4P1TextBox.Text = lastP4_1;
                                }
                            }
                            else { System.Windows.Forms.MessageBox.Show("P = " + pLL4P1TextBox.Text + ", value is out of range (1 - 7)."); pLL4P1TextBox.Text = lastP4_1;}
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Writes the chosen band index, 0..3, into bits 1..0 of register 79, keeping bits 7..2
        /// where Q's low bits and P live. No other handler in this file writes those two bits.
        /// </summary>
        private void fVCO4_1ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The main form's loop 4 band combo is kept in step only when a wizard form exists
                // and the group is RoyalBlue; the register write below happens in every case.
                if (Program.wizardForm != null)
                    if (pLL4_1GroupBox.ForeColor == System.Drawing.Color.RoyalBlue) Program.mainForm.fvco14ComboBox.SelectedIndex = fVCO4_1ComboBox.SelectedIndex;

                DevSelectForm.memory.ReadRegisterFromMemory(79, ref directRegisterValue0);
                // For example, index 2 on a register byte of 0xA1 gives 0xA0 | 2 = 0xA2.
                directRegisterValue0 = (directRegisterValue0 & 0xFC) | (uint)fVCO4_1ComboBox.SelectedIndex;
                DevSelectForm.memory.WriteRegisterToMemory(79, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                // With live update on, the merged byte is also sent to the selected device.
                if (liveUpdateCheckBox.Checked) { DevSelectForm.memory.WriteRegisterToEVM(79, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]); }
            }
            catch (Exception Err)
            {
                // Unlike the text handlers, failures here are reported in a message box showing
                // the selected index and the exception text.
                MessageBox.Show("Method: fVCO4_1ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n fVCO4_1ComboBox.SelectedIndex = " + fVCO4_1ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + Err.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// This and the following N-box handlers each forward their own box to the wizard form's
        /// integer check, and do nothing when no wizard form exists.
        /// </summary>
        private void pLL2N0TextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (Program.wizardForm != null) Program.wizardForm.ValidateIntegerTextBox(pLL2N0TextBox);
        }
        private void pLL2N1TextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (Program.wizardForm != null) Program.wizardForm.ValidateIntegerTextBox(pLL2N1TextBox);
        }
        private void pLL3N0TextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (Program.wizardForm != null) Program.wizardForm.ValidateIntegerTextBox(pLL3N0TextBox);
        }
        private void pLL3N1TextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (Program.wizardForm != null) Program.wizardForm.ValidateIntegerTextBox(pLL3N1TextBox);
        }
        private void pLL4N0TextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (Program.wizardForm != null) Program.wizardForm.ValidateIntegerTextBox(pLL4N0TextBox);
        }
        private void pLL4N1TextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (Program.wizardForm != null) Program.wizardForm.ValidateIntegerTextBox(pLL4N1TextBox);
        }
        /// <summary>
        /// Shared P range check that takes its text box from the sender. It only validates and
        /// reverts; it writes no registers.
        /// </summary>
        private void pValidation(object sender, System.EventArgs e)
        {
            try
            {
                // The sender is cast to TextBox. Non-numeric text or a sender of another type
                // throws into the empty catch, so nothing is shown or reverted.
                if ((Convert.ToDouble(((System.Windows.Forms.TextBox)sender).Text) < 1) || (Convert.ToDouble(((System.Windows.Forms.TextBox)sender).Text) > 7))
                {
                    System.Windows.Forms.MessageBox.Show("P value out of range (1 - 7)");
                    // The box is matched by its Name to pick the right last-accepted P; a name not
                    // in this list gets the message but keeps its text.
                    if (((System.Windows.Forms.TextBox)sender).Name == "pLL1P0TextBox") pLL1P0TextBox.Text = lastP1_0;
                    else if (((System.Windows.Forms.TextBox)sender).Name == "pLL2P0TextBox") pLL2P0TextBox.Text = lastP2_0;
                    else if (((System.Windows.Forms.TextBox)sender).Name == "pLL3P0TextBox") pLL3P0TextBox.Text = lastP3_0;
                    else if (((System.Windows.Forms.TextBox)sender).Name == "pLL4P0TextBox") pLL4P0TextBox.Text = lastP4_0;
                    else if (((System.Windows.Forms.TextBox)sender).Name == "pLL1P1TextBox") pLL1P1TextBox.Text = lastP1_1;
                    else if (((System.Windows.Forms.TextBox)sender).Name == "pLL2P1TextBox") pLL2P1TextBox.Text = lastP2_1;
                    else if (((System.Windows.Forms.TextBox)sender).Name == "pLL3P1TextBox") pLL3P1TextBox.Text = lastP3_1;
                    else if (((System.Windows.Forms.TextBox)sender).Name == "pLL4P1TextBox") pLL4P1TextBox.Text = lastP4_1;
                }
            }
            catch { }
        }
    }
}
