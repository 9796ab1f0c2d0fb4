/*
 * Turns edits of the second PLL's N and R boxes into register bits, either on Enter or when focus
 * leaves a box. A new N keeps the divider M, held in m_Operation, and gets new P, Q and R. A new R
 * keeps N, P and Q and yields a new M. Both paths check the VCO frequency Fin * N / M and the
 * field ranges. They then pack the fields into registers 40 to 43 of DevSelectForm.memory by
 * read-modify-write steps through directRegisterValue0. The last-value fields hold the accepted
 * values, which are used to revert bad input and, for N, to recover M.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CDCE949Project
{
    public partial class DirectRegistersForm : Form
    {
        /// <summary>
        /// Handles focus leaving the N field of the second PLL. It keeps the current divider M and
        /// derives new P, Q and R for the new N so that N * 2^P = Q * M + R. The shown bit layout
        /// covers all 3 bits of P, at bits 4 to 2 of register 43.
        /// The register writes run only when Program.wizardForm is not null.
        /// </summary>
        private void pLL2N0TextBox_Leave(object sender, EventArgs e)
        {
            double fVCO2 = 0;
            UInt32 pPLL2_0, qPLL2_0, rPLL2_0;

            try
            {
                // The handler also acts while the form is hidden, as long as the main form's
                // ActiveFvcoListeners flag is set; the KeyPress handler below checks only Visible.
                if (this.Visible || Program.mainForm.ActiveFvcoListeners)
                {
                    
                    // Empty or NaN text is not parsed: the last accepted N is put back and nothing
                    // else changes.
                    if(pLL2N0TextBox.Text == "" || pLL2N0TextBox.Text == "NaN")
                        pLL2N0TextBox.Text = lastN2_0;

                    else
                    {
                        // Leaving the box with the accepted N unchanged does nothing, so no
                        // register is rewritten and no message appears.
                        if (pLL2N0TextBox.Text != lastN2_0)
                        {
                            if (Convert.ToDouble(pLL2N0TextBox.Text) >= 1 && Convert.ToDouble(pLL2N0TextBox.Text) <= 4095)
                            {
                                // M is rebuilt from the last accepted N, not the new one, using
                                // the P, R and Q boxes: M = round((N_old * 2^P - R) / Q). Example:
                                // N_old 200, P 4, R 0 and Q 32 give round(3200 / 32) = 100. This
                                // holds only while lastN2_0 matches those three boxes, and all
                                // four are updated together on success.
                                m_Operation = Math.Round((Convert.ToDouble(lastN2_0) * Math.Pow(2, Convert.ToDouble(pLL2P0TextBox.Text)) - Convert.ToDouble(pLL2R0TextBox.Text)) / Convert.ToDouble(pLL2Q0TextBox.Text));
                                // The cast truncates, so P = 4 - floor(log2(N / M)). With M 100
                                // and new N 300, log2(3) is about 1.58, which truncates to 1, so P
                                // is 3. Ratios from 1 up to 16 give P from 4 down to 1. A ratio of
                                // 16 or more drives the unsigned result to 0 or below zero, so
                                // such an N is never accepted.
                                pPLL2_0 = 4 - (UInt32)(Math.Log((Convert.ToDouble(pLL2N0TextBox.Text) / m_Operation), 2));
                                // Q = floor(N * 2^P / M). For a ratio r this equals 16 * r /
                                // 2^floor(log2 r), so Q falls between 16 and 31 for ratios from 1
                                // up to 16. Example: 300 * 8 / 100 = 24.
                                qPLL2_0 = (UInt32)((Convert.ToDouble(pLL2N0TextBox.Text) * Math.Pow(2, pPLL2_0)) / m_Operation);
                                // R is the remainder after taking Q whole multiples of M, so it
                                // stays below M and can only pass the 511 limit when M is at most
                                // 512. Example: 2400 - 100 * 24 = 0.
                                rPLL2_0 = (UInt32)((Convert.ToDouble(pLL2N0TextBox.Text) * Math.Pow(2, pPLL2_0)) - (m_Operation * qPLL2_0));
                                // The VCO frequency is Fin times N / M. With Fin 50 and the
                                // example N 300 and M 100, it is 150. Fin is parsed here too, so a
                                // non-numeric Fin also ends in the catch.
                                fVCO2 = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL2N0TextBox.Text) / Convert.ToDouble(m_Operation));

                                // Because && binds tighter than ||, clearing the main form's
                                // validation box waives only the 80-to-230 window. P, Q and R must
                                // still lie in 1-7, 16-63 and 0-511, as the example P 3, Q 24 and
                                // R 0 with fVCO 150 do.
                                if ((fVCO2 >= 80 && fVCO2 <= 230 || !Program.mainForm.validationCheckBox.Checked) && pPLL2_0 >= 1 && pPLL2_0 <= 7 && qPLL2_0 >= 16 && qPLL2_0 <= 63 && rPLL2_0 >= 0 && rPLL2_0 <= 511)
                                {
                                    // If wizardForm is null, the new N text stays in the box, but
                                    // lastN2_0 and the P, Q and R boxes keep their old values.
                                    if (Program.wizardForm != null)
                                    {
                                        // The boxes are set first for two reasons: the last-value
                                        // copies then take the strings actually shown, and the
                                        // register writes below parse P, Q and R back from these
                                        // boxes.
                                        pLL2R0TextBox.Text = Convert.ToString(rPLL2_0);
                                        pLL2Q0TextBox.Text = Convert.ToString(qPLL2_0);
                                        pLL2P0TextBox.Text = Convert.ToString(pPLL2_0);
                                        // Updating lastN2_0 in the same step as R, Q and P keeps
                                        // the next M rebuild consistent, because that rebuild
                                        // reads lastN2_0 together with these boxes.
                                        lastN2_0 = pLL2N0TextBox.Text;
                                        lastR2_0 = pLL2R0TextBox.Text;
                                        lastQ2_0 = pLL2Q0TextBox.Text;
                                        lastP2_0 = pLL2P0TextBox.Text;
                                        DevSelectForm.memory.ReadRegisterFromMemory(40, ref directRegisterValue0);
                                        // Register 40 takes N bits 11 to 4 as its whole value. N
                                        // 300 is 0x12C, which gives 0x12.
                                        directRegisterValue0 = (Convert.ToUInt32(pLL2N0TextBox.Text) & 0xFF0) >> 4;
                                        // Each field goes to the memory copy first, and then the
                                        // bit viewer is refreshed from it. Only when live update
                                        // is checked is the same value also sent to the device
                                        // through the ftHandle entry at deviceIndex.
                                        DevSelectForm.memory.WriteRegisterToMemory(40, directRegisterValue0);
                                        Program.mainForm.bitViewerForm.RefreshAllBits();
                                        if (liveUpdateCheckBox.Checked)
                                        {
                                            DevSelectForm.memory.WriteRegisterToEVM(40, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }
                                        // Register 41 is read again before each field is set. This
                                        // way the nibble not being set keeps whatever memory
                                        // holds, including a field written earlier in this
                                        // handler.
                                        DevSelectForm.memory.ReadRegisterFromMemory(41, ref directRegisterValue0);
                                        // The upper nibble takes N bits 3 to 0 and the low nibble
                                        // is kept. N 0x12C puts 0xC there.
                                        directRegisterValue0 = (directRegisterValue0 & 0xF) | ((Convert.ToUInt32(pLL2N0TextBox.Text) & 0xF) << 4);
                                        DevSelectForm.memory.WriteRegisterToMemory(41, directRegisterValue0);
                                        Program.mainForm.bitViewerForm.RefreshAllBits();
                                        if (liveUpdateCheckBox.Checked)
                                        {
                                            DevSelectForm.memory.WriteRegisterToEVM(41, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }
                                        // This read returns the value just written, so N's nibble
                                        // survives while R's top bits go into the low nibble.
                                        DevSelectForm.memory.ReadRegisterFromMemory(41, ref directRegisterValue0);
                                        // The low nibble takes R bits 8 to 5. For example, R 300,
                                        // binary 1 0010 1100, gives 1001, that is 9; the example R
                                        // 0 gives 0.
                                        directRegisterValue0 = (directRegisterValue0 & 0xF0) | ((Convert.ToUInt32(pLL2R0TextBox.Text) & 0x1E0) >> 5);
                                        DevSelectForm.memory.WriteRegisterToMemory(41, directRegisterValue0);
                                        Program.mainForm.bitViewerForm.RefreshAllBits();
                                        if (liveUpdateCheckBox.Checked)
                                        {
                                            DevSelectForm.memory.WriteRegisterToEVM(41, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }
                                        DevSelectForm.memory.ReadRegisterFromMemory(42, ref directRegisterValue0);
                                        // Register 42 keeps bits 2 to 0 and takes R bits 4 to 0 in
                                        // bits 7 to 3. R 300 gives 12 << 3 = 0x60.
                                        directRegisterValue0 = (directRegisterValue0 & 0x7) | ((Convert.ToUInt32(pLL2R0TextBox.Text) & 0x1F) << 3);
                                        DevSelectForm.memory.WriteRegisterToMemory(42, directRegisterValue0);
                                        Program.mainForm.bitViewerForm.RefreshAllBits();
                                        if (liveUpdateCheckBox.Checked)
                                        {
                                            DevSelectForm.memory.WriteRegisterToEVM(42, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }
                                        DevSelectForm.memory.ReadRegisterFromMemory(42, ref directRegisterValue0);
                                        // Bits 2 to 0 of register 42 take Q bits 5 to 3, and the
                                        // five R bits just written are kept. Q 24, binary 011000,
                                        // gives 3.
                                        directRegisterValue0 = (directRegisterValue0 & 0xF8) | ((Convert.ToUInt32(pLL2Q0TextBox.Text) & 0x38) >> 3);
                                        DevSelectForm.memory.WriteRegisterToMemory(42, directRegisterValue0);
                                        Program.mainForm.bitViewerForm.RefreshAllBits();
                                        if (liveUpdateCheckBox.Checked)
                                        {
                                            DevSelectForm.memory.WriteRegisterToEVM(42, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }
                                        DevSelectForm.memory.ReadRegisterFromMemory(43, ref directRegisterValue0);
                                        // Bits 7 to 5 of register 43 take Q bits 2 to 0, and the
                                        // low five bits are kept; Q 24 gives 0. Q is split across
                                        // registers 42 and 43, so both writes are needed for a
                                        // whole Q.
                                        directRegisterValue0 = (directRegisterValue0 & 0x1F) | ((Convert.ToUInt32(pLL2Q0TextBox.Text) & 0x7) << 5);
                                        DevSelectForm.memory.WriteRegisterToMemory(43, directRegisterValue0);
                                        Program.mainForm.bitViewerForm.RefreshAllBits();
                                        if (liveUpdateCheckBox.Checked)
                                        {
                                            DevSelectForm.memory.WriteRegisterToEVM(43, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }
                                        DevSelectForm.memory.ReadRegisterFromMemory(43, ref directRegisterValue0);
                                        // Register 43 keeps mask 0xE3 and puts P's 3 bits at bits
                                        // 4 to 2.
                                        directRegisterValue0 = (directRegisterValue0 & 0xE3) | ((Convert.ToUInt32(pLL2P0TextBox.Text) & 0x7) << 2);
                                        DevSelectForm.memory.WriteRegisterToMemory(43, directRegisterValue0);
                                        Program.mainForm.bitViewerForm.RefreshAllBits();
                                        if (liveUpdateCheckBox.Checked)
                                        {
                                            DevSelectForm.memory.WriteRegisterToEVM(43, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }
                                        // The combo band comes from fVCO2: below 125 is index 0,
                                        // 125 to under 150 is 1, 150 to under 175 is 2, and 175
                                        // and up is 3. The example 150 selects 2. Every handler
                                        // here uses the same edges, and so does the main form
                                        // mirror.
                                        if (fVCO2 < 125)
                                            fVCO2_0ComboBox.SelectedIndex = 0;
                                        else if (fVCO2 >= 125 && fVCO2 < 150)
                                            fVCO2_0ComboBox.SelectedIndex = 1;
                                        else if (fVCO2 >= 150 && fVCO2 < 175)
                                            fVCO2_0ComboBox.SelectedIndex = 2;
                                        else if (fVCO2 >= 175)
                                            fVCO2_0ComboBox.SelectedIndex = 3;

                                        // The main form is updated only when this group box is
                                        // drawn in RoyalBlue. Otherwise only this form's boxes,
                                        // last-value fields and registers change.
                                        if (pLL2_0GroupBox.ForeColor == Color.RoyalBlue)
                                        {
                                            Program.mainForm.n2TextBox.Text = pLL2N0TextBox.Text;
                                            // M for the main form is recomputed from the new P, Q
                                            // and R as (N * 2^P - R) / Q, which gives back the
                                            // kept M. Example: (2400 - 0) / 24 = 100.
                                            Program.mainForm.m2TextBox.Text = Convert.ToString((Convert.ToDouble(pLL2N0TextBox.Text) * Math.Pow(2, pPLL2_0) - rPLL2_0) / qPLL2_0);
                                            Program.mainForm.fVCO2TextBox.Text = Convert.ToString(fVCO2);

                                            if (fVCO2 < 125)
                                                Program.mainForm.fvco12ComboBox.SelectedIndex = 0;
                                            else if (fVCO2 >= 125 && fVCO2 < 150)
                                                Program.mainForm.fvco12ComboBox.SelectedIndex = 1;
                                            else if (fVCO2 >= 150 && fVCO2 < 175)
                                                Program.mainForm.fvco12ComboBox.SelectedIndex = 2;
                                            else if (fVCO2 >= 175)
                                                Program.mainForm.fvco12ComboBox.SelectedIndex = 3;

                                            // The main form's last-value fields are set to match
                                            // the boxes just written, before RefreshOutputs runs.
                                            Program.mainForm.lastN2 = pLL2N0TextBox.Text;
                                            Program.mainForm.lastM2 = Program.mainForm.m2TextBox.Text;
                                            Program.mainForm.lastFVCO2 = Convert.ToString(fVCO2);
                                            Program.mainForm.RefreshOutputs();
                                        }
                                    }
                                }
                                else
                                {
                                    // Each failing value shows its own message box, so one bad N
                                    // can bring up several in turn.
                                    if (fVCO2 < 80 || fVCO2 > 230)
                                        MessageBox.Show("FVCO2 = " + fVCO2 + ", value is out of range (80MHz - 230 MHz)");
                                    if (pPLL2_0 < 1 || pPLL2_0 > 7)
                                        MessageBox.Show("P = " + pPLL2_0 + ", value is out of range (1 - 7)");
                                    if (qPLL2_0 < 16 || qPLL2_0 > 63)
                                        MessageBox.Show("Q = " + qPLL2_0 + ", value is out of range (16 - 63)");
                                    if (rPLL2_0 < 0 || rPLL2_0 > 511)
                                        MessageBox.Show("R = " + rPLL2_0 + ", value is out of range (0 - 511)");
                                    // Only the N box reverts, because P, Q, R, the last-value
                                    // fields and the registers were not touched on this path.
                                    pLL2N0TextBox.Text = lastN2_0;
                                }
                            }
                            else
                            {
                                // An out-of-range N also puts the main form's N2 box back to the
                                // last accepted N, which the P, Q and R failure path above does
                                // not do.
                                MessageBox.Show("N2 = " + pLL2N0TextBox.Text + ", value is out of range (1 - 4095).");
                                pLL2N0TextBox.Text = lastN2_0;
                                Program.mainForm.n2TextBox.Text = lastN2_0;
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
        /// This is the Enter-key counterpart of the Leave handler above, with the same derivation,
        /// checks and register layout, but it acts only while the form is visible. The steps are
        /// written out in both handlers, so a change to the derivation or the bit layout must be
        /// made in each.
        /// </summary>
        private void pLL2N0TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            double fVCO2 = 0;
            UInt32 pPLL2_0, qPLL2_0, rPLL2_0;

            try
            {
                if (this.Visible)
                {
                    
                    // Character 13 is the carriage return sent by Enter. Any other key falls
                    // through with no action, and the key is not marked as handled.
                    if (e.KeyChar.Equals((char)13))
                    {
                        if (pLL2N0TextBox.Text == "" || pLL2N0TextBox.Text == "NaN")
                            pLL2N0TextBox.Text = lastN2_0;

                        else
                        {
                            // After a successful Enter, lastN2_0 equals the box, so the Leave
                            // handler that runs when focus moves on sees no change and does
                            // nothing.
                            if (pLL2N0TextBox.Text != lastN2_0)
                            {
                                if (Convert.ToDouble(pLL2N0TextBox.Text) >= 1 && Convert.ToDouble(pLL2N0TextBox.Text) <= 4095)
                                {
                                    // This is the same M rebuild from lastN2_0, the P, R and Q
                                    // boxes, and rounding. Example: N_old 200, P 4, R 0 and Q 32
                                    // give M 100.
                                    m_Operation = Math.Round((Convert.ToDouble(lastN2_0) * Math.Pow(2, Convert.ToDouble(pLL2P0TextBox.Text)) - Convert.ToDouble(pLL2R0TextBox.Text)) / Convert.ToDouble(pLL2Q0TextBox.Text));
                                    pPLL2_0 = 4 - (UInt32)(Math.Log((Convert.ToDouble(pLL2N0TextBox.Text) / m_Operation), 2));
                                    qPLL2_0 = (UInt32)((Convert.ToDouble(pLL2N0TextBox.Text) * Math.Pow(2, pPLL2_0)) / m_Operation);
                                    rPLL2_0 = (UInt32)((Convert.ToDouble(pLL2N0TextBox.Text) * Math.Pow(2, pPLL2_0)) - (m_Operation * qPLL2_0));
                                    fVCO2 = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL2N0TextBox.Text) / Convert.ToDouble(m_Operation));

                                    // Clearing the validation box again waives only the VCO
                                    // window. P, Q and R are still range-checked.
                                    if ((fVCO2 >= 80 && fVCO2 <= 230 || !Program.mainForm.validationCheckBox.Checked) && pPLL2_0 >= 1 && pPLL2_0 <= 7 && qPLL2_0 >= 16 && qPLL2_0 <= 63 && rPLL2_0 >= 0 && rPLL2_0 <= 511)
                                    {
                                        if (Program.wizardForm != null)
                                        {
                                            pLL2R0TextBox.Text = Convert.ToString(rPLL2_0);
                                            pLL2Q0TextBox.Text = Convert.ToString(qPLL2_0);
                                            pLL2P0TextBox.Text = Convert.ToString(pPLL2_0);
                                            lastN2_0 = pLL2N0TextBox.Text;
                                            lastR2_0 = pLL2R0TextBox.Text;
                                            lastQ2_0 = pLL2Q0TextBox.Text;
                                            lastP2_0 = pLL2P0TextBox.Text;
                                            // The same layout as in the Leave handler applies: N
                                            // goes to registers 40 and 41, R to 41 and 42, Q to 42
                                            // and 43, and P to 43. Each step re-reads memory so
                                            // earlier fields survive.
                                            DevSelectForm.memory.ReadRegisterFromMemory(40, ref directRegisterValue0);
                                            directRegisterValue0 = (Convert.ToUInt32(pLL2N0TextBox.Text) & 0xFF0) >> 4;
                                            DevSelectForm.memory.WriteRegisterToMemory(40, directRegisterValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (liveUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(40, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }
                                            DevSelectForm.memory.ReadRegisterFromMemory(41, ref directRegisterValue0);
                                            directRegisterValue0 = (directRegisterValue0 & 0xF) | ((Convert.ToUInt32(pLL2N0TextBox.Text) & 0xF) << 4);
                                            DevSelectForm.memory.WriteRegisterToMemory(41, directRegisterValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (liveUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(41, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }
                                            DevSelectForm.memory.ReadRegisterFromMemory(41, ref directRegisterValue0);
                                            directRegisterValue0 = (directRegisterValue0 & 0xF0) | ((Convert.ToUInt32(pLL2R0TextBox.Text) & 0x1E0) >> 5);
                                            DevSelectForm.memory.WriteRegisterToMemory(41, directRegisterValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (liveUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(41, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }
                                            DevSelectForm.memory.ReadRegisterFromMemory(42, ref directRegisterValue0);
                                            directRegisterValue0 = (directRegisterValue0 & 0x7) | ((Convert.ToUInt32(pLL2R0TextBox.Text) & 0x1F) << 3);
                                            DevSelectForm.memory.WriteRegisterToMemory(42, directRegisterValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (liveUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(42, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }
                                            DevSelectForm.memory.ReadRegisterFromMemory(42, ref directRegisterValue0);
                                            directRegisterValue0 = (directRegisterValue0 & 0xF8) | ((Convert.ToUInt32(pLL2Q0TextBox.Text) & 0x38) >> 3);
                                            DevSelectForm.memory.WriteRegisterToMemory(42, directRegisterValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (liveUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(42, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }
                                            DevSelectForm.memory.ReadRegisterFromMemory(43, ref directRegisterValue0);
                                            directRegisterValue0 = (directRegisterValue0 & 0x1F) | ((Convert.ToUInt32(pLL2Q0TextBox.Text) & 0x7) << 5);
                                            DevSelectForm.memory.WriteRegisterToMemory(43, directRegisterValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (liveUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(43, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }
                                            DevSelectForm.memory.ReadRegisterFromMemory(43, ref directRegisterValue0);
                                            // P's 3 bits are stored at bits 4 to 2.
                                            directRegisterValue0 = (directRegisterValue0 & 0xE3) | ((Convert.ToUInt32(pLL2P0TextBox.Text) & 0x7) << 2);
                                            DevSelectForm.memory.WriteRegisterToMemory(43, directRegisterValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (liveUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(43, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }
                                            if (fVCO2 < 125)
                                                fVCO2_0ComboBox.SelectedIndex = 0;
                                            else if (fVCO2 >= 125 && fVCO2 < 150)
                                                fVCO2_0ComboBox.SelectedIndex = 1;
                                            else if (fVCO2 >= 150 && fVCO2 < 175)
                                                fVCO2_0ComboBox.SelectedIndex = 2;
                                            else if (fVCO2 >= 175)
                                                fVCO2_0ComboBox.SelectedIndex = 3;
                                            
                                            if (pLL2_0GroupBox.ForeColor == Color.RoyalBlue)
                                            {
                                                Program.mainForm.n2TextBox.Text = pLL2N0TextBox.Text;
                                                // As in the Leave handler, this division gives back
                                                // the kept M, for example (2400 - 0) / 24 = 100.
                                                Program.mainForm.m2TextBox.Text = Convert.ToString((Convert.ToDouble(pLL2N0TextBox.Text) * Math.Pow(2, pPLL2_0) - rPLL2_0) / qPLL2_0);
                                                Program.mainForm.fVCO2TextBox.Text = Convert.ToString(fVCO2);
                                                
                                                if (fVCO2 < 125)
                                                    Program.mainForm.fvco12ComboBox.SelectedIndex = 0;
                                                else if (fVCO2 >= 125 && fVCO2 < 150)
                                                    Program.mainForm.fvco12ComboBox.SelectedIndex = 1;
                                                else if (fVCO2 >= 150 && fVCO2 < 175)
                                                    Program.mainForm.fvco12ComboBox.SelectedIndex = 2;
                                                else if (fVCO2 >= 175)
                                                    Program.mainForm.fvco12ComboBox.SelectedIndex = 3;

                                                Program.mainForm.lastN2 = pLL2N0TextBox.Text;
                                                Program.mainForm.lastM2 = Program.mainForm.m2TextBox.Text;
                                                Program.mainForm.lastFVCO2 = Convert.ToString(fVCO2);
                                                Program.mainForm.RefreshOutputs();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (fVCO2 < 80 || fVCO2 > 230)
                                            MessageBox.Show("FVCO2 = " + fVCO2 + ", value is out of range (80MHz - 230 MHz)");
                                        if (pPLL2_0 < 1 || pPLL2_0 > 7)
                                            MessageBox.Show("P = " + pPLL2_0 + ", value is out of range (1 - 7)");
                                        if (qPLL2_0 < 16 || qPLL2_0 > 63)
                                            MessageBox.Show("Q = " + qPLL2_0 + ", value is out of range (16 - 63)");
                                        if (rPLL2_0 < 0 || rPLL2_0 > 511)
                                            MessageBox.Show("R = " + rPLL2_0 + ", value is out of range (0 - 511)");
                                        // On failure only the N box is restored. The P, Q and R
                                        // boxes and all registers keep their previous values.
                                        pLL2N0TextBox.Text = lastN2_0;
                                    }
                                }
                                else
                                {
                                    // The main form's N2 box is also put back, to match the
                                    // reverted N here.
                                    MessageBox.Show("N2 = " + pLL2N0TextBox.Text + ", value is out of range (1 - 4095).");
                                    pLL2N0TextBox.Text = lastN2_0;
                                    Program.mainForm.n2TextBox.Text = lastN2_0;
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
        /// Does nothing while Program.wizardForm is null. Otherwise it hands each edit of R to the
        /// wizard form's ValidateIntegerTextBox.
        /// </summary>
        private void pLL2R0TextBox_TextChanged(object sender, EventArgs e)
        {
            if (Program.wizardForm != null)
                Program.wizardForm.ValidateIntegerTextBox(pLL2R0TextBox);
        }


        /// <summary>
        /// Handles focus leaving the R box. N, P and Q are kept and a new M is derived from them,
        /// and only the R bits of registers 41 and 42 are rewritten. Unlike the N handler, there is
        /// no Program.wizardForm check and no comparison with lastR2_0, so leaving with an
        /// unchanged R still rewrites both registers.
        /// </summary>
        public void pLL2R0TextBox_Leave(object sender, EventArgs e)
        {
            double fVCO2;

            try
            {
                if (this.Visible || Program.mainForm.ActiveFvcoListeners)
                {
                    // Empty or NaN text puts lastR2_0 back without parsing or writing anything.
                    if (pLL2R0TextBox.Text == "" || pLL2R0TextBox.Text == "NaN")
                        pLL2R0TextBox.Text = lastR2_0;

                    else
                    {
                        // R is checked against its 9-bit range of 0 to 511 before M is derived.
                        // Text that does not parse throws into the empty catch.
                        if (Convert.ToDouble(pLL2R0TextBox.Text) >= 0 && Convert.ToDouble(pLL2R0TextBox.Text) <= 511)
                        {
                            // M = round((N * 2^P - R) / Q) uses the current N box, not lastN2_0.
                            // Example: N 300, P 3 and Q 24 with a new R of 100 give round(2300 /
                            // 24) = round(95.83) = 96.
                            m_Operation = Math.Round((Convert.ToDouble(pLL2N0TextBox.Text) * Math.Pow(2, Convert.ToDouble(pLL2P0TextBox.Text)) - Convert.ToDouble(pLL2R0TextBox.Text)) / Convert.ToDouble(pLL2Q0TextBox.Text));
                            // With Fin 50, fVCO2 = 50 * 300 / 96 = 156.25, which falls in band 2
                            // below.
                            fVCO2 = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL2N0TextBox.Text) / m_Operation);
                            // Because && binds tighter than ||, a cleared validation box accepts
                            // the R with no check on fVCO2 or M. With the box checked, fVCO2 must
                            // be 80 to 230 and M must be 1 to 511.
                            if (fVCO2 >= 80 && fVCO2 <= 230 && m_Operation >= 1 && m_Operation <= 511 || !Program.mainForm.validationCheckBox.Checked)
                            {
                                // lastR2_0 is updated before the writes, so a later revert of R
                                // restores this value.
                                lastR2_0 = pLL2R0TextBox.Text;
                                DevSelectForm.memory.ReadRegisterFromMemory(41, ref directRegisterValue0);
                                // R is split the same way as in the N handlers. Bits 8 to 5 go to
                                // the low nibble of register 41 and bits 4 to 0 go to the top five
                                // bits of register 42, with the other bits kept. N's nibble in 41
                                // and Q's bits in 42 are untouched.
                                directRegisterValue0 = (directRegisterValue0 & 0xF0) | ((Convert.ToUInt32(pLL2R0TextBox.Text) & 0x1E0) >> 5);
                                DevSelectForm.memory.WriteRegisterToMemory(41, directRegisterValue0);
                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                if (liveUpdateCheckBox.Checked)
                                {
                                    DevSelectForm.memory.WriteRegisterToEVM(41, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                }
                                DevSelectForm.memory.ReadRegisterFromMemory(42, ref directRegisterValue0);
                                directRegisterValue0 = (directRegisterValue0 & 0x7) | ((Convert.ToUInt32(pLL2R0TextBox.Text) & 0x1F) << 3);
                                DevSelectForm.memory.WriteRegisterToMemory(42, directRegisterValue0);
                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                if (liveUpdateCheckBox.Checked)
                                {
                                    DevSelectForm.memory.WriteRegisterToEVM(42, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                }
                                if (fVCO2 < 125)
                                    fVCO2_0ComboBox.SelectedIndex = 0;
                                else if (fVCO2 >= 125 && fVCO2 < 150)
                                    fVCO2_0ComboBox.SelectedIndex = 1;
                                else if (fVCO2 >= 150 && fVCO2 < 175)
                                    fVCO2_0ComboBox.SelectedIndex = 2;
                                else if (fVCO2 >= 175)
                                    fVCO2_0ComboBox.SelectedIndex = 3;

                                if (pLL2_0GroupBox.ForeColor == Color.RoyalBlue)
                                {
                                    // Only the main form's VCO frequency and M are refreshed,
                                    // because N2 does not change when R is edited.
                                    Program.mainForm.fVCO2TextBox.Text = Convert.ToString(fVCO2);

                                    if (fVCO2 < 125)
                                        Program.mainForm.fvco12ComboBox.SelectedIndex = 0;
                                    else if (fVCO2 >= 125 && fVCO2 < 150)
                                        Program.mainForm.fvco12ComboBox.SelectedIndex = 1;
                                    else if (fVCO2 >= 150 && fVCO2 < 175)
                                        Program.mainForm.fvco12ComboBox.SelectedIndex = 2;
                                    else if (fVCO2 >= 175)
                                        Program.mainForm.fvco12ComboBox.SelectedIndex = 3;

                                    // The main form's M box gets the rounded M, 96 in the example.
                                    // The N handlers give it the result of an unrounded division
                                    // instead.
                                    Program.mainForm.m2TextBox.Text = Convert.ToString(m_Operation);
                                    Program.mainForm.lastM2 = Program.mainForm.m2TextBox.Text;
                                    Program.mainForm.lastFVCO2 = Convert.ToString(fVCO2);
                                    Program.mainForm.RefreshOutputs();
                                }
                            }
                            else
                            {
                                // Either message can appear, or both. Then R reverts to lastR2_0
                                // and no register changes.
                                if (fVCO2 < 80 || fVCO2 > 230)
                                    MessageBox.Show("Fvco  = " + fVCO2 + ", value is out of range (80 - 230).");
                                if (m_Operation < 1 || m_Operation > 511)
                                    MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");
                                pLL2R0TextBox.Text = lastR2_0;
                            }
                        }
                        else
                        {
                            // An R outside 0 to 511 is rejected before M is derived, so neither
                            // fVCO2 nor the main form is touched.
                            MessageBox.Show("R  = " + pLL2R0TextBox.Text + ", value is out of range (0 - 511).");
                            pLL2R0TextBox.Text = lastR2_0;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// This is the Enter-key version of the R Leave handler, and it acts only while the form is
        /// visible. Neither handler compares against lastR2_0, so pressing Enter and then leaving
        /// the box writes the same R bits to registers 41 and 42 a second time.
        /// </summary>
        private void pLL2R0TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            double fVCO2;

            try
            {
                if (this.Visible)
                {
                    // Only Enter, character 13, triggers the update. Other keys return without any
                    // action.
                    if (e.KeyChar.Equals((char)13))
                    {
                        if (pLL2R0TextBox.Text == "" || pLL2R0TextBox.Text == "NaN")
                            pLL2R0TextBox.Text = lastR2_0;

                        else
                        {
                            if (Convert.ToDouble(pLL2R0TextBox.Text) >= 0 && Convert.ToDouble(pLL2R0TextBox.Text) <= 511)
                            {
                                // The M derivation is the same as in the R Leave handler. For
                                // example, N 300, P 3, Q 24 and R 100 give M 96.
                                m_Operation = Math.Round((Convert.ToDouble(pLL2N0TextBox.Text) * Math.Pow(2, Convert.ToDouble(pLL2P0TextBox.Text)) - Convert.ToDouble(pLL2R0TextBox.Text)) / Convert.ToDouble(pLL2Q0TextBox.Text));
                                fVCO2 = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL2N0TextBox.Text) / m_Operation);
                                // A cleared validation box again accepts any R from 0 to 511
                                // without checking fVCO2 or M.
                                if (fVCO2 >= 80 && fVCO2 <= 230 && m_Operation >= 1 && m_Operation <= 511 || !Program.mainForm.validationCheckBox.Checked)
                                {
                                    lastR2_0 = pLL2R0TextBox.Text;
                                    DevSelectForm.memory.ReadRegisterFromMemory(41, ref directRegisterValue0);
                                    // The R bit layout is the same as in every handler here: bits
                                    // 8 to 5 go to the low nibble of register 41.
                                    directRegisterValue0 = (directRegisterValue0 & 0xF0) | ((Convert.ToUInt32(pLL2R0TextBox.Text) & 0x1E0) >> 5);
                                    DevSelectForm.memory.WriteRegisterToMemory(41, directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(41, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }
                                    DevSelectForm.memory.ReadRegisterFromMemory(42, ref directRegisterValue0);
                                    // R bits 4 to 0 go to bits 7 to 3 of register 42, and bits 2
                                    // to 0 are kept for Q.
                                    directRegisterValue0 = (directRegisterValue0 & 0x7) | ((Convert.ToUInt32(pLL2R0TextBox.Text) & 0x1F) << 3);
                                    DevSelectForm.memory.WriteRegisterToMemory(42, directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(42, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }
                                    if (fVCO2 < 125)
                                        fVCO2_0ComboBox.SelectedIndex = 0;
                                    else if (fVCO2 >= 125 && fVCO2 < 150)
                                        fVCO2_0ComboBox.SelectedIndex = 1;
                                    else if (fVCO2 >= 150 && fVCO2 < 175)
                                        fVCO2_0ComboBox.SelectedIndex = 2;
                                    else if (fVCO2 >= 175)
                                        fVCO2_0ComboBox.SelectedIndex = 3;

                                    if (pLL2_0GroupBox.ForeColor == Color.RoyalBlue)
                                    {
                                        Program.mainForm.fVCO2TextBox.Text = Convert.ToString(fVCO2);

                                        if (fVCO2 < 125)
                                            Program.mainForm.fvco12ComboBox.SelectedIndex = 0;
                                        else if (fVCO2 >= 125 && fVCO2 < 150)
                                            Program.mainForm.fvco12ComboBox.SelectedIndex = 1;
                                        else if (fVCO2 >= 150 && fVCO2 < 175)
                                            Program.mainForm.fvco12ComboBox.SelectedIndex = 2;
                                        else if (fVCO2 >= 175)
                                            Program.mainForm.fvco12ComboBox.SelectedIndex = 3;

                                        // As in the Leave handler, the main form receives the
                                        // rounded M, and its N2 box is left alone.
                                        Program.mainForm.m2TextBox.Text = Convert.ToString(m_Operation);
                                        Program.mainForm.lastM2 = Program.mainForm.m2TextBox.Text;
                                        Program.mainForm.lastFVCO2 = Convert.ToString(fVCO2);
                                        Program.mainForm.RefreshOutputs();
                                    }
                                }
                                else
                                {
                                    if (fVCO2 < 80 || fVCO2 > 230)
                                        MessageBox.Show("Fvco  = " + fVCO2 + ", value is out of range (80 - 230).");
                                    if (m_Operation < 1 || m_Operation > 511)
                                        MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");
                                    // On failure R reverts, and M, the main form and the registers
                                    // keep their previous state.
                                    pLL2R0TextBox.Text = lastR2_0;
                                }
                            }
                            else
                            {
                                MessageBox.Show("R  = " + pLL2R0TextBox.Text + ", value is out of range (0 - 511).");
                                pLL2R0TextBox.Text = lastR2_0;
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
        /// Edits of Q go to the wizard form's ValidateIntegerTextBox, but only when
        /// Program.wizardForm is not null.
        /// </summary>
        private void pLL2Q0TextBox_TextChanged(object sender, EventArgs e)
        {
            if (Program.wizardForm != null)
                Program.wizardForm.ValidateIntegerTextBox(pLL2Q0TextBox);
        }
    }
}
