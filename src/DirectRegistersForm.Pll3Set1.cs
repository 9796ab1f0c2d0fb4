/*
 * Handles edits to the N and R fields of one PLL3 divider set on the direct-registers form, plus
 * integer checks on the R and Q boxes. When N is committed, by leaving the box or pressing Enter,
 * the handlers keep the divider M fixed (recovered from the previous N with the current P, Q and
 * R), solve new P, Q and R for the new N, and validate them and the resulting VCO frequency. They
 * then pack N, R, Q and P into registers 60 to 63. When R is committed, M is recomputed from the
 * new R and only the R bits in registers 61 and 62 are rewritten. Each register change goes to the
 * in-memory copy first, refreshes the bit viewer, and is sent to the EVM only when live update is
 * checked. Accepted values are kept in the last* fields, which empty or rejected entries are
 * restored from, and can be mirrored to the main form.
 */
using System;
using System.Windows.Forms;


namespace CDCE949Project
{
    public partial class DirectRegistersForm : Form
    {
        /// <summary>
        /// Commits an N value when focus leaves the box. It runs while the form is visible or while
        /// the main form's ActiveFvcoListeners flag is set, so it also runs with the form hidden
        /// when that flag is on.
        /// </summary>
        private void pLL3N1TextBox_Leave(object sender, EventArgs e)
        {
            double Fvco3 = 0;
            UInt32 P3, Q3, R3;

            try
            {
                if (Visible || Program.mainForm.ActiveFvcoListeners)
                {
                    // Empty text or the literal NaN counts as no entry, and the last accepted N is
                    // put back without a message.
                    if (pLL3N1TextBox.Text == "" || pLL3N1TextBox.Text == "NaN")
                        pLL3N1TextBox.Text = lastN3_1;
                    else
                    {
                        // An N equal to the last accepted one returns without recomputing anything
                        // or writing registers.
                        if (pLL3N1TextBox.Text != lastN3_1)
                        {
                            // N must lie in 1..4095, which fits the 12 bits spread over register
                            // 60 and the high nibble of register 61 below.
                            if (Convert.ToDouble(pLL3N1TextBox.Text) >= 1 && Convert.ToDouble(pLL3N1TextBox.Text) <= 4095)
                            {
                                // M is recovered from the previous N, not the new one, as
                                // round((N_old * 2^P - R) / Q) using the current P, Q and R boxes,
                                // so M stays fixed while N changes. Example: lastN3_1 = 100, P =
                                // 1, R = 0, Q = 20 gives (200 - 0) / 20 = 10. The result is kept
                                // in the shared m_Operation field.
                                m_Operation = Math.Round((Convert.ToDouble(lastN3_1) * Math.Pow(2, Convert.ToDouble(pLL3P1TextBox.Text)) - Convert.ToDouble(pLL3R1TextBox.Text)) / Convert.ToDouble(pLL3Q1TextBox.Text));

                                // P is chosen so that N * 2^P / M lands near the Q range: P = 4 -
                                // truncated log2(N / M). Example: new N = 100 and M = 10 gives
                                // log2(10) = 3.32, truncated to 3, so P = 1.
                                P3 = 4 - (uint)(Math.Log((Convert.ToDouble(pLL3N1TextBox.Text) / m_Operation), 2));
                                // Q is the truncated quotient N * 2^P / M. Continuing the example,
                                // 100 * 2 / 10 = 20.
                                Q3 = (uint)(Convert.ToDouble(pLL3N1TextBox.Text) * Math.Pow(2, P3) / m_Operation);
                                // R is the remainder left by that quotient, N * 2^P - M * Q, so N
                                // * 2^P = Q * M + R. Here 200 - 10 * 20 = 0.
                                R3 = (uint)(Convert.ToDouble(pLL3N1TextBox.Text) * Math.Pow(2, P3) - m_Operation * Q3);
                                // The VCO frequency is the input frequency scaled by N / M. With
                                // FinTextBox at 10 and N / M = 10 this gives 100.
                                Fvco3 = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL3N1TextBox.Text) / Convert.ToDouble(m_Operation));

                                // The 80..230 frequency window is enforced only while the main
                                // form's validation box is checked, but the P 1..7, Q 16..63 and R
                                // up to 511 limits always apply. The example P = 1, Q = 20, R = 0,
                                // Fvco = 100 passes.
                                if (((Fvco3 >= 80 && Fvco3 <= 230) || !Program.mainForm.validationCheckBox.Checked) &&
                                    P3 >= 1 && P3 <= 7 && Q3 >= 16 && Q3 <= 63 && !(R3 < 0 || R3 > 511))
                                    {
                                        // The solved dividers are written back to their boxes
                                        // before the last* snapshots are taken, so the snapshots
                                        // hold the new set.
                                        pLL3R1TextBox.Text = Convert.ToString(R3);
                                        pLL3Q1TextBox.Text = Convert.ToString(Q3);
                                        pLL3P1TextBox.Text = Convert.ToString(P3);

                                        // These snapshots are what later empty, NaN or rejected
                                        // entries restore, and lastN3_1 is also the N that the
                                        // next M recovery starts from.
                                        lastN3_1 = pLL3N1TextBox.Text;
                                        lastR3_1 = pLL3R1TextBox.Text;
                                        lastQ3_1 = pLL3Q1TextBox.Text;
                                        lastP3_1 = pLL3P1TextBox.Text;

                                        // The register updates, the frequency combo box and the
                                        // main-form mirror all run only when Program.wizardForm
                                        // exists. Otherwise only the boxes and snapshots change.
                                        if (Program.wizardForm != null)
                                        {

                                            // Each register step below follows the same order:
                                            // read the in-memory byte, merge in the new field
                                            // bits, write it back to memory, refresh the main
                                            // form's bit viewer, then send it to the device
                                            // through the selected ftHandle if live update is
                                            // checked.
                                            DevSelectForm.memory.ReadRegisterFromMemory(60, ref directRegisterValue0);
                                            // Register 60 takes N bits 11..4 as its whole byte, so
                                            // the value just read is replaced. Example: N = 100
                                            // (0x064) gives 0x06.
                                            directRegisterValue0 = (Convert.ToUInt32(pLL3N1TextBox.Text) & 0xFF0) >> 4;
                                            DevSelectForm.memory.WriteRegisterToMemory(60, directRegisterValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (liveUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(60, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            DevSelectForm.memory.ReadRegisterFromMemory(61, ref directRegisterValue0);
                                            // Register 61 keeps its low nibble and takes N bits
                                            // 3..0 in its high nibble. N = 100 puts 0x4 there.
                                            directRegisterValue0 = (directRegisterValue0 & 0xF) | ((Convert.ToUInt32(pLL3N1TextBox.Text) & 0xF) << 4);
                                            DevSelectForm.memory.WriteRegisterToMemory(61, directRegisterValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (liveUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(61, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            // Register 61 is read again so the N nibble just
                                            // stored is kept, while the low nibble receives R bits
                                            // 8..5. Example: R = 300 (0x12C) gives 0x120 >> 5 = 9.
                                            DevSelectForm.memory.ReadRegisterFromMemory(61, ref directRegisterValue0);
                                            directRegisterValue0 = (directRegisterValue0 & 0xF0) | ((Convert.ToUInt32(pLL3R1TextBox.Text) & 0x1E0) >> 5);
                                            DevSelectForm.memory.WriteRegisterToMemory(61, directRegisterValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (liveUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(61, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            // Register 62 keeps bits 2..0 and takes R bits 4..0 in
                                            // bits 7..3. For R = 300 that is 12 << 3 = 0x60.
                                            DevSelectForm.memory.ReadRegisterFromMemory(62, ref directRegisterValue0);
                                            directRegisterValue0 = (directRegisterValue0 & 0x7) | ((Convert.ToUInt32(pLL3R1TextBox.Text) & 0x1F) << 3);
                                            DevSelectForm.memory.WriteRegisterToMemory(62, directRegisterValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (liveUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(62, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            // Register 62 is re-read so the R bits stay, and Q
                                            // bits 5..3 fill bits 2..0. Q = 20 (0b010100) gives 2.
                                            DevSelectForm.memory.ReadRegisterFromMemory(62, ref directRegisterValue0);
                                            directRegisterValue0 = (directRegisterValue0 & 0xF8) | ((Convert.ToUInt32(pLL3Q1TextBox.Text) & 0x38) >> 3);
                                            DevSelectForm.memory.WriteRegisterToMemory(62, directRegisterValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (liveUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(62, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            // Register 63 keeps bits 4..0 and takes Q bits 2..0 in
                                            // bits 7..5, so Q = 20 gives 4 << 5 = 0x80. The P step
                                            // after it re-reads register 63 so these bits survive.
                                            DevSelectForm.memory.ReadRegisterFromMemory(63, ref directRegisterValue0);
                                            directRegisterValue0 = (directRegisterValue0 & 0x1F) | ((Convert.ToUInt32(pLL3Q1TextBox.Text) & 0x7) << 5);
                                            DevSelectForm.memory.WriteRegisterToMemory(63, directRegisterValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (liveUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(63, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            // P bits 2..0 are written into register 63 bits 4..2.
                                            // The mask 0xE3 clears those bits and keeps bits 7..5
                                            // and 1..0.
                                            DevSelectForm.memory.ReadRegisterFromMemory(63, ref directRegisterValue0);
                                            directRegisterValue0 = (directRegisterValue0 & 0xE3) | ((Convert.ToUInt32(pLL3P1TextBox.Text) & 0x7) << 2);
                                            DevSelectForm.memory.WriteRegisterToMemory(63, directRegisterValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (liveUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(63, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            // The combo box index buckets Fvco at 125, 150 and
                                            // 175: below 125 is 0, 125 up to 150 is 1, 150 up to
                                            // 175 is 2, and 175 or more is 3. The example Fvco of
                                            // 100 selects 0, and values accepted with validation
                                            // off fall into the end buckets.
                                            if (Fvco3 < 125) fVCO3_1ComboBox.SelectedIndex = 0;
                                            else if (Fvco3 >= 125 && Fvco3 < 150) fVCO3_1ComboBox.SelectedIndex = 1;
                                            else if (Fvco3 >= 150 && Fvco3 < 175) fVCO3_1ComboBox.SelectedIndex = 2;
                                            else if (Fvco3 >= 175) fVCO3_1ComboBox.SelectedIndex = 3;

                                            // The main form is updated only when this group box's
                                            // ForeColor is RoyalBlue. The code uses that colour as
                                            // its test for mirroring this set.
                                            if (pLL3_1GroupBox.ForeColor == System.Drawing.Color.RoyalBlue)
                                            {
                                                Program.mainForm.n3TextBox.Text = pLL3N1TextBox.Text;
                                                // M for the main form is recomputed from the new set
                                                // as (N * 2^P - R) / Q without rounding. With the
                                                // example this is (200 - 0) / 20 = 10, which matches
                                                // m_Operation because R is the exact remainder.
                                                Program.mainForm.m3TextBox.Text = Convert.ToString((Convert.ToDouble(pLL3N1TextBox.Text) * Math.Pow(2, P3) - R3) / Q3);
                                                Program.mainForm.fVCO3TextBox.Text = Convert.ToString(Fvco3);
                                                if (Fvco3 < 125) Program.mainForm.fvco13ComboBox.SelectedIndex = 0;
                                                else if (Fvco3 >= 125 && Fvco3 < 150) Program.mainForm.fvco13ComboBox.SelectedIndex = 1;
                                                else if (Fvco3 >= 150 && Fvco3 < 175) Program.mainForm.fvco13ComboBox.SelectedIndex = 2;
                                                else if (Fvco3 >= 175) Program.mainForm.fvco13ComboBox.SelectedIndex = 3;
                                                // The main form's last* values are set to match its
                                                // boxes before RefreshOutputs runs.
                                                Program.mainForm.lastN3 = pLL3N1TextBox.Text;
                                                Program.mainForm.lastM3 = Program.mainForm.m3TextBox.Text;
                                                Program.mainForm.lastFVCO3 = Convert.ToString(Fvco3);
                                                Program.mainForm.RefreshOutputs();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Each failing quantity gets its own message box, so one
                                        // entry can raise several. The Fvco message appears
                                        // whenever Fvco is outside 80..230, even with validation
                                        // unchecked, if another limit caused the rejection.
                                        if (Fvco3 < 80 || Fvco3 > 230)
                                            MessageBox.Show("FVCO3 = " + Fvco3 + ", value is out of range (80MHz - 230 MHz)");
                                        if (P3 < 1 || P3 > 7)
                                            MessageBox.Show("P = " + P3 + ", value is out of range (1 - 7)");
                                        if (Q3 < 16 || Q3 > 63)
                                            MessageBox.Show("Q = " + Q3 + ", value is out of range (16 - 63)");
                                        if (R3 < 0 || R3 > 511 )
                                            MessageBox.Show("R = " + R3 + ", value is out of range (0 - 511)");
                                        // Only N is restored. The P, Q and R boxes and the
                                        // registers were not changed on this path.
                                        pLL3N1TextBox.Text = lastN3_1;
                                    }
                            }
                            else
                            {
                                // An N outside 1..4095 is reported and replaced by the last
                                // accepted N before any division is attempted.
                                MessageBox.Show("N3 = " + pLL3N1TextBox.Text + ", value is out of range (1 - 4095).");
                                pLL3N1TextBox.Text = lastN3_1;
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
        /// Runs the same N commit as the Leave handler, but only when Enter is pressed and only
        /// while the form is visible; the ActiveFvcoListeners flag does not apply here. Other keys
        /// are ignored by this handler.
        /// </summary>
        private void pLL3N1TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            double Fvco3 = 0;
            UInt32 P3, Q3, R3;

            try
            {
                if (Visible)
                {
                    // '\r' is the carriage return that the Enter key produces.
                    if (e.KeyChar == '\r')
                    {
                        if (pLL3N1TextBox.Text == "" || pLL3N1TextBox.Text == "NaN") 
                            pLL3N1TextBox.Text = lastN3_1;
                        else
                        {
                            if (pLL3N1TextBox.Text != lastN3_1)
                            {
                                if (Convert.ToDouble(pLL3N1TextBox.Text) >= 1 && Convert.ToDouble(pLL3N1TextBox.Text) <= 4095)
                                {
                                    // As on leave, M comes from lastN3_1 with the current P, Q and
                                    // R, so after an accepted N a second Enter starts from that N.
                                    m_Operation = Math.Round((Convert.ToDouble(lastN3_1) * Math.Pow(2, Convert.ToDouble(pLL3P1TextBox.Text)) - Convert.ToDouble(pLL3R1TextBox.Text)) / Convert.ToDouble(pLL3Q1TextBox.Text));

                                    // P, Q and R are solved as on leave. Example: lastN = 100 with
                                    // P = 1, R = 0, Q = 20 gives M = 10. Typing 150 gives log2(15)
                                    // = 3.9, truncated to 3, so P = 1, Q = 300 / 10 = 30 and R =
                                    // 0.
                                    P3 = 4 - (uint)(Math.Log((Convert.ToDouble(pLL3N1TextBox.Text) / m_Operation), 2));
                                    Q3 = (uint)(Convert.ToDouble(pLL3N1TextBox.Text) * Math.Pow(2, P3) / m_Operation);
                                    R3 = (uint)(Convert.ToDouble(pLL3N1TextBox.Text) * Math.Pow(2, P3) - m_Operation * Q3);
                                    Fvco3 = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL3N1TextBox.Text) / Convert.ToDouble(m_Operation));

                                    // The acceptance rule is the same as on leave: the validation
                                    // box can switch off the 80..230 window, but not the P, Q and
                                    // R ranges.
                                    if (((Fvco3 >= 80 && Fvco3 <= 230) || !Program.mainForm.validationCheckBox.Checked) &&
                                        P3 >= 1 && P3 <= 7 && Q3 >= 16 && Q3 <= 63 && !(R3 < 0 || R3 > 511))
                                        {
                                            pLL3R1TextBox.Text = Convert.ToString(R3);
                                            pLL3Q1TextBox.Text = Convert.ToString(Q3);
                                            pLL3P1TextBox.Text = Convert.ToString(P3);

                                            lastN3_1 = pLL3N1TextBox.Text;
                                            lastR3_1 = pLL3R1TextBox.Text;
                                            lastQ3_1 = pLL3Q1TextBox.Text;
                                            lastP3_1 = pLL3P1TextBox.Text;

                                            // Without a wizard form nothing below runs: no
                                            // registers, no combo box and no main-form mirror.
                                            if (Program.wizardForm != null)
                                            {

                                                // Registers 60 to 63 are filled in the same order
                                                // and bit layout as on leave. Each step re-reads the
                                                // byte from memory, so fields that the previous step
                                                // wrote into the shared registers 61, 62 and 63 are
                                                // kept.
                                                DevSelectForm.memory.ReadRegisterFromMemory(60, ref directRegisterValue0);
                                                directRegisterValue0 = (Convert.ToUInt32(pLL3N1TextBox.Text) & 0xFF0) >> 4;
                                                DevSelectForm.memory.WriteRegisterToMemory(60, directRegisterValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if (liveUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(60, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                DevSelectForm.memory.ReadRegisterFromMemory(61, ref directRegisterValue0);
                                                directRegisterValue0 = (directRegisterValue0 & 0xF) | ((Convert.ToUInt32(pLL3N1TextBox.Text) & 0xF) << 4);
                                                DevSelectForm.memory.WriteRegisterToMemory(61, directRegisterValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if (liveUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(61, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                DevSelectForm.memory.ReadRegisterFromMemory(61, ref directRegisterValue0);
                                                directRegisterValue0 = (directRegisterValue0 & 0xF0) | ((Convert.ToUInt32(pLL3R1TextBox.Text) & 0x1E0) >> 5);
                                                DevSelectForm.memory.WriteRegisterToMemory(61, directRegisterValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if (liveUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(61, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                DevSelectForm.memory.ReadRegisterFromMemory(62, ref directRegisterValue0);
                                                directRegisterValue0 = (directRegisterValue0 & 0x7) | ((Convert.ToUInt32(pLL3R1TextBox.Text) & 0x1F) << 3);
                                                DevSelectForm.memory.WriteRegisterToMemory(62, directRegisterValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if (liveUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(62, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                DevSelectForm.memory.ReadRegisterFromMemory(62, ref directRegisterValue0);
                                                directRegisterValue0 = (directRegisterValue0 & 0xF8) | ((Convert.ToUInt32(pLL3Q1TextBox.Text) & 0x38) >> 3);
                                                DevSelectForm.memory.WriteRegisterToMemory(62, directRegisterValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if (liveUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(62, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                DevSelectForm.memory.ReadRegisterFromMemory(63, ref directRegisterValue0);
                                                directRegisterValue0 = (directRegisterValue0 & 0x1F) | ((Convert.ToUInt32(pLL3Q1TextBox.Text) & 0x7) << 5);
                                                DevSelectForm.memory.WriteRegisterToMemory(63, directRegisterValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if (liveUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(63, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                DevSelectForm.memory.ReadRegisterFromMemory(63, ref directRegisterValue0);
                                                // P bits 2..0 go into register 63 bits 4..2, which
                                                // are cleared first by the 0xE3 mask.
                                                directRegisterValue0 = (directRegisterValue0 & 0xE3) | ((Convert.ToUInt32(pLL3P1TextBox.Text) & 0x7) << 2);
                                                DevSelectForm.memory.WriteRegisterToMemory(63, directRegisterValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if (liveUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(63, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                // The Fvco buckets are the same as on leave:
                                                // thresholds 125, 150 and 175 map to indexes 0 to 3.
                                                if (Fvco3 < 125) fVCO3_1ComboBox.SelectedIndex = 0;
                                                else if (Fvco3 >= 125 && Fvco3 < 150) fVCO3_1ComboBox.SelectedIndex = 1;
                                                else if (Fvco3 >= 150 && Fvco3 < 175) fVCO3_1ComboBox.SelectedIndex = 2;
                                                else if (Fvco3 >= 175) fVCO3_1ComboBox.SelectedIndex = 3;

                                                // Mirroring to the main form again depends on the
                                                // RoyalBlue ForeColor test.
                                                if (pLL3_1GroupBox.ForeColor == System.Drawing.Color.RoyalBlue)
                                                {
                                                    Program.mainForm.n3TextBox.Text = pLL3N1TextBox.Text;
                                                    Program.mainForm.m3TextBox.Text = Convert.ToString((Convert.ToDouble(pLL3N1TextBox.Text) * Math.Pow(2, P3) - R3) / Q3);
                                                    Program.mainForm.fVCO3TextBox.Text = Convert.ToString(Fvco3);
                                                    if (Fvco3 < 125) Program.mainForm.fvco13ComboBox.SelectedIndex = 0;
                                                    else if (Fvco3 >= 125 && Fvco3 < 150) Program.mainForm.fvco13ComboBox.SelectedIndex = 1;
                                                    else if (Fvco3 >= 150 && Fvco3 < 175) Program.mainForm.fvco13ComboBox.SelectedIndex = 2;
                                                    else if (Fvco3 >= 175) Program.mainForm.fvco13ComboBox.SelectedIndex = 3;
                                                    Program.mainForm.lastN3 = pLL3N1TextBox.Text;
                                                    Program.mainForm.lastM3 = Program.mainForm.m3TextBox.Text;
                                                    Program.mainForm.lastFVCO3 = Convert.ToString(Fvco3);
                                                    Program.mainForm.RefreshOutputs();
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // A rejection reports each out-of-range quantity
                                            // separately and restores only N.
                                            if (Fvco3 < 80 || Fvco3 > 230)
                                                MessageBox.Show("FVCO3 = " + Fvco3 + ", value is out of range (80MHz - 230 MHz)");
                                            if (P3 < 1 || P3 > 7)
                                                MessageBox.Show("P = " + P3 + ", value is out of range (1 - 7)");
                                            if (Q3 < 16 || Q3 > 63)
                                                MessageBox.Show("Q = " + Q3 + ", value is out of range (16 - 63)");
                                            if (R3 < 0 || R3 > 511)
                                                MessageBox.Show("R = " + R3 + ", value is out of range (0 - 511)");
                                            pLL3N1TextBox.Text = lastN3_1;
                                        }
                                }
                                else
                                {
                                    // An out-of-range N is reported and restored as on leave.
                                    MessageBox.Show("N3 = " + pLL3N1TextBox.Text + ", value is out of range (1 - 4095).");
                                    pLL3N1TextBox.Text = lastN3_1;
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
        /// Each text change in the R box is passed to the wizard form's integer check when a wizard
        /// form exists.
        /// </summary>
        private void pLL3R1TextBox_TextChanged(object sender, EventArgs e)
        {
            if (Program.wizardForm != null)
                Program.wizardForm.ValidateIntegerTextBox(pLL3R1TextBox);
        }

        /// <summary>
        /// Commits a new R while keeping N, P and Q: M is recomputed from them, and only the R
        /// fields in registers 61 and 62 are written. Being public it can be called from outside
        /// the form, and like the N handler it also runs hidden when ActiveFvcoListeners is set.
        /// Unlike the N handler it has no check for an unchanged value.
        /// </summary>
        public void pLL3R1TextBox_Leave(object sender, EventArgs e)
        {
            double Fvco3 = 0;
            try
            {
                if (Visible || Program.mainForm.ActiveFvcoListeners)
                {
                    // Empty text or NaN restores the last accepted R without a message.
                    if (pLL3R1TextBox.Text == "" || pLL3R1TextBox.Text == "NaN")
                        pLL3R1TextBox.Text = lastR3_1;
                    else
                    {
                        // R must be in 0..511, the 9 bits split across registers 61 and 62.
                        if (Convert.ToDouble(pLL3R1TextBox.Text) >= 0 && Convert.ToDouble(pLL3R1TextBox.Text) <= 511)
                        {
                            // M = round((N * 2^P - R) / Q) from the current boxes. Example: N =
                            // 100, P = 1, Q = 20, R = 20 gives 180 / 20 = 9.
                            m_Operation = Math.Round((Convert.ToDouble(pLL3N1TextBox.Text) * Math.Pow(2, Convert.ToDouble(pLL3P1TextBox.Text)) - Convert.ToDouble(pLL3R1TextBox.Text)) / Convert.ToDouble(pLL3Q1TextBox.Text));
                            // Fvco = Fin * N / M. With Fin = 10 and M = 9 this is about 111.1.
                            Fvco3 = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL3N1TextBox.Text) / m_Operation);
                            // Here an unchecked validation box lifts both the frequency window and
                            // the 1..511 range for M, so any R in 0..511 is then accepted.
                            if ((Fvco3 >= 80 && Fvco3 <= 230 && m_Operation >= 1 && m_Operation <= 511) || !Program.mainForm.validationCheckBox.Checked)
                            {
 

                                    // R bits 8..5 go into register 61's low nibble and bits 4..0
                                    // into register 62 bits 7..3. The steps use the same read,
                                    // merge, write, refresh and optional EVM write sequence as the
                                    // N handler, and the masks keep the N and Q bits in those
                                    // registers. This path does not check Program.wizardForm.
                                    DevSelectForm.memory.ReadRegisterFromMemory(61, ref directRegisterValue0);
                                    directRegisterValue0 = (directRegisterValue0 & 0xF0) | ((Convert.ToUInt32(pLL3R1TextBox.Text) & 0x1E0) >> 5);
                                    DevSelectForm.memory.WriteRegisterToMemory(61, directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(61, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    DevSelectForm.memory.ReadRegisterFromMemory(62, ref directRegisterValue0);
                                    directRegisterValue0 = (directRegisterValue0 & 0x7) | ((Convert.ToUInt32(pLL3R1TextBox.Text) & 0x1F) << 3);
                                    DevSelectForm.memory.WriteRegisterToMemory(62, directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(62, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    // An Fvco of 111.1, as in the example, falls below 125 and
                                    // selects index 0.
                                    if (Fvco3 < 125) fVCO3_1ComboBox.SelectedIndex = 0;
                                    else if (Fvco3 >= 125 && Fvco3 < 150) fVCO3_1ComboBox.SelectedIndex = 1;
                                    else if (Fvco3 >= 150 && Fvco3 < 175) fVCO3_1ComboBox.SelectedIndex = 2;
                                    else if (Fvco3 >= 175) fVCO3_1ComboBox.SelectedIndex = 3;
                                    // lastR3_1 is updated only after the registers are written, so
                                    // a throw before this point leaves the old R as the restore
                                    // value.
                                    lastR3_1 = pLL3R1TextBox.Text;

                                    // When this set is the mirrored one (RoyalBlue), the main form
                                    // gets the new Fvco, its bucket, and M as the rounded
                                    // m_Operation. Its N box is left as it is.
                                    if (pLL3_1GroupBox.ForeColor == System.Drawing.Color.RoyalBlue)
                                    {
                                        Program.mainForm.fVCO3TextBox.Text = Convert.ToString(Fvco3);
                                        if (Fvco3 < 125) Program.mainForm.fvco13ComboBox.SelectedIndex = 0;
                                        else if (Fvco3 >= 125 && Fvco3 < 150) Program.mainForm.fvco13ComboBox.SelectedIndex = 1;
                                        else if (Fvco3 >= 150 && Fvco3 < 175) Program.mainForm.fvco13ComboBox.SelectedIndex = 2;
                                        else if (Fvco3 >= 175) Program.mainForm.fvco13ComboBox.SelectedIndex = 3;
                                        Program.mainForm.m3TextBox.Text = Convert.ToString(m_Operation);
                                        Program.mainForm.lastM3 = Program.mainForm.m3TextBox.Text;
                                        Program.mainForm.lastFVCO3 = Convert.ToString(Fvco3);
                                        Program.mainForm.RefreshOutputs();
                                    }

                            }
                            else
                            {
                                // Messages name the failing quantity, with limits of 80..230 for
                                // Fvco and 1..511 for M. R is then put back from lastR3_1.
                                if (Fvco3 < 80 || Fvco3 > 230)
                                    MessageBox.Show("Fvco  = " + Fvco3 + ", value is out of range (80 - 230).");
                                if (m_Operation < 1 || m_Operation > 511)
                                    MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");
                                pLL3R1TextBox.Text = lastR3_1;
                            }

                        }
                        else
                        {
                            // An R outside 0..511 is reported and replaced before M is computed.
                            MessageBox.Show("R  = " + pLL3R1TextBox.Text + ", value is out of range (0 - 511).");
                            pLL3R1TextBox.Text = lastR3_1;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Enter-key version of the R commit, with the same checks and register writes. It is gated
        /// only on Visible, not on ActiveFvcoListeners.
        /// </summary>
        private void pLL3R1TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            double Fvco3 = 0;
            try
            {
                if (Visible)
                {
                    // Only the carriage return from Enter triggers the commit.
                    if (e.KeyChar == '\r')
                    {
                        if (pLL3R1TextBox.Text == "" || pLL3R1TextBox.Text == "NaN")
                            pLL3R1TextBox.Text = lastR3_1;
                        else
                        {
                            if (Convert.ToDouble(pLL3R1TextBox.Text) >= 0 && Convert.ToDouble(pLL3R1TextBox.Text) <= 511)
                            {
                                // M and Fvco are derived from the current N, P and Q and the new
                                // R, as on leave.
                                m_Operation = Math.Round((Convert.ToDouble(pLL3N1TextBox.Text) * Math.Pow(2, Convert.ToDouble(pLL3P1TextBox.Text)) - Convert.ToDouble(pLL3R1TextBox.Text)) / Convert.ToDouble(pLL3Q1TextBox.Text));
                                Fvco3 = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL3N1TextBox.Text) / m_Operation);
                                // The acceptance rule is the same as on leave: the validation box
                                // can lift both the Fvco and the M limits.
                                if ((Fvco3 >= 80 && Fvco3 <= 230 && m_Operation >= 1 && m_Operation <= 511) || !Program.mainForm.validationCheckBox.Checked)
                                {

                                    // R bits 8..5 go into register 61's low nibble and R bits 4..0
                                    // into register 62 bits 7..3. The 0xF0 and 0x7 masks keep the
                                    // other bits.
                                    DevSelectForm.memory.ReadRegisterFromMemory(61, ref directRegisterValue0);
                                    directRegisterValue0 = (directRegisterValue0 & 0xF0) | ((Convert.ToUInt32(pLL3R1TextBox.Text) & 0x1E0) >> 5);
                                    DevSelectForm.memory.WriteRegisterToMemory(61, directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(61, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    DevSelectForm.memory.ReadRegisterFromMemory(62, ref directRegisterValue0);
                                    directRegisterValue0 = (directRegisterValue0 & 0x7) | ((Convert.ToUInt32(pLL3R1TextBox.Text) & 0x1F) << 3);
                                    DevSelectForm.memory.WriteRegisterToMemory(62, directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(62, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    if (Fvco3 < 125) fVCO3_1ComboBox.SelectedIndex = 0;
                                    else if (Fvco3 >= 125 && Fvco3 < 150) fVCO3_1ComboBox.SelectedIndex = 1;
                                    else if (Fvco3 >= 150 && Fvco3 < 175) fVCO3_1ComboBox.SelectedIndex = 2;
                                    else if (Fvco3 >= 175) fVCO3_1ComboBox.SelectedIndex = 3;
                                    // The snapshot is taken after the register writes, as on
                                    // leave.
                                    lastR3_1 = pLL3R1TextBox.Text;

                                    // Main-form mirroring is again limited to the RoyalBlue group.
                                    if (pLL3_1GroupBox.ForeColor == System.Drawing.Color.RoyalBlue)
                                    {
                                        Program.mainForm.fVCO3TextBox.Text = Convert.ToString(Fvco3);
                                        if (Fvco3 < 125) Program.mainForm.fvco13ComboBox.SelectedIndex = 0;
                                        else if (Fvco3 >= 125 && Fvco3 < 150) Program.mainForm.fvco13ComboBox.SelectedIndex = 1;
                                        else if (Fvco3 >= 150 && Fvco3 < 175) Program.mainForm.fvco13ComboBox.SelectedIndex = 2;
                                        else if (Fvco3 >= 175) Program.mainForm.fvco13ComboBox.SelectedIndex = 3;
                                        Program.mainForm.m3TextBox.Text = Convert.ToString(m_Operation);
                                        Program.mainForm.lastM3 = Program.mainForm.m3TextBox.Text;
                                        Program.mainForm.lastFVCO3 = Convert.ToString(Fvco3);
                                        Program.mainForm.RefreshOutputs();
                                    }

                                }
                                else
                                {
                                    // A rejected value produces one message per failing limit, and
                                    // R reverts.
                                    if (Fvco3 < 80 || Fvco3 > 230)
                                        MessageBox.Show("Fvco  = " + Fvco3 + ", value is out of range (80 - 230).");
                                    if (m_Operation < 1 || m_Operation > 511)
                                        MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");
                                    pLL3R1TextBox.Text = lastR3_1;
                                }

                            }
                            else
                            {
                                // An out-of-range R is reported and restored.
                                MessageBox.Show("R  = " + pLL3R1TextBox.Text + ", value is out of range (0 - 511).");
                                pLL3R1TextBox.Text = lastR3_1;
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
        /// Text changes in the Q box go through the wizard form's integer check when a wizard form
        /// exists.
        /// </summary>
        private void pLL3Q1TextBox_TextChanged(object sender, EventArgs e)
        {
            if (Program.wizardForm != null)
                Program.wizardForm.ValidateIntegerTextBox(pLL3Q1TextBox);
        }
    }
}
