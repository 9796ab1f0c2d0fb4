/*
 * Commits edits to the first PLL's set-0 divider values N, R, Q and P into register images 24 to
 * 27. Enter in the N box, and Enter in or leaving the R or Q box, parses the text, range-checks
 * it, derives the divider M through N·2^P = Q·M + R and fVCO = Fin·N/M, then either accepts the
 * value or shows messages and restores the last accepted text. Accepted fields are packed by
 * read-modify-write so neighbouring fields survive, and each write refreshes the bit viewer and,
 * with live update checked, goes to the device. fVCO also selects a band in combo boxes here and
 * on the main form, and lastX1_0, m_Operation and directRegisterValue0 are state shared by these
 * handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CDCE949Project
{
    public partial class DirectRegistersForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Commits a new N on Enter, holding M fixed and re-splitting N·2^P = Q·M + R into new P, Q
        /// and R. The result goes into registers 24 to 27 and the text boxes, and is mirrored to
        /// the main form when this PLL drives its output.
        /// </summary>
        private void pLL1N0TextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            double fVCO1 = 0;
            // Unsigned results of the split. The code aims for N·2^p1 = q1·M + r1, with M taken
            // from the previously accepted settings.
            uint p1 = 0, q1 = 0, r1 = 0;

            try
            {
                // A hidden form ignores key presses, so nothing is recomputed or written while it
                // is not shown.
                if (this.Visible)
                {
                    // Only carriage return (char 13, the Enter key) commits; other keys fall
                    // through and are typed normally.
                    if (e.KeyChar == 13)
                    {
                        // Empty or "NaN" text falls back to the last accepted N. Text equal to
                        // lastN1_0 does nothing, so pressing Enter again causes no register
                        // traffic.
                        if (pLL1N0TextBox.Text == "" || pLL1N0TextBox.Text == "NaN")
                            pLL1N0TextBox.Text = lastN1_0;

                        else if (pLL1N0TextBox.Text != lastN1_0)
                        {
                            // N is a 12-bit field split over registers 24 and 25, hence 1 to 4095.
                            // Inside, M is rebuilt from the previous N (lastN1_0) and the current
                            // P, R, Q boxes as round((lastN·2^P − R)/Q), so the divider stays
                            // fixed while N changes. p1 is then 4 minus log2(N/M) truncated by the
                            // cast. Example: lastN 100, P 4, R 0, Q 16 give M 100; new N 130 gives
                            // log2(1.3) ≈ 0.38, truncated to 0, so p1 = 4.
                            if (Convert.ToDouble(pLL1N0TextBox.Text) >= 1 && Convert.ToDouble(pLL1N0TextBox.Text) <= 4095)
                            {
                                // Calculation of M1
                                m_Operation = Math.Round((Convert.ToDouble(lastN1_0) * Math.Pow(2, Convert.ToDouble(pLL1P0TextBox.Text)) - Convert.ToDouble(pLL1R0TextBox.Text)) / Convert.ToDouble(pLL1Q0TextBox.Text));

                                // Calculation of p, q and R
                                p1 = (uint)(4 - (uint)(Math.Log(Convert.ToDouble(pLL1N0TextBox.Text) / m_Operation, 2)));
                                // q1 is N·2^p1/M truncated. In the example, 130·16/100 = 20.8
                                // gives 20.
                                q1 = (uint)(Convert.ToDouble(pLL1N0TextBox.Text) * Math.Pow(2, p1) / m_Operation);
                                // r1 is the remainder that makes N·2^p1 = q1·M + r1 exact. In the
                                // example, 2080 − 100·20 = 80.
                                r1 = (uint)(Convert.ToDouble(pLL1N0TextBox.Text) * Math.Pow(2, p1) - (m_Operation * q1));

                                // Calculation of FVCO1
                                fVCO1 = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL1N0TextBox.Text) / Convert.ToDouble(m_Operation));

                                // Validation off bypasses only the fVCO window; the P 1–7, Q 16–63
                                // and R 0–511 limits always apply because they bound the register
                                // fields. The example (P 4, Q 20, R 80, and fVCO 130 with Fin 100)
                                // passes.
                                if (((fVCO1 >= 80 && fVCO1 <= 230) || !(Program.mainForm.validationCheckBox.Checked))
                                    && (p1 >= 1 && p1 <= 7) && (q1 >= 16 && q1 <= 63) && (r1 >= 0 && r1 <= 511))
                                {
                                    // The text boxes, last values and registers are updated only
                                    // when a wizard form exists. Otherwise an accepted N changes
                                    // nothing and lastN1_0 keeps its old value.
                                    if (Program.wizardForm != null)
                                    {
                                        // The new R, Q and P must be in the text boxes before the
                                        // packing below, because every register step reads its
                                        // field from the boxes rather than from p1, q1 and r1.
                                        pLL1R0TextBox.Text = Convert.ToString(r1);
                                        pLL1Q0TextBox.Text = Convert.ToString(q1);
                                        pLL1P0TextBox.Text = Convert.ToString(p1);

                                        // These become the restore targets for later rejected
                                        // edits of any of the four boxes.
                                        lastN1_0 = pLL1N0TextBox.Text;
                                        lastR1_0 = pLL1R0TextBox.Text;
                                        lastQ1_0 = pLL1Q0TextBox.Text;
                                        lastP1_0 = pLL1P0TextBox.Text;

                                        // N11[11:4] -> Bits 7 to 0 of register 24
                                        DevSelectForm.memory.ReadRegisterFromMemory(24, ref directRegisterValue0);
                                        // directRegisterValue0 is the form's scratch register
                                        // value. Register 24 receives all eight bits from N[11:4],
                                        // so nothing from the read is kept. Example: N 130 = 0x82
                                        // gives 0x08.
                                        directRegisterValue0 = ((Convert.ToUInt32(pLL1N0TextBox.Text) & 0x00000FF0) >> 4);
                                        // Only the in-memory image changes here; the device is
                                        // touched only by the live-update write below.
                                        DevSelectForm.memory.WriteRegisterToMemory(24, directRegisterValue0);
                                        // The bit viewer is refreshed after every memory write so
                                        // it never shows a stale byte between steps.
                                        Program.mainForm.bitViewerForm.RefreshAllBits();

                                        // With live update on, the same byte is sent to the device
                                        // through the handle of the currently selected device
                                        // index.
                                        if (liveUpdateCheckBox.Checked)
                                        {
                                            DevSelectForm.memory.WriteRegisterToEVM(24, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }

                                        // N11[3:0] -> Bits 7 to 4 of register 25
                                        DevSelectForm.memory.ReadRegisterFromMemory(25, ref directRegisterValue0);
                                        // Keeps bits 3..0, which belong to R, and puts N[3:0] in
                                        // bits 7..4. N 130 gives 0x2 in the high nibble, so 0x20
                                        // plus the old low nibble.
                                        directRegisterValue0 = (directRegisterValue0 & 0x0000000F) | ((Convert.ToUInt32(pLL1N0TextBox.Text) & 0x0000000F) << 4);
                                        DevSelectForm.memory.WriteRegisterToMemory(25, directRegisterValue0);
                                        Program.mainForm.bitViewerForm.RefreshAllBits();

                                        if (liveUpdateCheckBox.Checked)
                                        {
                                            DevSelectForm.memory.WriteRegisterToEVM(25, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }


                                        // R11[8:5] -> Bits 3 to 0 of register 25
                                        DevSelectForm.memory.ReadRegisterFromMemory(25, ref directRegisterValue0);
                                        // Register 25 is read again so the N nibble just written
                                        // survives. R[8:5] fills the low nibble: R 80 gives (80 &
                                        // 0x1E0) >> 5 = 2, so the register becomes 0x22.
                                        directRegisterValue0 = (directRegisterValue0 & 0x000000F0) | ((Convert.ToUInt32(pLL1R0TextBox.Text) & 0x000001E0) >> 5);
                                        DevSelectForm.memory.WriteRegisterToMemory(25, directRegisterValue0);
                                        Program.mainForm.bitViewerForm.RefreshAllBits();

                                        if (liveUpdateCheckBox.Checked)
                                        {
                                            DevSelectForm.memory.WriteRegisterToEVM(25, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }


                                        // R11[4:0] -> Bits 7 to 3 of register 26
                                        DevSelectForm.memory.ReadRegisterFromMemory(26, ref directRegisterValue0);
                                        // Keeps bits 2..0, which belong to Q, and puts R[4:0] in
                                        // bits 7..3: R 80 gives 16 << 3 = 0x80.
                                        directRegisterValue0 = (directRegisterValue0 & 0x00000007) | ((Convert.ToUInt32(pLL1R0TextBox.Text) & 0x0000001F) << 3);
                                        DevSelectForm.memory.WriteRegisterToMemory(26, directRegisterValue0);
                                        Program.mainForm.bitViewerForm.RefreshAllBits();

                                        if (liveUpdateCheckBox.Checked)
                                        {
                                            DevSelectForm.memory.WriteRegisterToEVM(26, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }


                                        // Q11[5:3] -> Bits 2 to 0 of register 26

                                        DevSelectForm.memory.ReadRegisterFromMemory(26, ref directRegisterValue0);
                                        // Re-read keeps the R bits just written; Q[5:3] fills bits
                                        // 2..0. Q 20 = 0b010100 gives 2, so register 26 becomes
                                        // 0x82.
                                        directRegisterValue0 = (directRegisterValue0 & 0x000000F8) | ((Convert.ToUInt32(pLL1Q0TextBox.Text) & 0x00000038) >> 3);
                                        DevSelectForm.memory.WriteRegisterToMemory(26, directRegisterValue0);
                                        Program.mainForm.bitViewerForm.RefreshAllBits();

                                        if (liveUpdateCheckBox.Checked)
                                        {
                                            DevSelectForm.memory.WriteRegisterToEVM(26, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }


                                        // Q11[2:0] -> Bits 7 to 5 of register 27
                                        DevSelectForm.memory.ReadRegisterFromMemory(27, ref directRegisterValue0);
                                        // Keeps bits 4..0, which include the P field, and puts
                                        // Q[2:0] in bits 7..5. Q 20 gives 4 << 5 = 0x80.
                                        directRegisterValue0 = (directRegisterValue0 & 0x0000001F) | ((Convert.ToUInt32(pLL1Q0TextBox.Text) & 0x00000007) << 5);
                                        DevSelectForm.memory.WriteRegisterToMemory(27, directRegisterValue0);
                                        Program.mainForm.bitViewerForm.RefreshAllBits();

                                        if (liveUpdateCheckBox.Checked)
                                        {
                                            DevSelectForm.memory.WriteRegisterToEVM(27, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }


                                        // P11[2:0] -> Bits 4 to 2 of register 27
                                        DevSelectForm.memory.ReadRegisterFromMemory(27, ref directRegisterValue0);
                                        // Mask 0xE3 keeps bits 7..5, just written with Q, and bits
                                        // 1..0, which this file never sets. P 4 lands in bits 4..2
                                        // as 0x10, giving 0x90 when bits 1..0 are clear.
                                        directRegisterValue0 = (directRegisterValue0 & 0x000000E3) | ((Convert.ToUInt32(pLL1P0TextBox.Text) & 0x00000007) << 2);
                                        DevSelectForm.memory.WriteRegisterToMemory(27, directRegisterValue0);
                                        Program.mainForm.bitViewerForm.RefreshAllBits();

                                        if (liveUpdateCheckBox.Checked)
                                        {
                                            DevSelectForm.memory.WriteRegisterToEVM(27, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }


                                        // Maps fVCO to one of four bands with edges at 125, 150
                                        // and 175. Example: fVCO 130 gives index 1, and 175 or
                                        // more gives index 3.
                                        if (fVCO1 < 125)
                                            fVCO1_0ComboBox.SelectedIndex = 0;
                                        else if (fVCO1 >= 125 && fVCO1 < 150)
                                            fVCO1_0ComboBox.SelectedIndex = 1;
                                        else if (fVCO1 >= 150 && fVCO1 < 175)
                                            fVCO1_0ComboBox.SelectedIndex = 2;
                                        else if (fVCO1 >= 175)
                                            fVCO1_0ComboBox.SelectedIndex = 3;

                                        // PLL is Generating Output Q1
                                        if (pLL1_0GroupBox.ForeColor == Color.RoyalBlue)
                                        {
                                            // The main form is updated only when the group box
                                            // colour marks this PLL as the active source.
                                            Program.mainForm.n1TextBox.Text = pLL1N0TextBox.Text;
                                            // M is recomputed from the new split rather than
                                            // copied: (130·16 − 80)/20 = 100, equal to the held M.
                                            Program.mainForm.m1TextBox.Text = Convert.ToString((Convert.ToDouble(pLL1N0TextBox.Text) * Math.Pow(2, p1) - r1) / q1);
                                            Program.mainForm.fVCO1TextBox.Text = Convert.ToString(fVCO1);

                                            // Same band mapping as this form's combo box, applied
                                            // to the main form's selector.
                                            if (fVCO1 < 125)
                                                Program.mainForm.fvco11ComboBox.SelectedIndex = 0;
                                            else if (fVCO1 >= 125 && fVCO1 < 150)
                                                Program.mainForm.fvco11ComboBox.SelectedIndex = 1;
                                            else if (fVCO1 >= 150 && fVCO1 < 175)
                                                Program.mainForm.fvco11ComboBox.SelectedIndex = 2;
                                            else if (fVCO1 >= 175)
                                                Program.mainForm.fvco11ComboBox.SelectedIndex = 3;

                                            // All main-form fields and last values are set before
                                            // RefreshOutputs, so it works from the new N, M and
                                            // fVCO.
                                            Program.mainForm.lastN1 = pLL1N0TextBox.Text;
                                            Program.mainForm.lastM1 = Program.mainForm.m1TextBox.Text;
                                            Program.mainForm.lastFVCO1 = Convert.ToString(fVCO1);
                                            Program.mainForm.RefreshOutputs();
                                        }
                                    }
                                }

                                else
                                {
                                    // Fvco1 -> 80 to 230 MHz
                                    if (fVCO1 < 80 || fVCO1 > 230)
                                        MessageBox.Show("FVCO1 = " + fVCO1 + ", value is out of range (80MHz - 230 MHz)");

                                    // P1 -> 1 to 7
                                    if (p1 < 1 || p1 > 7)
                                        MessageBox.Show("P = " + p1 + ", value is out of range (1 - 7)");

                                    // Q1 -> 16 to 63
                                    if (q1 < 16 || q1 > 63)
                                        MessageBox.Show("Q = " + q1 + ", value is out of range (16 - 63)");

                                    // R1 -> 0 to 511
                                    if (r1 < 0 || r1 > 511)
                                        MessageBox.Show("R = " + r1 + ", value is out of range (0 - 511)");

                                    // Reached when a P, Q or R limit fails, or when fVCO is
                                    // outside 80–230 with validation on. Each failing check above
                                    // shows its own message; the fVCO one appears even with
                                    // validation off if another limit failed. N is then restored,
                                    // while registers and the R, Q and P boxes stay untouched.
                                    pLL1N0TextBox.Text = lastN1_0;
                                }
                            }

                            else
                            {
                                // Out-of-range N is rejected before any M or fVCO calculation, so
                                // the shared m_Operation is left as it was.
                                MessageBox.Show("N1 = " + pLL1N0TextBox.Text + ", value is out of range (1 - 4095).");
                                pLL1N0TextBox.Text = lastN1_0;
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
        /// Runs on every text change, including the ones this file makes, and only passes the box
        /// to the wizard form when one exists.
        /// </summary>
        private void pLL1R0TextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (Program.wizardForm != null)
                Program.wizardForm.ValidateIntegerTextBox(pLL1R0TextBox);
        }

        /// <summary>
        /// Commits a new R when focus leaves the box, keeping N, P and Q and recomputing M from
        /// them. Unlike the key handlers, it also runs while the form is hidden if the main form's
        /// ActiveFvcoListeners flag is set.
        /// </summary>
        public void pLL1R0TextBox_Leave(object sender, System.EventArgs e)
        {
            double fVCO1 = 0;
            try
            {
                // Both conditions are read on every call; mainForm must exist for the second
                // operand to be evaluated when the form is not visible.
                if (this.Visible || Program.mainForm.ActiveFvcoListeners)
                {
                    // R is a 9-bit field split over registers 25 and 26, hence 0 to 511. Empty or
                    // "NaN" restores the last accepted R.
                    if (pLL1R0TextBox.Text == "" || pLL1R0TextBox.Text == "NaN")
                        pLL1R0TextBox.Text = lastR1_0;

                    else if (Convert.ToDouble(pLL1R0TextBox.Text) >= 0 && Convert.ToDouble(pLL1R0TextBox.Text) <= 511)
                    {
                        // M1 -> 1 to 511
                        m_Operation = Math.Round((Convert.ToDouble(pLL1N0TextBox.Text) * Math.Pow(2, Convert.ToDouble(pLL1P0TextBox.Text)) - Convert.ToDouble(pLL1R0TextBox.Text)) / Convert.ToDouble(pLL1Q0TextBox.Text));

                        // Fvco1 -> 80 to 230 MHz
                        fVCO1 = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL1N0TextBox.Text) / m_Operation);

                        // M = round((N·2^P − R)/Q) uses Math.Round's default round-half-to-even.
                        // Example: N 200, P 3, Q 16, R 8 gives 99.5, rounded to 100; R 24 gives
                        // 98.5, rounded to 98. This handler checks M against 1–511, and an M of 0
                        // makes fVCO infinite for positive N and Fin (double division does not
                        // throw), which fails the window.
                        if ((fVCO1 >= 80 && fVCO1 <= 230 && m_Operation >= 1 && m_Operation <= 511) || !(Program.mainForm.validationCheckBox.Checked))
                        {
                            // Recorded before the register writes, so an exception during them
                            // still leaves the new R as the restore target.
                            lastR1_0 = pLL1R0TextBox.Text;


                            // R11[8:5] -> Bits 3 to 0 of register 25
                            DevSelectForm.memory.ReadRegisterFromMemory(25, ref directRegisterValue0);
                            // Same R[8:5] packing as the N handler. Bits 7..4 of register 25,
                            // holding N[3:0], are preserved by the mask.
                            directRegisterValue0 = (directRegisterValue0 & 0x000000F0) | ((Convert.ToUInt32(pLL1R0TextBox.Text) & 0x000001E0) >> 5);
                            DevSelectForm.memory.WriteRegisterToMemory(25, directRegisterValue0);
                            Program.mainForm.bitViewerForm.RefreshAllBits();

                            if (liveUpdateCheckBox.Checked)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(25, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }


                            // R11[4:0] -> Bits 7 to 3 of register 26
                            DevSelectForm.memory.ReadRegisterFromMemory(26, ref directRegisterValue0);
                            // R[4:0] into bits 7..3 of register 26, keeping Q[5:3] in bits 2..0. R
                            // 24 gives 24 << 3 = 0xC0.
                            directRegisterValue0 = (directRegisterValue0 & 0x00000007) | ((Convert.ToUInt32(pLL1R0TextBox.Text) & 0x0000001F) << 3);
                            DevSelectForm.memory.WriteRegisterToMemory(26, directRegisterValue0);
                            Program.mainForm.bitViewerForm.RefreshAllBits();

                            if (liveUpdateCheckBox.Checked)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(26, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }

                        
                            // Band selection uses the fVCO computed with the new R and the rounded
                            // M.
                            if (fVCO1 < 125)
                                fVCO1_0ComboBox.SelectedIndex = 0;
                            else if (fVCO1 >= 125 && fVCO1 < 150)
                                fVCO1_0ComboBox.SelectedIndex = 1;
                            else if (fVCO1 >= 150 && fVCO1 < 175)
                                fVCO1_0ComboBox.SelectedIndex = 2;
                            else if (fVCO1 >= 175)
                                fVCO1_0ComboBox.SelectedIndex = 3;

                            // PLL is Generating Output Q1
                            if (pLL1_0GroupBox.ForeColor == Color.RoyalBlue)
                            {
                                // Only fVCO and M are pushed to the main form, because N is
                                // unchanged by an R edit.
                                Program.mainForm.fVCO1TextBox.Text = Convert.ToString(fVCO1);

                                if (fVCO1 < 125)
                                    Program.mainForm.fvco11ComboBox.SelectedIndex = 0;
                                else if (fVCO1 >= 125 && fVCO1 < 150)
                                    Program.mainForm.fvco11ComboBox.SelectedIndex = 1;
                                else if (fVCO1 >= 150 && fVCO1 < 175)
                                    Program.mainForm.fvco11ComboBox.SelectedIndex = 2;
                                else if (fVCO1 >= 175)
                                    Program.mainForm.fvco11ComboBox.SelectedIndex = 3;

                                // Shows the rounded M, so the main form sees 98 for the R 24
                                // example rather than 98.5.
                                Program.mainForm.m1TextBox.Text = Convert.ToString(m_Operation);

                                // Stored before RefreshOutputs so it works from the new M and
                                // fVCO.
                                Program.mainForm.lastM1 = Program.mainForm.m1TextBox.Text;
                                Program.mainForm.lastFVCO1 = Convert.ToString(fVCO1);
                                Program.mainForm.RefreshOutputs();
                            }
                        }

                        else
                        {
                            // Reached only with validation on. A separate message is shown for
                            // fVCO and for M, depending on which failed.
                            if (fVCO1 < 80 || fVCO1 > 230)
                                MessageBox.Show("Fvco  = " + fVCO1 + ", value is out of range (80 - 230).");

                            // M1 -> 1 to 511
                            if (m_Operation < 1 || m_Operation > 511)
                                MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");

                            // Restoring the text leaves registers, lastR1_0 and the main form as
                            // they were, though m_Operation keeps the rejected M.
                            pLL1R0TextBox.Text = lastR1_0;
                        }
                    }

                    else
                    {
                        // Out-of-range R is rejected before M is computed, so m_Operation is not
                        // changed.
                        MessageBox.Show("R  = " + pLL1R0TextBox.Text + ", value is out of range (0 - 511).");
                        // Restores the last accepted R so the box and register contents agree
                        // again.
                        pLL1R0TextBox.Text = lastR1_0;
                    }
                }
            }

            catch
            {
            }
        }

        /// <summary>
        /// Enter-key twin of the R leave handler, with the same M and fVCO checks and the same
        /// register writes. It runs only while the form is visible, with no ActiveFvcoListeners
        /// path.
        /// </summary>
        private void pLL1R0TextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            double fVCO1 = 0;
            // As in the other handlers, parse failures and any other exceptions are swallowed
            // silently.
            try
            {
                if (this.Visible)
                {
                    // Only Enter commits. Unlike the N handler, there is no early exit when the
                    // text equals lastR1_0, so pressing Enter again repeats the writes.
                    if (e.KeyChar == 13)
                    {
                        if (pLL1R0TextBox.Text == "" || pLL1R0TextBox.Text == "NaN")
                            pLL1R0TextBox.Text = lastR1_0;

                        else if (Convert.ToDouble(pLL1R0TextBox.Text) >= 0 && Convert.ToDouble(pLL1R0TextBox.Text) <= 511)
                        {
                            // M1 -> 1 to 511
                            m_Operation = Math.Round((Convert.ToDouble(pLL1N0TextBox.Text) * Math.Pow(2, Convert.ToDouble(pLL1P0TextBox.Text)) - Convert.ToDouble(pLL1R0TextBox.Text)) / Convert.ToDouble(pLL1Q0TextBox.Text));

                            // Fvco1 -> 80 to 230 MHz
                            fVCO1 = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL1N0TextBox.Text) / m_Operation);

                            // Same acceptance rule as the leave handler: fVCO 80–230 and M 1–511,
                            // or validation off.
                            if ((fVCO1 >= 80 && fVCO1 <= 230 && m_Operation >= 1 && m_Operation <= 511) || !(Program.mainForm.validationCheckBox.Checked))
                            {
                                lastR1_0 = pLL1R0TextBox.Text;


                                // R11[8:5] -> Bits 3 to 0 of register 25
                                DevSelectForm.memory.ReadRegisterFromMemory(25, ref directRegisterValue0);
                                // Register 25 is rewritten with R[8:5] while N[3:0] in the high
                                // nibble is kept.
                                directRegisterValue0 = (directRegisterValue0 & 0x000000F0) | ((Convert.ToUInt32(pLL1R0TextBox.Text) & 0x000001E0) >> 5);
                                DevSelectForm.memory.WriteRegisterToMemory(25, directRegisterValue0);
                                Program.mainForm.bitViewerForm.RefreshAllBits();

                                if (liveUpdateCheckBox.Checked)
                                {
                                    DevSelectForm.memory.WriteRegisterToEVM(25, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                }


                                // R11[4:0] -> Bits 7 to 3 of register 26
                                DevSelectForm.memory.ReadRegisterFromMemory(26, ref directRegisterValue0);
                                // Register 26 gets R[4:0] in bits 7..3; Q's bits 2..0 survive
                                // through mask 0x07.
                                directRegisterValue0 = (directRegisterValue0 & 0x00000007) | ((Convert.ToUInt32(pLL1R0TextBox.Text) & 0x0000001F) << 3);
                                DevSelectForm.memory.WriteRegisterToMemory(26, directRegisterValue0);
                                Program.mainForm.bitViewerForm.RefreshAllBits();

                                if (liveUpdateCheckBox.Checked)
                                {
                                    DevSelectForm.memory.WriteRegisterToEVM(26, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                }

                            
                                // Four fVCO bands, the same thresholds used throughout this file.
                                if (fVCO1 < 125)
                                    fVCO1_0ComboBox.SelectedIndex = 0;
                                else if (fVCO1 >= 125 && fVCO1 < 150)
                                    fVCO1_0ComboBox.SelectedIndex = 1;
                                else if (fVCO1 >= 150 && fVCO1 < 175)
                                    fVCO1_0ComboBox.SelectedIndex = 2;
                                else if (fVCO1 >= 175)
                                    fVCO1_0ComboBox.SelectedIndex = 3;

                                // PLL is Generating Output Q1
                                if (pLL1_0GroupBox.ForeColor == Color.RoyalBlue)
                                {
                                    // Mirrored to the main form only when this PLL is its marked
                                    // source.
                                    Program.mainForm.fVCO1TextBox.Text = Convert.ToString(fVCO1);

                                    if (fVCO1 < 125)
                                        Program.mainForm.fvco11ComboBox.SelectedIndex = 0;
                                    else if (fVCO1 >= 125 && fVCO1 < 150)
                                        Program.mainForm.fvco11ComboBox.SelectedIndex = 1;
                                    else if (fVCO1 >= 150 && fVCO1 < 175)
                                        Program.mainForm.fvco11ComboBox.SelectedIndex = 2;
                                    else if (fVCO1 >= 175)
                                        Program.mainForm.fvco11ComboBox.SelectedIndex = 3;

                                    // M displayed is the rounded value used for fVCO.
                                    Program.mainForm.m1TextBox.Text = Convert.ToString(m_Operation);
                                
                                    Program.mainForm.lastM1 = Program.mainForm.m1TextBox.Text;
                                    Program.mainForm.lastFVCO1 = Convert.ToString(fVCO1);
                                    // Called last so every main-form field it may read is already
                                    // updated.
                                    Program.mainForm.RefreshOutputs();
                                }
                            }

                            else
                            {
                                // Only validation-on failures reach here; a message is shown for
                                // each bound broken.
                                if (fVCO1 < 80 || fVCO1 > 230)
                                    MessageBox.Show("Fvco  = " + fVCO1 + ", value is out of range (80 - 230).");

                                // M1 -> 1 to 511
                                if (m_Operation < 1 || m_Operation > 511)
                                    MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");

                                // Rolls the box back to the last accepted R; no register was
                                // written on this path.
                                pLL1R0TextBox.Text = lastR1_0;
                            }
                        }

                        else
                        {
                            // The R range is checked first, so the text is never turned into
                            // register bits.
                            MessageBox.Show("R  = " + pLL1R0TextBox.Text + ", value is out of range (0 - 511).");
                            pLL1R0TextBox.Text = lastR1_0;
                        }
                    }
                }
            }

            catch
            {
            }
        }

        /// <summary>
        /// Runs on each change of the Q box and hands it to the wizard form's integer validator
        /// when a wizard form exists.
        /// </summary>
        private void pLL1Q0TextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (Program.wizardForm != null)
                Program.wizardForm.ValidateIntegerTextBox(pLL1Q0TextBox);
        }

        /// <summary>
        /// Commits a new Q on leaving the box, keeping N, P and R and recomputing M. It runs only
        /// while the form is visible.
        /// </summary>
        private void pLL1Q0TextBox_Leave(object sender, System.EventArgs e)
        {
            double fVCO1 = 0;
            try
            {
                if (this.Visible)
                {
                    // Empty or "NaN" text goes back to the last accepted Q.
                    if (pLL1Q0TextBox.Text == "" || pLL1Q0TextBox.Text == "NaN")
                        pLL1Q0TextBox.Text = lastQ1_0;

                    else
                    {
                        // Q is a 6-bit field split over registers 26 and 27, and this path only
                        // accepts 16 to 63.
                        if (Convert.ToDouble(pLL1Q0TextBox.Text) >= 16 && Convert.ToDouble(pLL1Q0TextBox.Text) <= 63)
                        {
                            // M1 -> 1 to 511
                            m_Operation = Math.Round((Convert.ToDouble(pLL1N0TextBox.Text) * Math.Pow(2, Convert.ToDouble(pLL1P0TextBox.Text)) - Convert.ToDouble(pLL1R0TextBox.Text)) / Convert.ToDouble(pLL1Q0TextBox.Text));

                            // Fvco1 -> 80 to 230 MHz
                            fVCO1 = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL1N0TextBox.Text) / m_Operation);

                            // Example: N 130, P 4, R 80, Q 26 gives (2080 − 80)/26 ≈ 76.92,
                            // rounded to M 77; Fin 100 gives fVCO ≈ 168.8, band 2.
                            if ((fVCO1 >= 80 && fVCO1 <= 230 && m_Operation >= 1 && m_Operation <= 511) || !(Program.mainForm.validationCheckBox.Checked))
                            {
                                // Q11[5:3] -> Bits 2 to 0 of register 26

                                DevSelectForm.memory.ReadRegisterFromMemory(26, ref directRegisterValue0);
                                // Re-read keeps R[4:0] in bits 7..3; Q[5:3] fills bits 2..0. Q 26
                                // = 0b011010 gives 3.
                                directRegisterValue0 = (directRegisterValue0 & 0x000000F8) | ((Convert.ToUInt32(pLL1Q0TextBox.Text) & 0x00000038) >> 3);
                                DevSelectForm.memory.WriteRegisterToMemory(26, directRegisterValue0);
                                Program.mainForm.bitViewerForm.RefreshAllBits();

                                if (liveUpdateCheckBox.Checked)
                                {
                                    DevSelectForm.memory.WriteRegisterToEVM(26, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                }


                                // Q11[2:0] -> Bits 7 to 5 of register 27
                                DevSelectForm.memory.ReadRegisterFromMemory(27, ref directRegisterValue0);
                                // Keeps bits 4..0, which include P, and puts Q[2:0] in bits 7..5.
                                // Q 26 gives 2 << 5 = 0x40.
                                directRegisterValue0 = (directRegisterValue0 & 0x0000001F) | ((Convert.ToUInt32(pLL1Q0TextBox.Text) & 0x00000007) << 5);
                                DevSelectForm.memory.WriteRegisterToMemory(27, directRegisterValue0);
                                Program.mainForm.bitViewerForm.RefreshAllBits();

                                if (liveUpdateCheckBox.Checked)
                                {
                                    DevSelectForm.memory.WriteRegisterToEVM(27, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                }

                                // Band chosen from the fVCO recomputed with the new Q.
                                if (fVCO1 < 125)
                                    fVCO1_0ComboBox.SelectedIndex = 0;
                                else if (fVCO1 >= 125 && fVCO1 < 150)
                                    fVCO1_0ComboBox.SelectedIndex = 1;
                                else if (fVCO1 >= 150 && fVCO1 < 175)
                                    fVCO1_0ComboBox.SelectedIndex = 2;
                                else if (fVCO1 >= 175)
                                    fVCO1_0ComboBox.SelectedIndex = 3;

                                // Recorded only after the register writes and band selection. An
                                // exception earlier leaves the previous Q as the restore target,
                                // even if some registers were already written.
                                lastQ1_0 = pLL1Q0TextBox.Text;

                                // PLL is Generating Output Q1
                                if (pLL1_0GroupBox.ForeColor == Color.RoyalBlue)
                                {
                                    // Main form gets fVCO and M only when the group box colour
                                    // marks this PLL as its source.
                                    Program.mainForm.fVCO1TextBox.Text = Convert.ToString(fVCO1);

                                    if (fVCO1 < 125)
                                        Program.mainForm.fvco11ComboBox.SelectedIndex = 0;
                                    else if (fVCO1 >= 125 && fVCO1 < 150)
                                        Program.mainForm.fvco11ComboBox.SelectedIndex = 1;
                                    else if (fVCO1 >= 150 && fVCO1 < 175)
                                        Program.mainForm.fvco11ComboBox.SelectedIndex = 2;
                                    else if (fVCO1 >= 175)
                                        Program.mainForm.fvco11ComboBox.SelectedIndex = 3;

                                    // Shows the rounded M, for example 77 rather than 76.92.
                                    Program.mainForm.m1TextBox.Text = Convert.ToString(m_Operation);
                                
                                    Program.mainForm.lastM1 = Program.mainForm.m1TextBox.Text;
                                    Program.mainForm.lastFVCO1 = Convert.ToString(fVCO1);
                                    // Refresh runs after lastM1 and lastFVCO1 are stored.
                                    Program.mainForm.RefreshOutputs();
                                }
                            }

                            else
                            {
                                // The if above accepts everything when validation is off, so this
                                // branch is reached only with validation on.
                                if (Program.mainForm.validationCheckBox.Checked)
                                {
                                    if (fVCO1 < 80 || fVCO1 > 230)
                                        MessageBox.Show("Fvco  = " + fVCO1 + ", value is out of range (80 - 230).");

                                    // M1 -> 1 to 511
                                    if (m_Operation < 1 || m_Operation > 511)
                                        MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");

                                    // Restores the last accepted Q; registers were not touched on
                                    // this path.
                                    pLL1Q0TextBox.Text = lastQ1_0;
                                }
                            }
                        }

                        else
                        {
                            // Q outside 16–63 is refused before any M calculation.
                            MessageBox.Show("Q  = " + pLL1Q0TextBox.Text + ", value is out of range (16 - 63).");
                            // Box returns to the last accepted Q.
                            pLL1Q0TextBox.Text = lastQ1_0;
                        }
                    }
                }
            }

            catch
            {
            }
        }

        /// <summary>
        /// Enter-key twin of the Q leave handler with the same checks, packing into registers 26
        /// and 27, and main-form mirroring.
        /// </summary>
        private void pLL1Q0TextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            double fVCO1 = 0;
            try
            {
                if (this.Visible)
                {
                    // Only carriage return commits. There is no same-as-last shortcut, so pressing
                    // Enter again rewrites the registers.
                    if (e.KeyChar == 13)
                    {
                        if (pLL1Q0TextBox.Text == "" || pLL1Q0TextBox.Text == "NaN")
                            pLL1Q0TextBox.Text = lastQ1_0;

                        else
                        {
                            if (Convert.ToDouble(pLL1Q0TextBox.Text) >= 16 && Convert.ToDouble(pLL1Q0TextBox.Text) <= 63)
                            {
                                // M1 -> 1 to 511
                                m_Operation = Math.Round((Convert.ToDouble(pLL1N0TextBox.Text) * Math.Pow(2, Convert.ToDouble(pLL1P0TextBox.Text)) - Convert.ToDouble(pLL1R0TextBox.Text)) / Convert.ToDouble(pLL1Q0TextBox.Text));

                                // Fvco1 -> 80 to 230 MHz
                                fVCO1 = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL1N0TextBox.Text) / m_Operation);

                                // Accepts when fVCO is 80–230 and M is 1–511, or when validation
                                // is off.
                                if ((fVCO1 >= 80 && fVCO1 <= 230 && (m_Operation >= 1 && m_Operation <= 511)) || !(Program.mainForm.validationCheckBox.Checked))
                                {
                                    // Q11[5:3] -> Bits 2 to 0 of register 26

                                    DevSelectForm.memory.ReadRegisterFromMemory(26, ref directRegisterValue0);
                                    // Q[5:3] into bits 2..0 of register 26, preserving R[4:0]
                                    // above it.
                                    directRegisterValue0 = (directRegisterValue0 & 0x000000F8) | ((Convert.ToUInt32(pLL1Q0TextBox.Text) & 0x00000038) >> 3);
                                    DevSelectForm.memory.WriteRegisterToMemory(26, directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();

                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(26, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }


                                    // Q11[2:0] -> Bits 7 to 5 of register 27
                                    DevSelectForm.memory.ReadRegisterFromMemory(27, ref directRegisterValue0);
                                    // Q[2:0] into bits 7..5 of register 27, preserving P in bits
                                    // 4..2 and bits 1..0.
                                    directRegisterValue0 = (directRegisterValue0 & 0x0000001F) | ((Convert.ToUInt32(pLL1Q0TextBox.Text) & 0x00000007) << 5);
                                    DevSelectForm.memory.WriteRegisterToMemory(27, directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();

                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(27, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    // Same four-band fVCO mapping.
                                    if (fVCO1 < 125)
                                        fVCO1_0ComboBox.SelectedIndex = 0;
                                    else if (fVCO1 >= 125 && fVCO1 < 150)
                                        fVCO1_0ComboBox.SelectedIndex = 1;
                                    else if (fVCO1 >= 150 && fVCO1 < 175)
                                        fVCO1_0ComboBox.SelectedIndex = 2;
                                    else if (fVCO1 >= 175)
                                        fVCO1_0ComboBox.SelectedIndex = 3;

                                    // Updated only after the writes succeed, as in the leave
                                    // handler.
                                    lastQ1_0 = pLL1Q0TextBox.Text;

                                    // PLL is Generating Output Q1
                                    if (pLL1_0GroupBox.ForeColor == Color.RoyalBlue)
                                    {
                                        // Mirrors fVCO, band, and M to the main form when this PLL
                                        // is its source.
                                        Program.mainForm.fVCO1TextBox.Text = Convert.ToString(fVCO1);

                                        if (fVCO1 < 125)
                                            Program.mainForm.fvco11ComboBox.SelectedIndex = 0;
                                        else if (fVCO1 >= 125 && fVCO1 < 150)
                                            Program.mainForm.fvco11ComboBox.SelectedIndex = 1;
                                        else if (fVCO1 >= 150 && fVCO1 < 175)
                                            Program.mainForm.fvco11ComboBox.SelectedIndex = 2;
                                        else if (fVCO1 >= 175)
                                            Program.mainForm.fvco11ComboBox.SelectedIndex = 3;

                                        Program.mainForm.m1TextBox.Text = Convert.ToString(m_Operation);
                                
                                        Program.mainForm.lastM1 = Program.mainForm.m1TextBox.Text;
                                        Program.mainForm.lastFVCO1 = Convert.ToString(fVCO1);
                                        // Final refresh after all main-form values are set.
                                        Program.mainForm.RefreshOutputs();
                                    }
                                }

                                else
                                {
                                    // Entered only with validation on, since the accepting
                                    // condition covers the validation-off case.
                                    if (Program.mainForm.validationCheckBox.Checked)
                                    {
                                        if (fVCO1 < 80 || fVCO1 > 230)
                                            MessageBox.Show("Fvco  = " + fVCO1 + ", value is out of range (80 - 230).");

                                        // M1 -> 1 to 511
                                        if (m_Operation < 1 || m_Operation > 511)
                                            MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");

                                        // Restores the last accepted Q after the messages.
                                        pLL1Q0TextBox.Text = lastQ1_0;
                                    }
                                }
                            }

                            else
                            {
                                // Out-of-range Q: message, then the previous Q is restored.
                                MessageBox.Show("Q  = " + pLL1Q0TextBox.Text + ", value is out of range (16 - 63).");
                                pLL1Q0TextBox.Text = lastQ1_0;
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
        /// P has only this change hook here. Each change is passed to the wizard form's integer
        /// validator when one exists.
        /// </summary>
        private void pLL1P0TextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (Program.wizardForm != null)
                Program.wizardForm.ValidateIntegerTextBox(pLL1P0TextBox);
        }
	}
}
