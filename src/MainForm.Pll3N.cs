/*
 * Turns an N3 value typed into n3TextBox into PLL3 register bytes and a displayed VCO frequency,
 * and keeps the direct-register form and the FVCO band combo boxes in step with it. The
 * focus-leave handler and the Enter-key handler run the same chain. They check N against 1..4095,
 * then Fin*N/M against 80..230 unless validation is off. They split N and the derived P, Q and R
 * into registers 56..59 or 60..63, then show the frequency and pick a band. Each byte goes to the
 * memory image, then the bit viewer, and to the EVM only when lifeUpdateCheckBox is checked.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZedGraph;
using System.Timers;
using System.Management;

namespace CDCE949Project
{
    public partial class MainForm : Form
    {
        private void n3TextBox_Leave(object sender, EventArgs e)
        {
            try
            {
                // Focus changes while the form is hidden do nothing at all, not even the
                // humanClick reset at the end.
                if (this.Visible)
                {
                    // lastN3 holds the last accepted N3 text, so blank input quietly falls back to
                    // the previous value.
                    if (n3TextBox.Text == "" || n3TextBox.Text == "NaN") n3TextBox.Text = lastN3;
                    else
                    {
                        // N3 is split across 8 + 4 register bits below, so 4095, the largest
                        // 12-bit value, is the top of the accepted range.
                        if (Convert.ToDouble(n3TextBox.Text) >= 1 && Convert.ToDouble(n3TextBox.Text) <= 4095)
                        {
                            // If the N value is valid then calculate the FVCO for validation.
                            tempFVCO = Convert.ToDouble(FinTextBox.Text) * ((Convert.ToDouble(n3TextBox.Text)) / (Convert.ToDouble(m3TextBox.Text)));
                            // tempFVCO is Fin * N / M. For example, Fin 25, N 8 and M 1 give 200,
                            // which is inside the 80..230 window. With validationCheckBox
                            // unchecked, any frequency passes and the N range check above is the
                            // only limit.
                            if (( tempFVCO >= 80 && tempFVCO <= 230 ) ||
                                ( !Program.mainForm.validationCheckBox.Checked ))
                            {
                                // When there is no wizard form, an accepted value falls through
                                // with nothing written. lastN3 keeps its old value, so the same
                                // text is processed again on a later leave.
                                if (Program.wizardForm != null)
                                {
                                    // Skipping an unchanged N avoids rewriting every register each
                                    // time focus merely passes through the box. It also means the
                                    // Enter handler's commit turns the following Leave into a
                                    // no-op.
                                    if (n3TextBox.Text != lastN3)
                                    {
                                        // outputM is shown in the R box, outputV in the Q box and
                                        // outputP in the P box of the direct-register form.
                                        UInt32 outputM;
                                        UInt32 outputP;
                                        UInt32 outputV;

                                        // The PLL3 block whose group box is drawn RoyalBlue is the
                                        // one being edited. Block 0 uses registers 56..59 and
                                        // block 1 uses 60..63. If neither box is RoyalBlue, no
                                        // register is written, but the FVCO display, lastN3 and
                                        // the band combo below still update.
                                        if (directRegisterForm.pLL3_0GroupBox.ForeColor == Color.RoyalBlue)
                                        {
                                            // Copies N into the direct-register form and its saved
                                            // last value, so both forms show the same committed N
                                            // for block 0.
                                            directRegisterForm.pLL3N0TextBox.Text = n3TextBox.Text;
                                            directRegisterForm.lastN3_0 = n3TextBox.Text;

                                            DevSelectForm.memory.ReadRegisterFromMemory(56, ref registerValue0);
                                            // Register 56 is rebuilt entirely from N bits 11..4;
                                            // the byte just read is replaced, not merged. For
                                            // example, N = 300 (0x12C) gives 0x12.
                                            registerValue0 = ((Convert.ToUInt32(n3TextBox.Text)) & 0xFF0) >> 4;
                                            DevSelectForm.memory.WriteRegisterToMemory(56, registerValue0);
                                            // The bit viewer is redrawn after each memory write so
                                            // it always shows the current image.
                                            bitViewerForm.RefreshAllBits();
                                            // Only with lifeUpdateCheckBox checked does the byte
                                            // also go to the board, through the handle of the
                                            // device selected by deviceIndex. Otherwise the change
                                            // exists only in the memory image.
                                            if (lifeUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(56, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            DevSelectForm.memory.ReadRegisterFromMemory(57, ref registerValue0);
                                            // The upper nibble of register 57 takes N bits 3..0,
                                            // and the lower nibble, which holds the top of R, is
                                            // kept by the 0x0F mask. N = 300 puts 0xC in the upper
                                            // nibble.
                                            registerValue0 = ((registerValue0) & 0x0F) | ((Convert.ToUInt32(n3TextBox.Text) & 0x0F) << 4);
                                            DevSelectForm.memory.WriteRegisterToMemory(57, registerValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (lifeUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(57, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            //Calculate M, P, and V.
                                            outputP = (UInt32)Math.Max(0, 4 - (int)Math.Log((Convert.ToDouble(n3TextBox.Text) / Convert.ToDouble(m3TextBox.Text)), 2));
                                            // P is 4 minus the truncated log2(N/M), clamped at 0.
                                            // With N 10 and M 3, log2(3.33) = 1.74 truncates to 1,
                                            // so P = 3. Any N/M of 32 or more gives P = 0. V is
                                            // then N * 2^P / M truncated: 10 * 8 / 3 = 26.67
                                            // becomes 26.
                                            outputV = (UInt32)(Convert.ToDouble(n3TextBox.Text) * Math.Pow(2, outputP) / Convert.ToDouble(m3TextBox.Text));
                                            // R is what is left of N * 2^P after taking M * V, so
                                            // N * 2^P = M * V + R and 0 <= R < M. In the example,
                                            // 80 - 3 * 26 = 2.
                                            outputM = (UInt32)(Convert.ToDouble(n3TextBox.Text) * Math.Pow(2, outputP) - Convert.ToDouble(m3TextBox.Text) * outputV);

                                            // The register steps below re-parse R, Q and P from
                                            // these text boxes, so the boxes must be filled before
                                            // those writes.
                                            directRegisterForm.pLL3R0TextBox.Text = Convert.ToString(outputM);
                                            directRegisterForm.pLL3Q0TextBox.Text = Convert.ToString(outputV);
                                            directRegisterForm.pLL3P0TextBox.Text = Convert.ToString(outputP);

                                            // Records R, Q and P as the direct-register form's
                                            // last accepted block-0 values.
                                            directRegisterForm.lastR3_0 = directRegisterForm.pLL3R0TextBox.Text;
                                            directRegisterForm.lastQ3_0 = directRegisterForm.pLL3Q0TextBox.Text;
                                            directRegisterForm.lastP3_0 = directRegisterForm.pLL3P0TextBox.Text;

                                            DevSelectForm.memory.ReadRegisterFromMemory(57, ref registerValue0);
                                            // The low nibble of register 57 gets R bits 8..5,
                                            // while the 0xF0 mask keeps the N nibble written just
                                            // above. That is why 57 is read back from memory again
                                            // here. R = 2 gives 0.
                                            registerValue0 = ((registerValue0) & 0xF0) | ((Convert.ToUInt32(directRegisterForm.pLL3R0TextBox.Text) & 0x1E0) >> 5);
                                            DevSelectForm.memory.WriteRegisterToMemory(57, registerValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (lifeUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(57, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            DevSelectForm.memory.ReadRegisterFromMemory(58, ref registerValue0);
                                            // Register 58 bits 7..3 take R bits 4..0, and bits
                                            // 2..0 are kept for Q. R = 2 gives 0x10 in the top
                                            // five bits.
                                            registerValue0 = ((registerValue0) & 0x07) | ((Convert.ToUInt32(directRegisterForm.pLL3R0TextBox.Text) & 0x1F) << 3);
                                            DevSelectForm.memory.WriteRegisterToMemory(58, registerValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (lifeUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(58, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            DevSelectForm.memory.ReadRegisterFromMemory(58, ref registerValue0);
                                            // Bits 2..0 of register 58 take Q bits 5..3, keeping
                                            // the R bits just written. Q = 26 (binary 011010) puts
                                            // 3 there.
                                            registerValue0 = ((registerValue0) & 0xF8) | ((Convert.ToUInt32(directRegisterForm.pLL3Q0TextBox.Text) & 0x38) >> 3);
                                            DevSelectForm.memory.WriteRegisterToMemory(58, registerValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (lifeUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(58, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            DevSelectForm.memory.ReadRegisterFromMemory(59, ref registerValue0);
                                            // Register 59 bits 7..5 take Q bits 2..0, so Q spans
                                            // six bits across 58 and 59, and any higher Q bits are
                                            // dropped by the masks. Q = 26 puts binary 010 there,
                                            // which is 0x40.
                                            registerValue0 = ((registerValue0) & 0x1F) | ((Convert.ToUInt32(directRegisterForm.pLL3Q0TextBox.Text) & 0x07) << 5);
                                            DevSelectForm.memory.WriteRegisterToMemory(59, registerValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (lifeUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(59, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            // The 0xE3 mask clears only bits 4..2. P is written
                                            // into bits 4..2, and bits 7..5, which hold Q, plus
                                            // bits 1..0 are left intact.
                                            DevSelectForm.memory.ReadRegisterFromMemory(59, ref registerValue0);
                                            // With P = 3, the field value shifted into place is
                                            // 0x0C.
                                            registerValue0 = ((registerValue0) & 0xE3) | ((Convert.ToUInt32(directRegisterForm.pLL3P0TextBox.Text) & 0x07) << 2);
                                            DevSelectForm.memory.WriteRegisterToMemory(59, registerValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (lifeUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(59, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }
                                        }
                                        else if (directRegisterForm.pLL3_1GroupBox.ForeColor == Color.RoyalBlue)
                                        {
                                            // Block 1 uses the same layout shifted by four
                                            // registers. N goes in 60 and 61, R in 61 and 62, Q in
                                            // 62 and 63, and P in 63.
                                            directRegisterForm.pLL3N1TextBox.Text = n3TextBox.Text;
                                            directRegisterForm.lastN3_1 = n3TextBox.Text;
                                            DevSelectForm.memory.ReadRegisterFromMemory(60, ref registerValue0);
                                            // Register 60 is overwritten whole with N bits 11..4,
                                            // as register 56 is for block 0.
                                            registerValue0 = ((Convert.ToUInt32(n3TextBox.Text)) & 0xFF0) >> 4;
                                            DevSelectForm.memory.WriteRegisterToMemory(60, registerValue0);
                                            bitViewerForm.RefreshAllBits();
                                            if (lifeUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(60, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            DevSelectForm.memory.ReadRegisterFromMemory(61, ref registerValue0);
                                            // The upper nibble of register 61 takes N bits 3..0,
                                            // and its lower nibble is kept for the top of R.
                                            registerValue0 = ((registerValue0) & 0x0F) | ((Convert.ToUInt32(n3TextBox.Text) & 0x0F) << 4);
                                            DevSelectForm.memory.WriteRegisterToMemory(61, registerValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (lifeUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(61, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            //Calculate M, P, and V.
                                            outputP = (UInt32)Math.Max(0, 4 - (int)Math.Log((Convert.ToDouble(n3TextBox.Text) / Convert.ToDouble(m3TextBox.Text)), 2));
                                            // Same P and V derivation as block 0. For example, N 8
                                            // and M 1 give log2 = 3, so P = 1, and V = 8 * 2 / 1 =
                                            // 16.
                                            outputV = (UInt32)(Convert.ToDouble(n3TextBox.Text) * Math.Pow(2, outputP) / Convert.ToDouble(m3TextBox.Text));
                                            // In that example R is 16 - 1 * 16 = 0, since N/M is a
                                            // whole number.
                                            outputM = (UInt32)(Convert.ToDouble(n3TextBox.Text) * Math.Pow(2, outputP) - Convert.ToDouble(m3TextBox.Text) * outputV);

                                            directRegisterForm.pLL3R1TextBox.Text = Convert.ToString(outputM);
                                            directRegisterForm.pLL3Q1TextBox.Text = Convert.ToString(outputV);
                                            directRegisterForm.pLL3P1TextBox.Text = Convert.ToString(outputP);

                                            directRegisterForm.lastR3_1 = directRegisterForm.pLL3R1TextBox.Text;
                                            directRegisterForm.lastQ3_1 = directRegisterForm.pLL3Q1TextBox.Text;
                                            directRegisterForm.lastP3_1 = directRegisterForm.pLL3P1TextBox.Text;

                                            DevSelectForm.memory.ReadRegisterFromMemory(61, ref registerValue0);
                                            // The low nibble of register 61 takes R bits 8..5, on
                                            // top of the N nibble written above.
                                            registerValue0 = ((registerValue0) & 0xF0) | ((Convert.ToUInt32(directRegisterForm.pLL3R1TextBox.Text) & 0x1E0) >> 5);
                                            DevSelectForm.memory.WriteRegisterToMemory(61, registerValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (lifeUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(61, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            DevSelectForm.memory.ReadRegisterFromMemory(62, ref registerValue0);
                                            // Register 62 bits 7..3 take R bits 4..0, and the low
                                            // three bits are kept for Q.
                                            registerValue0 = ((registerValue0) & 0x07) | ((Convert.ToUInt32(directRegisterForm.pLL3R1TextBox.Text) & 0x1F) << 3);
                                            DevSelectForm.memory.WriteRegisterToMemory(62, registerValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (lifeUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(62, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            DevSelectForm.memory.ReadRegisterFromMemory(62, ref registerValue0);
                                            // Bits 2..0 of register 62 take Q bits 5..3. Q = 16
                                            // (binary 010000) puts 2 there.
                                            registerValue0 = ((registerValue0) & 0xF8) | ((Convert.ToUInt32(directRegisterForm.pLL3Q1TextBox.Text) & 0x38) >> 3);
                                            DevSelectForm.memory.WriteRegisterToMemory(62, registerValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (lifeUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(62, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            DevSelectForm.memory.ReadRegisterFromMemory(63, ref registerValue0);
                                            // Register 63 bits 7..5 take Q bits 2..0; Q = 16
                                            // leaves them 0.
                                            registerValue0 = ((registerValue0) & 0x1F) | ((Convert.ToUInt32(directRegisterForm.pLL3Q1TextBox.Text) & 0x07) << 5);
                                            DevSelectForm.memory.WriteRegisterToMemory(63, registerValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (lifeUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(63, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            // P goes into bits 4..2 of register 63, and the Q
                                            // field and bits 1..0 are kept.
                                            DevSelectForm.memory.ReadRegisterFromMemory(63, ref registerValue0);
                                            registerValue0 = ((registerValue0) & 0xE3) | ((Convert.ToUInt32(directRegisterForm.pLL3P1TextBox.Text) & 0x07) << 2);
                                            DevSelectForm.memory.WriteRegisterToMemory(63, registerValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (lifeUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(63, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }
                                        }

                                        // Display the results.
                                        fVCO3TextBox.Text = (Convert.ToString((Convert.ToDouble(FinTextBox.Text)) * ((Convert.ToDouble(n3TextBox.Text)) / (Convert.ToDouble(m3TextBox.Text)))));

                                        // Save the new values.
                                        lastFVCO3 = fVCO3TextBox.Text;
                                        // lastN3 is set only after the writes, marking N as
                                        // committed, and lastFVCO3 likewise stores the frequency
                                        // just shown. The fVCO3TextBox assignment above raises its
                                        // TextChanged handler, which runs the numeric check.
                                        lastN3 = n3TextBox.Text;

                                        // Chooses the FVCO band: below 125 is index 0, 125 up to
                                        // 150 is 1, 150 up to 175 is 2, and 175 or more is 3. Fin
                                        // 25, N 6 and M 1 give 150, so index 2. A changed index
                                        // fires fvco13ComboBox_SelectedIndexChanged, which
                                        // forwards the band to the direct-register form.
                                        if (Convert.ToDouble(FinTextBox.Text) * ((Convert.ToDouble(n3TextBox.Text)) / (Convert.ToDouble(m3TextBox.Text))) < 125) fvco13ComboBox.SelectedIndex = 0;
                                        else if (Convert.ToDouble(FinTextBox.Text) * ((Convert.ToDouble(n3TextBox.Text)) / (Convert.ToDouble(m3TextBox.Text))) >= 125 & Convert.ToDouble(FinTextBox.Text) * ((Convert.ToDouble(n3TextBox.Text)) / (Convert.ToDouble(m3TextBox.Text))) < 150) fvco13ComboBox.SelectedIndex = 1;
                                        else if (Convert.ToDouble(FinTextBox.Text) * ((Convert.ToDouble(n3TextBox.Text)) / (Convert.ToDouble(m3TextBox.Text))) >= 150 & Convert.ToDouble(FinTextBox.Text) * ((Convert.ToDouble(n3TextBox.Text)) / (Convert.ToDouble(m3TextBox.Text))) < 175) fvco13ComboBox.SelectedIndex = 2;
                                        else if (Convert.ToDouble(FinTextBox.Text) * ((Convert.ToDouble(n3TextBox.Text)) / (Convert.ToDouble(m3TextBox.Text))) >= 175) fvco13ComboBox.SelectedIndex = 3;

                                        // Update the output in the calculator page.
                                        RefreshOutputs();
                                    }
                                }
                            }
                            else
                            {
                                // Rejected frequency: the check comes before any write, so
                                // registers stay as they were and only the text box is restored.
                                MessageBox.Show("FVCO3 = " + tempFVCO + ", value is out of range (80MHz - 230 MHz)");
                                n3TextBox.Text = lastN3;
                            }
                        }
                        else
                        {
                            // Rejected N: the same rollback to lastN3, with no register or display
                            // change.
                            MessageBox.Show("N3 = " + n3TextBox.Text + ", value is out of range (1 - 4095).");
                            n3TextBox.Text = lastN3;
                        }
                    }
                    // The reset runs after every visible pass that does not throw, whether the
                    // value was accepted, rejected or unchanged.
                    humanClick = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// Commits N3 when Enter is pressed, running the same checks, register split and display
        /// update as n3TextBox_Leave. Other keys pass through untouched. This handler does not
        /// clear humanClick. Because it sets lastN3, the Leave that follows when focus moves finds
        /// nothing changed and writes nothing. Any change to the register layout has to be made in
        /// both handlers, or Enter and focus-leave would write different bytes.
        /// </summary>
        private void n3TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (this.Visible)
                {
                    // Character 13 is the carriage return sent by the Enter key.
                    if (e.KeyChar == (char)13)
                    {
                        if (n3TextBox.Text == "" || n3TextBox.Text == "NaN") n3TextBox.Text = lastN3;
                        else
                        {
                            // Same 1..4095 window as on focus leave; a value such as 5000 shows a
                            // message and restores lastN3.
                            if (Convert.ToDouble(n3TextBox.Text) >= 1 && Convert.ToDouble(n3TextBox.Text) <= 4095)
                            {
                                // If the N value is valid then calculate the FVCO for validation.
                                tempFVCO = Convert.ToDouble(FinTextBox.Text) * ((Convert.ToDouble(n3TextBox.Text)) / (Convert.ToDouble(m3TextBox.Text)));
                                // Fin * N / M must fall in 80..230 unless validationCheckBox is
                                // unchecked. Fin 10, N 5 and M 1 give 50, which is refused while
                                // validation is on.
                                if ( (tempFVCO >= 80 && tempFVCO <= 230) || 
                                     (!Program.mainForm.validationCheckBox.Checked) )
                                {
                                    // Without the wizard form, Enter does nothing more and lastN3
                                    // stays unchanged.
                                    if (Program.wizardForm != null)
                                    {
                                        // Pressing Enter twice with the same text rewrites nothing
                                        // the second time.
                                        if (n3TextBox.Text != lastN3)
                                        {
                                            UInt32 outputM;
                                            UInt32 outputP;
                                            UInt32 outputV;

                                            // Chooses between block 0 (registers 56..59) and block
                                            // 1 (60..63) by which group box is RoyalBlue.
                                            if (directRegisterForm.pLL3_0GroupBox.ForeColor == Color.RoyalBlue)
                                            {
                                                directRegisterForm.pLL3N0TextBox.Text = n3TextBox.Text;
                                                directRegisterForm.lastN3_0 = n3TextBox.Text;

                                                DevSelectForm.memory.ReadRegisterFromMemory(56, ref registerValue0);
                                                // Register 56 receives N bits 11..4 as a complete
                                                // byte.
                                                registerValue0 = ((Convert.ToUInt32(n3TextBox.Text)) & 0xFF0) >> 4;
                                                DevSelectForm.memory.WriteRegisterToMemory(56, registerValue0);
                                                bitViewerForm.RefreshAllBits();
                                                // Memory always changes; the board changes only when
                                                // live update is checked.
                                                if (lifeUpdateCheckBox.Checked == true)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(56, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                DevSelectForm.memory.ReadRegisterFromMemory(57, ref registerValue0);
                                                // N bits 3..0 go in the upper nibble of register 57,
                                                // and the lower nibble is kept.
                                                registerValue0 = ((registerValue0) & 0x0F) | ((Convert.ToUInt32(n3TextBox.Text) & 0x0F) << 4);
                                                DevSelectForm.memory.WriteRegisterToMemory(57, registerValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if (lifeUpdateCheckBox.Checked == true)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(57, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                //Calculate M, P, and V.
                                                outputP = (UInt32)Math.Max(0, 4 - (int)Math.Log((Convert.ToDouble(n3TextBox.Text) / Convert.ToDouble(m3TextBox.Text)), 2));
                                                // V = floor(N * 2^P / M), where P = 4 - floor(log2(N
                                                // / M)), not below 0.
                                                outputV = (UInt32)(Convert.ToDouble(n3TextBox.Text) * Math.Pow(2, outputP) / Convert.ToDouble(m3TextBox.Text));
                                                // R is N * 2^P minus M * V. With N 100 and M 7, P is
                                                // 4 - 3 = 1, V is 200 / 7 = 28, and R is 200 - 196 =
                                                // 4.
                                                outputM = (UInt32)(Convert.ToDouble(n3TextBox.Text) * Math.Pow(2, outputP) - Convert.ToDouble(m3TextBox.Text) * outputV);

                                                // The register steps below read R, Q and P back from
                                                // these boxes, so the order matters.
                                                directRegisterForm.pLL3R0TextBox.Text = Convert.ToString(outputM);
                                                directRegisterForm.pLL3Q0TextBox.Text = Convert.ToString(outputV);
                                                directRegisterForm.pLL3P0TextBox.Text = Convert.ToString(outputP);

                                                directRegisterForm.lastR3_0 = directRegisterForm.pLL3R0TextBox.Text;
                                                directRegisterForm.lastQ3_0 = directRegisterForm.pLL3Q0TextBox.Text;
                                                directRegisterForm.lastP3_0 = directRegisterForm.pLL3P0TextBox.Text;

                                                DevSelectForm.memory.ReadRegisterFromMemory(57, ref registerValue0);
                                                // R bits 8..5 go in the low nibble of register 57,
                                                // on top of the N bits written above. R = 4 gives 0.
                                                registerValue0 = ((registerValue0) & 0xF0) | ((Convert.ToUInt32(directRegisterForm.pLL3R0TextBox.Text) & 0x1E0) >> 5);
                                                DevSelectForm.memory.WriteRegisterToMemory(57, registerValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if (lifeUpdateCheckBox.Checked == true)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(57, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                DevSelectForm.memory.ReadRegisterFromMemory(58, ref registerValue0);
                                                // R bits 4..0 go in register 58 bits 7..3. R = 4
                                                // gives 0x20.
                                                registerValue0 = ((registerValue0) & 0x07) | ((Convert.ToUInt32(directRegisterForm.pLL3R0TextBox.Text) & 0x1F) << 3);
                                                DevSelectForm.memory.WriteRegisterToMemory(58, registerValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if (lifeUpdateCheckBox.Checked == true)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(58, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                DevSelectForm.memory.ReadRegisterFromMemory(58, ref registerValue0);
                                                // Q bits 5..3 go in register 58 bits 2..0. Q = 28
                                                // (binary 011100) gives 3.
                                                registerValue0 = ((registerValue0) & 0xF8) | ((Convert.ToUInt32(directRegisterForm.pLL3Q0TextBox.Text) & 0x38) >> 3);
                                                DevSelectForm.memory.WriteRegisterToMemory(58, registerValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if (lifeUpdateCheckBox.Checked == true)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(58, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                DevSelectForm.memory.ReadRegisterFromMemory(59, ref registerValue0);
                                                // Q bits 2..0 go in register 59 bits 7..5. Q = 28
                                                // gives binary 100, which is 0x80.
                                                registerValue0 = ((registerValue0) & 0x1F) | ((Convert.ToUInt32(directRegisterForm.pLL3Q0TextBox.Text) & 0x07) << 5);
                                                DevSelectForm.memory.WriteRegisterToMemory(59, registerValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if (lifeUpdateCheckBox.Checked == true)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(59, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                // The read picks up the Q bits just written, so the
                                                // P write that follows preserves them.
                                                DevSelectForm.memory.ReadRegisterFromMemory(59, ref registerValue0);
                                                // P goes into bits 4..2 of register 59, leaving Q
                                                // and bits 1..0 unchanged.
                                                registerValue0 = ((registerValue0) & 0xE3) | ((Convert.ToUInt32(directRegisterForm.pLL3P0TextBox.Text) & 0x07) << 2);
                                                DevSelectForm.memory.WriteRegisterToMemory(59, registerValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if (lifeUpdateCheckBox.Checked == true)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(59, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }
                                            }
                                            else if (directRegisterForm.pLL3_1GroupBox.ForeColor == Color.RoyalBlue)
                                            {
                                                directRegisterForm.pLL3N1TextBox.Text = n3TextBox.Text;
                                                directRegisterForm.lastN3_1 = n3TextBox.Text;
                                                DevSelectForm.memory.ReadRegisterFromMemory(60, ref registerValue0);
                                                // Block 1: register 60 gets N bits 11..4 whole.
                                                registerValue0 = ((Convert.ToUInt32(n3TextBox.Text)) & 0xFF0) >> 4;
                                                DevSelectForm.memory.WriteRegisterToMemory(60, registerValue0);
                                                bitViewerForm.RefreshAllBits();
                                                if (lifeUpdateCheckBox.Checked == true)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(60, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                DevSelectForm.memory.ReadRegisterFromMemory(61, ref registerValue0);
                                                // The upper nibble of register 61 takes N bits 3..0.
                                                registerValue0 = ((registerValue0) & 0x0F) | ((Convert.ToUInt32(n3TextBox.Text) & 0x0F) << 4);
                                                DevSelectForm.memory.WriteRegisterToMemory(61, registerValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if (lifeUpdateCheckBox.Checked == true)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(61, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                //Calculate M, P, and V.
                                                outputP = (UInt32)Math.Max(0, 4 - (int)Math.Log((Convert.ToDouble(n3TextBox.Text) / Convert.ToDouble(m3TextBox.Text)), 2));
                                                // P and V are derived as for block 0; an N/M below 1
                                                // gives a negative log, so P rises above 4. For
                                                // example, N/M = 0.5 gives P = 5.
                                                outputV = (UInt32)(Convert.ToDouble(n3TextBox.Text) * Math.Pow(2, outputP) / Convert.ToDouble(m3TextBox.Text));
                                                // R stays below M because V is the truncated
                                                // quotient of N * 2^P by M.
                                                outputM = (UInt32)(Convert.ToDouble(n3TextBox.Text) * Math.Pow(2, outputP) - Convert.ToDouble(m3TextBox.Text) * outputV);

                                                directRegisterForm.pLL3R1TextBox.Text = Convert.ToString(outputM);
                                                directRegisterForm.pLL3Q1TextBox.Text = Convert.ToString(outputV);
                                                directRegisterForm.pLL3P1TextBox.Text = Convert.ToString(outputP);

                                                directRegisterForm.lastR3_1 = directRegisterForm.pLL3R1TextBox.Text;
                                                directRegisterForm.lastQ3_1 = directRegisterForm.pLL3Q1TextBox.Text;
                                                directRegisterForm.lastP3_1 = directRegisterForm.pLL3P1TextBox.Text;

                                                DevSelectForm.memory.ReadRegisterFromMemory(61, ref registerValue0);
                                                // R bits 8..5 go in the low nibble of register 61.
                                                registerValue0 = ((registerValue0) & 0xF0) | ((Convert.ToUInt32(directRegisterForm.pLL3R1TextBox.Text) & 0x1E0) >> 5);
                                                DevSelectForm.memory.WriteRegisterToMemory(61, registerValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if (lifeUpdateCheckBox.Checked == true)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(61, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                DevSelectForm.memory.ReadRegisterFromMemory(62, ref registerValue0);
                                                // R bits 4..0 go in register 62 bits 7..3.
                                                registerValue0 = ((registerValue0) & 0x07) | ((Convert.ToUInt32(directRegisterForm.pLL3R1TextBox.Text) & 0x1F) << 3);
                                                DevSelectForm.memory.WriteRegisterToMemory(62, registerValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if (lifeUpdateCheckBox.Checked == true)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(62, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                DevSelectForm.memory.ReadRegisterFromMemory(62, ref registerValue0);
                                                // Q bits 5..3 go in register 62 bits 2..0.
                                                registerValue0 = ((registerValue0) & 0xF8) | ((Convert.ToUInt32(directRegisterForm.pLL3Q1TextBox.Text) & 0x38) >> 3);
                                                DevSelectForm.memory.WriteRegisterToMemory(62, registerValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if (lifeUpdateCheckBox.Checked == true)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(62, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                DevSelectForm.memory.ReadRegisterFromMemory(63, ref registerValue0);
                                                // Q bits 2..0 go in register 63 bits 7..5.
                                                registerValue0 = ((registerValue0) & 0x1F) | ((Convert.ToUInt32(directRegisterForm.pLL3Q1TextBox.Text) & 0x07) << 5);
                                                DevSelectForm.memory.WriteRegisterToMemory(63, registerValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if (lifeUpdateCheckBox.Checked == true)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(63, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                // The read carries the Q bits just stored into the P
                                                // update below.
                                                DevSelectForm.memory.ReadRegisterFromMemory(63, ref registerValue0);
                                                // P goes into bits 4..2 of register 63.
                                                registerValue0 = ((registerValue0) & 0xE3) | ((Convert.ToUInt32(directRegisterForm.pLL3P1TextBox.Text) & 0x07) << 2);
                                                DevSelectForm.memory.WriteRegisterToMemory(63, registerValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if (lifeUpdateCheckBox.Checked == true)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(63, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }
                                            }

                                            // Display the results.
                                            fVCO3TextBox.Text = (Convert.ToString((Convert.ToDouble(FinTextBox.Text)) * ((Convert.ToDouble(n3TextBox.Text)) / (Convert.ToDouble(m3TextBox.Text)))));

                                            // Save the new values.
                                            lastFVCO3 = fVCO3TextBox.Text;
                                            // Committing lastN3 here is what makes the focus-leave
                                            // handler skip the same value afterwards.
                                            lastN3 = n3TextBox.Text;

                                            // Same band thresholds as on focus leave: 125, 150 and
                                            // 175 split FVCO into indices 0 to 3.
                                            if (Convert.ToDouble(FinTextBox.Text) * ((Convert.ToDouble(n3TextBox.Text)) / (Convert.ToDouble(m3TextBox.Text))) < 125) fvco13ComboBox.SelectedIndex = 0;
                                            else if (Convert.ToDouble(FinTextBox.Text) * ((Convert.ToDouble(n3TextBox.Text)) / (Convert.ToDouble(m3TextBox.Text))) >= 125 & Convert.ToDouble(FinTextBox.Text) * ((Convert.ToDouble(n3TextBox.Text)) / (Convert.ToDouble(m3TextBox.Text))) < 150) fvco13ComboBox.SelectedIndex = 1;
                                            else if (Convert.ToDouble(FinTextBox.Text) * ((Convert.ToDouble(n3TextBox.Text)) / (Convert.ToDouble(m3TextBox.Text))) >= 150 & Convert.ToDouble(FinTextBox.Text) * ((Convert.ToDouble(n3TextBox.Text)) / (Convert.ToDouble(m3TextBox.Text))) < 175) fvco13ComboBox.SelectedIndex = 2;
                                            else if (Convert.ToDouble(FinTextBox.Text) * ((Convert.ToDouble(n3TextBox.Text)) / (Convert.ToDouble(m3TextBox.Text))) >= 175) fvco13ComboBox.SelectedIndex = 3;

                                            // Update the output in the calculator page.
                                            RefreshOutputs();
                                        }
                                    }
                                }
                                else
                                {
                                    // The frequency is refused and the box is reset; nothing was
                                    // written before this point.
                                    MessageBox.Show("FVCO3 = " + tempFVCO + ", value is out of range (80MHz - 230 MHz)");
                                    n3TextBox.Text = lastN3;
                                }
                            }
                            else
                            {
                                // N is refused and the box is reset to the last accepted value.
                                MessageBox.Show("N3 = " + n3TextBox.Text + ", value is out of range (1 - 4095).");
                                n3TextBox.Text = lastN3;
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Copies the chosen FVCO band into the direct-register form's combo box for whichever PLL3
        /// block is RoyalBlue, using the same index. It acts only while controlLineSelectionFlag is
        /// set and the wizard form exists, and does nothing when neither block is highlighted.
        /// </summary>
        private void fvco13ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (controlLineSelectionFlag)
            {
                if (Program.wizardForm != null && directRegisterForm.pLL3_0GroupBox.ForeColor == Color.RoyalBlue) directRegisterForm.fVCO3_0ComboBox.SelectedIndex = fvco13ComboBox.SelectedIndex;
                else if (Program.wizardForm != null && directRegisterForm.pLL3_1GroupBox.ForeColor == Color.RoyalBlue) directRegisterForm.fVCO3_1ComboBox.SelectedIndex = fvco13ComboBox.SelectedIndex;
            }
        }

        /// <summary>
        /// Runs on every change to fVCO3TextBox, including the assignments made after a commit. It
        /// hands the box to Program.wizardForm.ValidateNumericTextBox when the wizard form exists.
        /// </summary>
        private void fVCO3TextBox_TextChanged(object sender, EventArgs e)
        {
            if (Program.wizardForm != null)
                Program.wizardForm.ValidateNumericTextBox(fVCO3TextBox);
        }
    }
}
