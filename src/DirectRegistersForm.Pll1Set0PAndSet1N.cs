/*
 * Handles edits to the PLL1 divider fields of the direct-register form: the P value and VCO range
 * of set 0, the N value of set 1, and the integer checks on the N1 and R1 text. Each edit handler
 * runs when Enter is pressed or focus leaves the box. It derives M and the VCO frequency from N,
 * P, Q, R and the Fin text, checks ranges unless the main form's validation box is cleared, and on
 * success packs bit fields into registers 27 to 31 through DevSelectForm.memory. Each register
 * write updates the in-memory copy, then the bit viewer, and reaches the board only when live
 * update is checked. Accepted text is kept in last* fields so a rejected entry can be put back.
 * When a set's group box is RoyalBlue, the results are also copied into the main form's PLL1
 * fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CDCE949Project
{
    public partial class DirectRegistersForm : Form
    {
        /// <summary>
        /// Commits a new P for PLL1 set 0 when focus leaves the box. N, Q and R stay fixed. M is
        /// recomputed from them, and the VCO frequency follows as Fin * N / M. The edit is accepted
        /// only if the frequency and M are in range, or validation is off. On acceptance P is
        /// written into register 27 and the VCO range selector is updated. On rejection the
        /// previous text is restored.
        /// </summary>
        private void pLL1P0TextBox_Leave(object sender, EventArgs e)  // PLL1 N0 Enter
        {
            // Stays 0 if the handler leaves early, so the range messages can only show a computed
            // value.
            double fvco = 0;

            try
            {
                // Edits made while the form is hidden are ignored, so programmatic text changes on
                // a hidden form neither write registers nor show messages.
                if (Visible)
                {                    
                    // An empty box or "NaN" is not an error. The last accepted P is put back
                    // silently, with no register write.
                    if ((pLL1P0TextBox.Text == "") || (pLL1P0TextBox.Text == "NaN"))
                        pLL1P0TextBox.Text = lastP1_0;
                    else
                    {   if ((Convert.ToDouble(pLL1P0TextBox.Text) >= 1 ) && (Convert.ToDouble(pLL1P0TextBox.Text) <= 7))
                        {
                            // M = round((N * 2^P - R) / Q) for the set 0 divider. Example: N=100,
                            // P=4, R=0, Q=32 gives round(1600/32) = 50. The result is kept in the
                            // shared m_Operation field, which the wizard copy below reads.
                            m_Operation = Math.Round((Convert.ToDouble(pLL1N0TextBox.Text) * Math.Pow(2, Convert.ToDouble(pLL1P0TextBox.Text)) - Convert.ToDouble(pLL1R0TextBox.Text)) / Convert.ToDouble(pLL1Q0TextBox.Text));
                            // The VCO frequency is Fin scaled by N / M. With Fin=80, N=100 and
                            // M=50, fvco = 160.
                            fvco = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL1N0TextBox.Text) / m_Operation);
                            // The 80–230 frequency window and the 1–511 M window are both
                            // required, unless the main form's validation box is cleared. In that
                            // case any P in 1–7 is accepted, whatever the frequency or M.
                            if (((fvco >= 80) && (fvco <= 230) && (m_Operation >= 1) && (m_Operation <= 511)) || (Program.mainForm.validationCheckBox.Checked == false)) 
                            {
                                // Device select register access
                                DevSelectForm.memory.ReadRegisterFromMemory(27, ref directRegisterValue0);
                                // Mask 227 (binary 11100011) clears bits 2–4 of register 27, and P
                                // is placed there. The VCO range bits 0–1 and bits 5–7 are kept.
                                // P=4 sets bits 2–4 to 100.
                                directRegisterValue0 = (directRegisterValue0 & 227) | ((Convert.ToUInt32(pLL1P0TextBox.Text) & 7) << 2);
                                // The memory copy is updated first, so the bit viewer refresh that
                                // follows shows the new value even when nothing is sent to the
                                // board.
                                DevSelectForm.memory.WriteRegisterToMemory(27, directRegisterValue0);
                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                if (liveUpdateCheckBox.Checked)
                                {
                                    // The same value goes to the board through the current device
                                    // handle only when live update is on. Otherwise the board
                                    // keeps its old setting until written some other way.
                                    DevSelectForm.memory.WriteRegisterToEVM(27, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                }
                                // The frequency is bucketed into four ranges: below 125 is 0, 125
                                // up to 150 is 1, 150 up to 175 is 2, and 175 or more is 3. With
                                // fvco = 160 the index is 2. Changing the selection runs
                                // fVCO1_0ComboBox_SelectedIndexChanged, which writes those bits
                                // into register 27.
                                if (fvco < 125)
                                    fVCO1_0ComboBox.SelectedIndex = 0;
                                else if ((fvco >= 125) && (fvco < 150))
                                    fVCO1_0ComboBox.SelectedIndex = 1;
                                else if ((fvco >= 150) && (fvco < 175))
                                    fVCO1_0ComboBox.SelectedIndex = 2;
                                else if (fvco >= 175)
                                    fVCO1_0ComboBox.SelectedIndex = 3;
                                
                                // Recorded only after the register write, so a later rejected edit
                                // reverts to the P that is actually in memory.
                                lastP1_0 = pLL1P0TextBox.Text;

                                // Refresh Registers Wizard Form
                                if (pLL1_0GroupBox.ForeColor == Color.RoyalBlue)
                                {
                                    // The main form is updated only when this set's group box is
                                    // RoyalBlue; that colour is the test for whether set 0 feeds
                                    // the main form's PLL1 fields.
                                    Program.mainForm.fVCO1TextBox.Text = Convert.ToString(fvco);
                                    if (fvco < 125)
                                        Program.mainForm.fvco11ComboBox.SelectedIndex = 0;
                                    else if ((fvco >= 125) && (fvco < 150))
                                        Program.mainForm.fvco11ComboBox.SelectedIndex = 1;
                                    else if ((fvco >= 150) && (fvco < 175))
                                        Program.mainForm.fvco11ComboBox.SelectedIndex = 2;
                                    else if (fvco >= 175)
                                        Program.mainForm.fvco11ComboBox.SelectedIndex = 3;
                                    // The main form's M field and its lastM1 copy take the M found
                                    // here, and lastFVCO1 takes the new frequency, so that form
                                    // can revert to them.
                                    Program.mainForm.m1TextBox.Text = Convert.ToString(m_Operation);
                                    Program.mainForm.lastM1 = Program.mainForm.m1TextBox.Text;
                                    Program.mainForm.lastFVCO1 = Convert.ToString(fvco);
                                    // The main form recomputes its output values from the PLL1
                                    // fields just set.
                                    Program.mainForm.RefreshOutputs();
                                }
                            }
                            else
                            {
                                // Each failing condition gets its own message, so a frequency and
                                // an M that are both out of range produce two boxes.
                                if ((fvco < 80) || (fvco > 230))
                                    MessageBox.Show("Fvco  = " + fvco + ", value is out of range (80 - 230).");
                                // The M check applies only to the computed M. P itself was already
                                // confirmed to be 1–7.
                                if ((m_Operation < 1) || (m_Operation > 511))
                                    MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");
                                // On rejection the box returns to the last accepted P, and no
                                // register is touched. m_Operation, however, keeps the rejected M.
                                pLL1P0TextBox.Text = lastP1_0;
                            }
                        }
                        else
                        {
                            // A P outside 1–7 is rejected before anything is computed.
                            MessageBox.Show("P = " + pLL1P0TextBox.Text + ", value is out of range (1 - 7).");
                            pLL1P0TextBox.Text = lastP1_0;
                        }                      
                    }
                }
            }
            catch
            {
                // do nothing
            }
        }

        /// <summary>
        /// The same commit as pLL1P0TextBox_Leave, but triggered by Enter. Each path, register mask
        /// and main-form update matches the Leave handler, so a change to one normally needs the
        /// same change in the other.
        /// </summary>
        private void pLL1P0TextBox_KeyPress(object sender, KeyPressEventArgs e) // PPL1 N0 Enter
        {
            // Initial value used only if the handler exits before the frequency is computed.
            double fvco = 0;

            try
            {
                // As in the Leave handler, nothing happens while the form is hidden.
                if (Visible)
                {
                    // Character 13 is the carriage return from Enter. Every other key passes
                    // through unhandled and is typed into the box normally.
                    if (e.KeyChar == (char)13)
                    {
                        // An empty or "NaN" box restores the last accepted P without a message.
                        if ((pLL1P0TextBox.Text == "") || (pLL1P0TextBox.Text == "NaN"))
                            pLL1P0TextBox.Text = lastP1_0;
                        else
                        {   if ((Convert.ToDouble(pLL1P0TextBox.Text) >= 1 ) && (Convert.ToDouble(pLL1P0TextBox.Text) <= 7))
                            {
                                // Same M formula as on leave: round((N * 2^P - R) / Q), stored in
                                // m_Operation.
                                m_Operation = Math.Round((Convert.ToDouble(pLL1N0TextBox.Text) * Math.Pow(2, Convert.ToDouble(pLL1P0TextBox.Text)) - Convert.ToDouble(pLL1R0TextBox.Text)) / Convert.ToDouble(pLL1Q0TextBox.Text));
                                // Fin * N / M, the set 0 VCO frequency for the proposed P.
                                fvco = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL1N0TextBox.Text) / m_Operation);
                                // Range checks on the frequency and M; clearing the main form's
                                // validation box bypasses both.
                                if (((fvco >= 80) && (fvco <= 230) && (m_Operation >= 1) && (m_Operation <= 511)) || (Program.mainForm.validationCheckBox.Checked == false))
                                {
                                    // Device select register access
                                    DevSelectForm.memory.ReadRegisterFromMemory(27, ref directRegisterValue0);
                                    // Mask 227 keeps register 27 bits 0–1 and 5–7, and P goes into
                                    // bits 2–4.
                                    directRegisterValue0 = (directRegisterValue0 & 227) | ((Convert.ToUInt32(pLL1P0TextBox.Text) & 7) << 2);
                                    // The memory copy is written before the bit viewer refresh so
                                    // the viewer shows the new bits.
                                    DevSelectForm.memory.WriteRegisterToMemory(27, directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        // Sent to the board only with live update on.
                                        DevSelectForm.memory.WriteRegisterToEVM(27, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }
                                    // Same four buckets as on leave. The index change writes
                                    // register 27 bits 0–1 through the combo box handler.
                                    if (fvco < 125)
                                        fVCO1_0ComboBox.SelectedIndex = 0;
                                    else if ((fvco >= 125) && (fvco < 150))
                                        fVCO1_0ComboBox.SelectedIndex = 1;
                                    else if ((fvco >= 150) && (fvco < 175))
                                        fVCO1_0ComboBox.SelectedIndex = 2;
                                    else if (fvco >= 175)
                                        fVCO1_0ComboBox.SelectedIndex = 3;
                                
                                    // Becomes the value restored on the next rejected entry.
                                    lastP1_0 = pLL1P0TextBox.Text;

                                    // Refresh Registers Wizard Form
                                    if (pLL1_0GroupBox.ForeColor == Color.RoyalBlue)
                                    {
                                        // Copied to the main form only when the set 0 group box is
                                        // RoyalBlue.
                                        Program.mainForm.fVCO1TextBox.Text = Convert.ToString(fvco);
                                        if (fvco < 125)
                                            Program.mainForm.fvco11ComboBox.SelectedIndex = 0;
                                        else if ((fvco >= 125) && (fvco < 150))
                                            Program.mainForm.fvco11ComboBox.SelectedIndex = 1;
                                        else if ((fvco >= 150) && (fvco < 175))
                                            Program.mainForm.fvco11ComboBox.SelectedIndex = 2;
                                        else if (fvco >= 175)
                                            Program.mainForm.fvco11ComboBox.SelectedIndex = 3;
                                        // The main form's M, lastM1 and lastFVCO1 follow the new
                                        // values.
                                        Program.mainForm.m1TextBox.Text = Convert.ToString(m_Operation);
                                        Program.mainForm.lastM1 = Program.mainForm.m1TextBox.Text;
                                        Program.mainForm.lastFVCO1 = Convert.ToString(fvco);
                                        // Lets the main form recompute its outputs from the
                                        // updated PLL1 values.
                                        Program.mainForm.RefreshOutputs();
                                    }
                                }
                                else 
                                {
                                    // Separate messages for the frequency and for M; either or
                                    // both may appear.
                                    if ((fvco < 80) || (fvco > 230))
                                        MessageBox.Show("Fvco  = " + fvco + ", value is out of range (80 - 230).");
                                    // M must be 1–511 unless validation is off.
                                    if ((m_Operation < 1) || (m_Operation > 511))
                                        MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");
                                    // The rejected text is replaced by the last accepted P.
                                    pLL1P0TextBox.Text = lastP1_0;                                    
                                }                                
                            }
                            else
                            {
                                // A P outside 1–7 is rejected before M is computed.
                                MessageBox.Show("P = " + pLL1P0TextBox.Text + ", value is out of range (1 - 7).");
                                // Restores the last accepted P.
                                pLL1P0TextBox.Text = lastP1_0;
                            }                          
                        }
                    }
                }
            }
            catch
            {
                // do nothing
            }
        }

        /// <summary>
        /// Writes the chosen VCO range index into bits 0–1 of register 27. Both the user and the P0
        /// handlers set this selection, so it runs after every accepted P as well as after a manual
        /// pick.
        /// </summary>
        private void fVCO1_0ComboBox_SelectedIndexChanged(object sender, EventArgs e) // PLL1 N0
        {
            // Mirrors the index to the main form's fvco11ComboBox only when the wizard exists and
            // set 0 is marked RoyalBlue. The register write below runs either way.
            if (Program.wizardForm != null)
                if (pLL1_0GroupBox.ForeColor == Color.RoyalBlue) 
                    Program.mainForm.fvco11ComboBox.SelectedIndex = fVCO1_0ComboBox.SelectedIndex;

            // Device select register access
            DevSelectForm.memory.ReadRegisterFromMemory(27, ref directRegisterValue0);
            // Mask 252 (binary 11111100) clears bits 0–1 and keeps P in bits 2–4. The index 0–3
            // fits the two bits exactly.
            directRegisterValue0 = (directRegisterValue0 & 252) | (uint)(fVCO1_0ComboBox.SelectedIndex);
            DevSelectForm.memory.WriteRegisterToMemory(27, directRegisterValue0);
            Program.mainForm.bitViewerForm.RefreshAllBits();
            if (liveUpdateCheckBox.Checked)
            {
                // The value reaches the board only when live update is on.
                DevSelectForm.memory.WriteRegisterToEVM(27, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            }
        }

        /// <summary>
        /// Integer checking of the N1 text is delegated to the wizard form's ValidateIntegerTextBox
        /// and is skipped when no wizard form exists.
        /// </summary>
        private void pLL1N1TextBox_TextChanged(object sender, EventArgs e) // PLL1 Nx
        {
            if (Program.wizardForm != null)
                Program.wizardForm.ValidateIntegerTextBox(pLL1N1TextBox);
        }

        /// <summary>
        /// Commits a new N for PLL1 set 1 while keeping M fixed. P, Q and R are re-derived so that
        /// (N * 2^P - R) / Q still equals the M of the old settings. It is public and also runs
        /// while the form is hidden if the main form's ActiveFvcoListeners is set. On success N, R,
        /// Q and P are spread over registers 28–31.
        /// </summary>
        public void pLL1N1TextBox_Leave(object sender, EventArgs e) // PLL1 Nx enter
        {
            // Initial value used only if the handler exits before the frequency is computed.
            double fvco = 0;
            // The new dividers derived for the entered N.
            UInt32 q, p, r;

            try
            {
                // The ActiveFvcoListeners flag lets this handler do its full work even while the
                // form is hidden.
                if ((Visible) || (Program.mainForm.ActiveFvcoListeners))
                {
                    // An empty or "NaN" box restores the last accepted N.
                    if ((pLL1N1TextBox.Text == "") || (pLL1N1TextBox.Text == "NaN"))
                        pLL1N1TextBox.Text = lastN1_1;
                    else
                    {
                        // Re-entering the same N does nothing, so leaving the box without a change
                        // writes no registers.
                        if (pLL1N1TextBox.Text != lastN1_1)
                        {
                            // N must be 1–4095, which is the 12-bit field spread over registers 28
                            // and 29.
                            if ((Convert.ToDouble(pLL1N1TextBox.Text) >= 1) && (Convert.ToDouble(pLL1N1TextBox.Text) <= 4095))
                            {
                                // M is taken from lastN1_1, the previous N, together with the
                                // current P, R and Q. The new N is then fitted to that unchanged
                                // M. Example: old N=100, P=4, R=0, Q=32 gives M = 1600/32 = 50.
                                m_Operation = Math.Round((Convert.ToDouble(lastN1_1) * Math.Pow(2, Convert.ToDouble(pLL1P1TextBox.Text)) - Convert.ToDouble(pLL1R1TextBox.Text)) / Convert.ToDouble(pLL1Q1TextBox.Text));

                                // P = 4 minus the whole part of log2(N / M). For new N=150 and
                                // M=50, log2(3) is about 1.58, which truncates to 1, giving p = 3.
                                p = 4 - (UInt32)Math.Log((Convert.ToDouble(pLL1N1TextBox.Text) / m_Operation), 2);
                                // Q is the whole part of N * 2^p / M. For the example, 150 * 8 /
                                // 50 = 24.
                                q = (UInt32)(Convert.ToDouble(pLL1N1TextBox.Text) * Math.Pow(2, p) / m_Operation);
                                // R is the remainder left after Q: 150 * 8 - 50 * 24 = 0. With
                                // integral N, (N * 2^p - R) / Q gives back M.
                                r = (UInt32)((Convert.ToDouble(pLL1N1TextBox.Text) * Math.Pow(2, p)) - (m_Operation * q));

                                // With Fin=27 the example gives 27 * 150 / 50 = 81, just inside
                                // the 80–230 window.
                                fvco = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL1N1TextBox.Text) / Convert.ToDouble(m_Operation));
                                // Clearing validation waives only the frequency window. P 1–7, Q
                                // 16–63 and R 0–511 are always required because they must fit
                                // their register fields.
                                if ((((fvco >= 80) && (fvco <= 230)) || (Program.mainForm.validationCheckBox.Checked == false))
                                    && (p >= 1) && (p <= 7) && (q >= 16) && (q <= 63) && (r >= 0) && (r <= 511))                                        
                                    {
                                        // The derived dividers are shown in the set 1 boxes. Their
                                        // TextChanged handlers may also run here.
                                        pLL1R1TextBox.Text = Convert.ToString(r);
                                        pLL1Q1TextBox.Text = Convert.ToString(q);
                                        pLL1P1TextBox.Text = Convert.ToString(p);

                                        // All four last* values are stored together so that later
                                        // reverts and this handler's own M computation use a
                                        // matching set.
                                        lastN1_1 = pLL1N1TextBox.Text;
                                        lastR1_1 = pLL1R1TextBox.Text;
                                        lastQ1_1 = pLL1Q1TextBox.Text;
                                        lastP1_1 = pLL1P1TextBox.Text;

                                        // Without a wizard form the boxes and last* values still
                                        // update, but no register is written.
                                        if (Program.wizardForm != null)
                                        {
                                            // Device select register access
                                            DevSelectForm.memory.ReadRegisterFromMemory(28, ref directRegisterValue0);
                                            // Register 28 holds all of N bits 4–11, so the value
                                            // just read is replaced outright. For N=150 (0x096) it
                                            // becomes 0x09.
                                            directRegisterValue0 = (Convert.ToUInt32(pLL1N1TextBox.Text) & 0xFF0) >> 4;
                                            DevSelectForm.memory.WriteRegisterToMemory(28, directRegisterValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (liveUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(28, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }
                                            DevSelectForm.memory.ReadRegisterFromMemory(29, ref directRegisterValue0);
                                            // Mask 15 keeps the low nibble of register 29, and N
                                            // bits 0–3 go into its high nibble. For N=150 that
                                            // nibble is 6.
                                            directRegisterValue0 = (directRegisterValue0 & 15) | ((Convert.ToUInt32(pLL1N1TextBox.Text) & 15) << 4);
                                            DevSelectForm.memory.WriteRegisterToMemory(29, directRegisterValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (liveUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(29, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }
                                            DevSelectForm.memory.ReadRegisterFromMemory(29, ref directRegisterValue0);
                                            // Mask 0xF0 keeps the N nibble just written, and R
                                            // bits 5–8 fill the low nibble. Register 29 is read
                                            // again, so each step builds on the stored result of
                                            // the one before.
                                            directRegisterValue0 = (directRegisterValue0 & 0xF0) | ((Convert.ToUInt32(pLL1R1TextBox.Text) & 0x1E0) >> 5);
                                            DevSelectForm.memory.WriteRegisterToMemory(29, directRegisterValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (liveUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(29, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }
                                            DevSelectForm.memory.ReadRegisterFromMemory(30, ref directRegisterValue0);
                                            // Mask 7 keeps register 30 bits 0–2, and R bits 0–4 go
                                            // into bits 3–7. R's nine bits thus span registers 29
                                            // and 30.
                                            directRegisterValue0 = (directRegisterValue0 & 7) | ((Convert.ToUInt32(pLL1R1TextBox.Text) & 31) << 3);
                                            DevSelectForm.memory.WriteRegisterToMemory(30, directRegisterValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (liveUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(30, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }
                                            DevSelectForm.memory.ReadRegisterFromMemory(30, ref directRegisterValue0);
                                            // Mask 0xF8 keeps the R bits, and Q bits 3–5 go into
                                            // bits 0–2. For Q=24 (binary 011000) those bits are
                                            // 011.
                                            directRegisterValue0 = (directRegisterValue0 & 0xF8) | ((Convert.ToUInt32(pLL1Q1TextBox.Text) & 0x38) >>3);
                                            DevSelectForm.memory.WriteRegisterToMemory(30, directRegisterValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (liveUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(30, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }
                                            DevSelectForm.memory.ReadRegisterFromMemory(31, ref directRegisterValue0);
                                            // Mask 31 keeps register 31 bits 0–4, and Q bits 0–2
                                            // go into bits 5–7, completing Q's six bits across
                                            // registers 30 and 31.
                                            directRegisterValue0 = (directRegisterValue0 & 31) | ((Convert.ToUInt32(pLL1Q1TextBox.Text) & 7) << 5);
                                            DevSelectForm.memory.WriteRegisterToMemory(31, directRegisterValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (liveUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(31, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }
                                            DevSelectForm.memory.ReadRegisterFromMemory(31, ref directRegisterValue0);
                                            // Mask 227 keeps register 31 bits 0–1 and 5–7, and P
                                            // goes into bits 2–4, the same layout P0 uses in
                                            // register 27.
                                            directRegisterValue0 = (directRegisterValue0 & 227) | ((Convert.ToUInt32(pLL1P1TextBox.Text) & 7) << 2);
                                            DevSelectForm.memory.WriteRegisterToMemory(31, directRegisterValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (liveUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(31, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            // Same four frequency buckets as set 0, applied to the
                                            // set 1 range selector.
                                            if (fvco < 125)
                                                fVCO1_1ComboBox.SelectedIndex = 0;
                                            else if ((fvco >= 125) && (fvco < 150))
                                                fVCO1_1ComboBox.SelectedIndex = 1;
                                            else if ((fvco >= 150) && (fvco < 175))
                                                fVCO1_1ComboBox.SelectedIndex = 2;
                                            else if (fvco >= 175)
                                                fVCO1_1ComboBox.SelectedIndex = 3;



                                            // Refresh Registers Wizard Form                       
                                            if (pLL1_1GroupBox.ForeColor == Color.RoyalBlue)
                                            {
                                                // Copied to the main form only when the set 1 group
                                                // box is RoyalBlue.
                                                Program.mainForm.n1TextBox.Text = pLL1N1TextBox.Text;
                                                // M is rebuilt from the new dividers, not taken from
                                                // m_Operation. For the example, (150 * 8 - 0) / 24 =
                                                // 50.
                                                Program.mainForm.m1TextBox.Text = Convert.ToString((Convert.ToDouble(pLL1N1TextBox.Text) * Math.Pow(2, p) - r) / q);
                                                Program.mainForm.fVCO1TextBox.Text = Convert.ToString(fvco);
                                                if (fvco < 125)
                                                    Program.mainForm.fvco11ComboBox.SelectedIndex = 0;
                                                else if ((fvco >= 125) && (fvco < 150))
                                                    Program.mainForm.fvco11ComboBox.SelectedIndex = 1;
                                                else if ((fvco >= 150) && (fvco < 175))
                                                    Program.mainForm.fvco11ComboBox.SelectedIndex = 2;
                                                else if (fvco >= 175)
                                                    Program.mainForm.fvco11ComboBox.SelectedIndex = 3;
                                                // The main form's last* values follow, so its own
                                                // revert logic uses the new N, M and frequency.
                                                Program.mainForm.lastN1 = pLL1N1TextBox.Text;
                                                Program.mainForm.lastM1 = Program.mainForm.m1TextBox.Text;
                                                Program.mainForm.lastFVCO1 = Convert.ToString(fvco);
                                                // The main form recomputes its outputs from the new
                                                // PLL1 values.
                                                Program.mainForm.RefreshOutputs();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // One message for each failing check, so several boxes can
                                        // appear for a single entry.
                                        if ((fvco < 80) || (fvco > 230))
                                            MessageBox.Show("FVCO1 = " + fvco + ", value is out of range (80MHz - 230 MHz)");                                        
                                        if ((p < 1) || (p > 7))
                                            MessageBox.Show("P = " + p + ", value is out of range (1 - 7)");                                        
                                        if ((q < 16) || (q > 63))
                                            MessageBox.Show("Q = " + q + ", value is out of range (16 - 63)");                                        
                                        if ((r < 0) || (r > 511))
                                            MessageBox.Show("R = " + r + ", value is out of range (0 - 511)");
                                        // Only N is reverted. The P, Q and R boxes were not
                                        // changed on this path.
                                        pLL1N1TextBox.Text = lastN1_1;
                                    }                                
                                
                            }
                            else
                            {
                                // An N outside 1–4095 is rejected before any divider is derived.
                                MessageBox.Show("N1 = " + pLL1N1TextBox.Text + ", value is out of range (1 - 4095).");
                                pLL1N1TextBox.Text = lastN1_1;
                            }                            
                        }
                    }
                }
            }
            catch
            {
                // do nothing
            }
        }

        /// <summary>
        /// The same commit as pLL1N1TextBox_Leave, but triggered by Enter and only while the form
        /// is visible. Unlike the Leave handler, the boxes and last* values are updated only when a
        /// wizard form exists.
        /// </summary>
        private void pLL1N1TextBox_KeyPress(object sender, KeyPressEventArgs e) // PLL1 Nx enter
        {
            double fvco = 0;
            // The dividers derived for the new N.
            UInt32 q, p, r;

            try
            {
                if (Visible)
                {
                    // Only the Enter key commits. Other keys pass through unhandled.
                    if (e.KeyChar == (char)13)
                    {
                        if ((pLL1N1TextBox.Text == "") || (pLL1N1TextBox.Text == "NaN"))
                            pLL1N1TextBox.Text = lastN1_1;
                        else
                        {
                            // An unchanged N is ignored.
                            if (pLL1N1TextBox.Text != lastN1_1)
                            {
                                // N must fit its 12-bit range, 1–4095.
                                if ((Convert.ToDouble(pLL1N1TextBox.Text) >= 1) && (Convert.ToDouble(pLL1N1TextBox.Text) <= 4095))
                                {
                                    // M from the previous N and the current P, R and Q, so the new
                                    // N is fitted to the same M.
                                    m_Operation = Math.Round((Convert.ToDouble(lastN1_1) * Math.Pow(2, Convert.ToDouble(pLL1P1TextBox.Text)) - Convert.ToDouble(pLL1R1TextBox.Text)) / Convert.ToDouble(pLL1Q1TextBox.Text));

                                    // p = 4 minus the whole part of log2(N / M).
                                    p = 4 - (UInt32)Math.Log((Convert.ToDouble(pLL1N1TextBox.Text) / m_Operation), 2);
                                    // Q is the whole part of N * 2^p / M.
                                    q = (UInt32)(Convert.ToDouble(pLL1N1TextBox.Text) * Math.Pow(2, p) / m_Operation);
                                    // R is the remainder, N * 2^p - M * Q.
                                    r = (UInt32)((Convert.ToDouble(pLL1N1TextBox.Text) * Math.Pow(2, p)) - (m_Operation * q));

                                    // The frequency for the new N at the unchanged M.
                                    fvco = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL1N1TextBox.Text) / Convert.ToDouble(m_Operation));                                    
                                    // Validation off waives only the frequency window. The divider
                                    // field ranges still apply.
                                    if ((((fvco >= 80) && (fvco <= 230)) || (Program.mainForm.validationCheckBox.Checked == false))
                                        && (p >= 1) && (p <= 7) && (q >= 16) && (q <= 63) && (r >= 0) && (r <= 511))
                                        {
                                            // Without a wizard form an accepted entry changes
                                            // nothing, not even the displayed dividers.
                                            if (Program.wizardForm != null)
                                            {
                                                pLL1R1TextBox.Text = Convert.ToString(r);
                                                pLL1Q1TextBox.Text = Convert.ToString(q);
                                                pLL1P1TextBox.Text = Convert.ToString(p);
                                                
                                                lastN1_1 = pLL1N1TextBox.Text;
                                                lastR1_1 = pLL1R1TextBox.Text;
                                                lastQ1_1 = pLL1Q1TextBox.Text;
                                                lastP1_1 = pLL1P1TextBox.Text;

                                                // Device select register access
                                                DevSelectForm.memory.ReadRegisterFromMemory(28, ref directRegisterValue0);
                                                // Register 28 is set to N bits 4–11.
                                                directRegisterValue0 = (Convert.ToUInt32(pLL1N1TextBox.Text) & 0xFF0) >> 4;
                                                DevSelectForm.memory.WriteRegisterToMemory(28, directRegisterValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if (liveUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(28, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }
                                                DevSelectForm.memory.ReadRegisterFromMemory(29, ref directRegisterValue0);
                                                // Register 29 high nibble gets N bits 0–3; the low
                                                // nibble is kept.
                                                directRegisterValue0 = (directRegisterValue0 & 15) | ((Convert.ToUInt32(pLL1N1TextBox.Text) & 15) << 4);
                                                DevSelectForm.memory.WriteRegisterToMemory(29, directRegisterValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if (liveUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(29, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }
                                                DevSelectForm.memory.ReadRegisterFromMemory(29, ref directRegisterValue0);
                                                // Register 29 low nibble gets R bits 5–8 after a
                                                // fresh read, keeping the N bits.
                                                directRegisterValue0 = (directRegisterValue0 & 0xF0) | ((Convert.ToUInt32(pLL1R1TextBox.Text) & 0x1E0) >> 5);
                                                DevSelectForm.memory.WriteRegisterToMemory(29, directRegisterValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if (liveUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(29, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }
                                                DevSelectForm.memory.ReadRegisterFromMemory(30, ref directRegisterValue0);
                                                // Register 30 bits 3–7 get R bits 0–4.
                                                directRegisterValue0 = (directRegisterValue0 & 7) | ((Convert.ToUInt32(pLL1R1TextBox.Text) & 31) << 3);
                                                DevSelectForm.memory.WriteRegisterToMemory(30, directRegisterValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if (liveUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(30, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }
                                                DevSelectForm.memory.ReadRegisterFromMemory(30, ref directRegisterValue0);
                                                // Register 30 bits 0–2 get Q bits 3–5.
                                                directRegisterValue0 = (directRegisterValue0 & 0xF8) | ((Convert.ToUInt32(pLL1Q1TextBox.Text) & 0x38) >> 3);
                                                DevSelectForm.memory.WriteRegisterToMemory(30, directRegisterValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if (liveUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(30, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }
                                                DevSelectForm.memory.ReadRegisterFromMemory(31, ref directRegisterValue0);
                                                // Register 31 bits 5–7 get Q bits 0–2.
                                                directRegisterValue0 = (directRegisterValue0 & 31) | ((Convert.ToUInt32(pLL1Q1TextBox.Text) & 7) << 5);
                                                DevSelectForm.memory.WriteRegisterToMemory(31, directRegisterValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if (liveUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(31, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }
                                                DevSelectForm.memory.ReadRegisterFromMemory(31, ref directRegisterValue0);
                                                // Register 31 bits 2–4 get P.
                                                directRegisterValue0 = (directRegisterValue0 & 227) | ((Convert.ToUInt32(pLL1P1TextBox.Text) & 7) << 2);
                                                DevSelectForm.memory.WriteRegisterToMemory(31, directRegisterValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if (liveUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(31, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                // The set 1 range selector uses the same buckets:
                                                // below 125, 125 up to 150, 150 up to 175, and 175
                                                // or more.
                                                if (fvco < 125)
                                                    fVCO1_1ComboBox.SelectedIndex = 0;
                                                else if ((fvco >= 125) && (fvco < 150))
                                                    fVCO1_1ComboBox.SelectedIndex = 1;
                                                else if ((fvco >= 150) && (fvco < 175))
                                                    fVCO1_1ComboBox.SelectedIndex = 2;
                                                else if (fvco >= 175)
                                                    fVCO1_1ComboBox.SelectedIndex = 3;

                                                // Refresh Registers Wizard Form                       
                                                if (pLL1_1GroupBox.ForeColor == Color.RoyalBlue)
                                                {
                                                    Program.mainForm.n1TextBox.Text = pLL1N1TextBox.Text;
                                                    // M for the main form, rebuilt from N, p, r and q.
                                                    Program.mainForm.m1TextBox.Text = Convert.ToString((Convert.ToDouble(pLL1N1TextBox.Text) * Math.Pow(2, p) - r) / q);
                                                    Program.mainForm.fVCO1TextBox.Text = Convert.ToString(fvco);
                                                    if (fvco < 125)
                                                        Program.mainForm.fvco11ComboBox.SelectedIndex = 0;
                                                    else if ((fvco >= 125) && (fvco < 150))
                                                        Program.mainForm.fvco11ComboBox.SelectedIndex = 1;
                                                    else if ((fvco >= 150) && (fvco < 175))
                                                        Program.mainForm.fvco11ComboBox.SelectedIndex = 2;
                                                    else if (fvco >= 175)
                                                        Program.mainForm.fvco11ComboBox.SelectedIndex = 3;
                                                    Program.mainForm.lastN1 = pLL1N1TextBox.Text;
                                                    Program.mainForm.lastM1 = Program.mainForm.m1TextBox.Text;
                                                    Program.mainForm.lastFVCO1 = Convert.ToString(fvco);
                                                    // The main form recomputes its outputs.
                                                    Program.mainForm.RefreshOutputs();
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Messages per failing check, then N is restored.
                                            if ((fvco < 80) || (fvco > 230))
                                                MessageBox.Show("FVCO1 = " + fvco + ", value is out of range (80MHz - 230 MHz)");                                            
                                            if ((p < 1) || (p > 7))
                                                MessageBox.Show("P = " + p + ", value is out of range (1 - 7)");                                            
                                            if ((q < 16) || (q > 63))
                                                MessageBox.Show("Q = " + q + ", value is out of range (16 - 63)");                                            
                                            if ((r < 0) || (r > 511))
                                                MessageBox.Show("R = " + r + ", value is out of range (0 - 511)");
                                            // Only N goes back to its last accepted value.
                                            pLL1N1TextBox.Text = lastN1_1;
                                        }    
                                }
                                else
                                {
                                    // An out-of-range N is reported and replaced by the last
                                    // accepted one.
                                    MessageBox.Show("N1 = " + pLL1N1TextBox.Text + ", value is out of range (1 - 4095).");
                                    pLL1N1TextBox.Text = lastN1_1;
                                }
                            }                            
                        }
                    }
                }
            }
            catch
            {
                // do nothing
            }
        }

        /// <summary>
        /// Integer checking of the R1 text is delegated to the wizard form and is skipped when none
        /// exists.
        /// </summary>
        private void pLL1R1TextBox_TextChanged(object sender, EventArgs e) // PLL1 Nx
        {
            if (Program.wizardForm != null)
                Program.wizardForm.ValidateIntegerTextBox(pLL1R1TextBox);            
        }
    }
}
