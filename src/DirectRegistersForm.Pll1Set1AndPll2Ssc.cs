/*
 * Lets the user edit the first-set PLL1 R, Q and P dividers, its VCO range and two PLL2 SSC
 * selections, and packs each value into device register bytes. A divider edit is committed when
 * focus leaves its box or Enter is pressed. Each one is range-checked, then M = round((N * 2^P -
 * R) / Q) and Fvco = Fin * N / M are rebuilt from the current text boxes and checked against 80 to
 * 230 and 1 to 511, unless the main form's validation check box is cleared. An accepted value is
 * merged into the shared memory image by read-modify-write, the bit viewer is refreshed, the byte
 * goes to the EVM when live update is on, and the VCO range combo is re-chosen from Fvco. A blank
 * or rejected value is replaced by the last accepted one from its lastX field, and results are
 * mirrored into main-form controls only while the related control is RoyalBlue.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;


namespace CDCE949Project
{
    public partial class DirectRegistersForm : Form
    {
        public void pLL1R1TextBox_Leave(object sender, EventArgs e)
        {
            double Fvco = 0.0;

            try
            {
                // Unlike the other handlers here, this one also proceeds while the form is hidden
                // if the main form's ActiveFvcoListeners flag is set.
                if (this.Visible || Program.mainForm.ActiveFvcoListeners)
                {
                    // Blank or "NaN" text is not reported: the last accepted R is put back
                    // silently, with no recalculation and no register write.
                    if (pLL1R1TextBox.Text == "" || pLL1R1TextBox.Text == "NaN") pLL1R1TextBox.Text = lastR1_1;
                    else
                    {
                        // R is first checked on its own. The combined M and Fvco limits are
                        // checked afterwards, once M has been rebuilt with the new R.
                        if (Convert.ToDouble(pLL1R1TextBox.Text) >= 0 && Convert.ToDouble(pLL1R1TextBox.Text) <= 511)
                        {
                            // M is rebuilt from the four divider boxes as round((N * 2^P - R) /
                            // Q). Example: N=100, P=2, R=0, Q=20 gives (400 - 0) / 20 = 20.
                            // Math.Round uses banker's rounding, so an exact .5 goes to the even
                            // neighbour (20.5 becomes 20). The result stays in the m_Operation
                            // field even if the entry is then rejected.
                            m_Operation = Math.Round((Convert.ToDouble(pLL1N1TextBox.Text) * Math.Pow(2, Convert.ToDouble(pLL1P1TextBox.Text)) - Convert.ToDouble(pLL1R1TextBox.Text)) / Convert.ToDouble(pLL1Q1TextBox.Text));
                            // Fvco = Fin * N / M. With Fin=27, N=100 and M=20 this is 27 * 5 =
                            // 135. If M rounds to 0, the double division gives infinity, or NaN
                            // when N is also 0, instead of throwing.
                            Fvco = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL1N1TextBox.Text) / m_Operation);
                            // Accepts when Fvco is 80 to 230 and M is 1 to 511; the 135 and 20
                            // example passes. When the main form's validation check box is
                            // cleared, it accepts regardless, and out-of-range results are written
                            // anyway.
                            if ((Fvco >= 80 && Fvco <= 230 && m_Operation >= 1 && m_Operation <= 511) || Program.mainForm.validationCheckBox.Checked ==false)
                            {
                                //First Modify bank, and register   
                                DevSelectForm.memory.ReadRegisterFromMemory(29, ref directRegisterValue0);
                                //second modify bank, an register
                                directRegisterValue0 = ((directRegisterValue0 & 0xf0) | ((Convert.ToUInt32(pLL1R1TextBox.Text) & 0x1E0) >> 5));
                                //write to memory
                                DevSelectForm.memory.WriteRegisterToMemory(29, directRegisterValue0);
                                // R is nine bits split over two bytes. Register 29 keeps its upper
                                // nibble (mask 0xf0) and takes R bits 8 to 5 in bits 3 to 0: for
                                // R=300 (binary 100101100), (300 & 0x1E0) >> 5 = 9. The bit viewer
                                // is refreshed after each memory write so it shows the new byte.
                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                // The byte is sent through the device handle at deviceIndex only
                                // when live update is checked; otherwise only the memory image
                                // changes.
                                if (liveUpdateCheckBox.Checked)
                                {
                                    DevSelectForm.memory.WriteRegisterToEVM(29, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                }


                                // directRegisterValue0 is a shared scratch field, so register 30
                                // has to be read fresh here rather than reusing the value just
                                // written to register 29.
                                DevSelectForm.memory.ReadRegisterFromMemory(30, ref directRegisterValue0);
                                //second modify bank, an register
                                directRegisterValue0 = ((directRegisterValue0 & 0x7) | ((Convert.ToUInt32(pLL1R1TextBox.Text) & 0x1F) << 3));
                                //write to memory
                                DevSelectForm.memory.WriteRegisterToMemory(30, directRegisterValue0);
                                // Register 30 keeps its low three bits (mask 0x7) and takes R bits
                                // 4 to 0 in bits 7 to 3. For R=300, (300 & 0x1F) << 3 = 12 << 3 =
                                // 96 (0x60), and 9 * 32 + 12 gives back 300.
                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                if (liveUpdateCheckBox.Checked)
                                {
                                    DevSelectForm.memory.WriteRegisterToEVM(30, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                }

                                // Picks the VCO range index from Fvco: below 125 gives 0, 125 up
                                // to 150 gives 1, 150 up to 175 gives 2, and 175 or more gives 3,
                                // so Fvco=135 selects 1. Setting SelectedIndex to a different
                                // value raises fVCO1_1ComboBox_SelectedIndexChanged, which writes
                                // the range into register 31 bits 1 to 0.
                                if (Fvco < 125) fVCO1_1ComboBox.SelectedIndex = 0;
                                else if (Fvco >= 125 && Fvco < 150) fVCO1_1ComboBox.SelectedIndex = 1;
                                else if (Fvco >= 150 && Fvco < 175) fVCO1_1ComboBox.SelectedIndex = 2;
                                else if (Fvco >= 175) fVCO1_1ComboBox.SelectedIndex = 3;

                                // Recorded only after both registers are written, so a later blank
                                // or rejected entry restores this value.
                                lastR1_1 = pLL1R1TextBox.Text;

                                // Results are mirrored to the main form only while this group box
                                // is drawn in RoyalBlue; otherwise the main form is left as it
                                // was.
                                if (pLL1_1GroupBox.ForeColor == Color.RoyalBlue)
                                {
                                    // The main form's Fvco text and its range combo get the same
                                    // value and the same four bands as this form's combo.
                                    Program.mainForm.fVCO1TextBox.Text = Convert.ToString(Fvco);
                                    if (Fvco < 125) Program.mainForm.fvco11ComboBox.SelectedIndex = 0;
                                    else if (Fvco >= 125 && Fvco < 150) Program.mainForm.fvco11ComboBox.SelectedIndex = 1;
                                    else if (Fvco >= 150 && Fvco < 175) Program.mainForm.fvco11ComboBox.SelectedIndex = 2;
                                    else if (Fvco >= 175) Program.mainForm.fvco11ComboBox.SelectedIndex = 3;
                                    // The main form's M box and its lastM1 and lastFVCO1 copies
                                    // are set together, so its own restore values match what was
                                    // just accepted.
                                    Program.mainForm.m1TextBox.Text = Convert.ToString(m_Operation);
                                    Program.mainForm.lastM1 = Program.mainForm.m1TextBox.Text;
                                    Program.mainForm.lastFVCO1 = Convert.ToString(Fvco);
                                    // Called last, after the main form's M and Fvco fields are
                                    // set, so it works from the new values.
                                    Program.mainForm.RefreshOutputs();
                                }
                            }
                            else
                            {
                                // Both checks run, so one entry can raise two message boxes. With
                                // validation on, an M of 0 gives an infinite Fvco and triggers
                                // both.
                                if (Fvco < 80 || Fvco > 230) MessageBox.Show("Fvco  = " + Fvco + ", value is out of range (80 - 230).");
                                if (m_Operation < 1 || m_Operation > 511) MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");
                                // The rejected R is replaced by the last accepted one; registers
                                // 29 and 30 are not touched on this path.
                                pLL1R1TextBox.Text = lastR1_1;
                            }
                        }
                        else
                        {
                            // An out-of-range R, for example 600 or -1, is reported and reverted
                            // before M is computed.
                            MessageBox.Show("R  = " + pLL1R1TextBox.Text + ", value is out of range (0 - 511).");
                            pLL1R1TextBox.Text = lastR1_1;
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Same commit path as pLL1R1TextBox_Leave, run when Enter is pressed. It runs only while
        /// this form is visible, because ActiveFvcoListeners is not consulted here.
        /// </summary>
        private void pLL1R1TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            double Fvco = 0.0;

            try
            {
                if (this.Visible)
                {
                    // KeyChar 13 is carriage return, the Enter key. Any other key falls through
                    // and leaves the text for normal editing.
                    if (e.KeyChar == 13)
                    {
                        // Blank or "NaN" text restores lastR1_1 without a message, as on focus
                        // loss.
                        if (pLL1R1TextBox.Text == "" || pLL1R1TextBox.Text == "NaN") pLL1R1TextBox.Text = lastR1_1;
                        else
                        {
                            // Same 0 to 511 limit as the Leave handler.
                            if (Convert.ToDouble(pLL1R1TextBox.Text) >= 0 && Convert.ToDouble(pLL1R1TextBox.Text) <= 511)
                            {
                                // Same M = round((N * 2^P - R) / Q), read from the boxes as they
                                // stand, so whatever text is in N, P or Q takes part.
                                m_Operation = Math.Round((Convert.ToDouble(pLL1N1TextBox.Text) * Math.Pow(2, Convert.ToDouble(pLL1P1TextBox.Text)) - Convert.ToDouble(pLL1R1TextBox.Text)) / Convert.ToDouble(pLL1Q1TextBox.Text));
                                Fvco = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL1N1TextBox.Text) / m_Operation);
                                // Same acceptance rule: Fvco 80 to 230 and M 1 to 511, bypassed
                                // when the validation check box is cleared.
                                if ((Fvco >= 80 && Fvco <= 230 && m_Operation >= 1 && m_Operation <= 511) || Program.mainForm.validationCheckBox.Checked == false)
                                {
                                    //First Modify bank, and register   
                                    DevSelectForm.memory.ReadRegisterFromMemory(29, ref directRegisterValue0);
                                    //second modify bank, an register
                                    directRegisterValue0 = ((directRegisterValue0 & 0xf0) | ((Convert.ToUInt32(pLL1R1TextBox.Text) & 0x1E0) >> 5));
                                    //write to memory
                                    DevSelectForm.memory.WriteRegisterToMemory(29, directRegisterValue0);
                                    // The low nibble of register 29 now holds R bits 8 to 5; its
                                    // upper nibble was kept by the 0xf0 mask.
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(29, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }


                                    // Read again because the scratch field still holds register
                                    // 29. Register 30 takes R bits 4 to 0 in bits 7 to 3 and
                                    // leaves bits 2 to 0, which hold Q's upper bits, untouched.
                                    DevSelectForm.memory.ReadRegisterFromMemory(30, ref directRegisterValue0);
                                    //second modify bank, an register
                                    directRegisterValue0 = ((directRegisterValue0 & 0x7) | ((Convert.ToUInt32(pLL1R1TextBox.Text) & 0x1F) << 3));
                                    //write to memory
                                    DevSelectForm.memory.WriteRegisterToMemory(30, directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(30, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    // Re-selecting the range index can raise
                                    // fVCO1_1ComboBox_SelectedIndexChanged, which rewrites
                                    // register 31 bits 1 to 0.
                                    if (Fvco < 125) fVCO1_1ComboBox.SelectedIndex = 0;
                                    else if (Fvco >= 125 && Fvco < 150) fVCO1_1ComboBox.SelectedIndex = 1;
                                    else if (Fvco >= 150 && Fvco < 175) fVCO1_1ComboBox.SelectedIndex = 2;
                                    else if (Fvco >= 175) fVCO1_1ComboBox.SelectedIndex = 3;

                                    // Shares lastR1_1 with the Leave handler, so either path
                                    // restores the other's last accepted R.
                                    lastR1_1 = pLL1R1TextBox.Text;

                                    // Mirroring happens only in the RoyalBlue state, as in the
                                    // Leave handler.
                                    if (pLL1_1GroupBox.ForeColor == Color.RoyalBlue)
                                    {
                                        Program.mainForm.fVCO1TextBox.Text = Convert.ToString(Fvco);
                                        if (Fvco < 125) Program.mainForm.fvco11ComboBox.SelectedIndex = 0;
                                        else if (Fvco >= 125 && Fvco < 150) Program.mainForm.fvco11ComboBox.SelectedIndex = 1;
                                        else if (Fvco >= 150 && Fvco < 175) Program.mainForm.fvco11ComboBox.SelectedIndex = 2;
                                        else if (Fvco >= 175) Program.mainForm.fvco11ComboBox.SelectedIndex = 3;
                                        Program.mainForm.m1TextBox.Text = Convert.ToString(m_Operation);
                                        Program.mainForm.lastM1 = Program.mainForm.m1TextBox.Text;
                                        Program.mainForm.lastFVCO1 = Convert.ToString(Fvco);
                                        Program.mainForm.RefreshOutputs();
                                    }
                                }
                                else
                                {
                                    // Fvco and M are reported separately, and then the R text is
                                    // reverted.
                                    if (Fvco < 80 || Fvco > 230) MessageBox.Show("Fvco  = " + Fvco + ", value is out of range (80 - 230).");
                                    if (m_Operation < 1 || m_Operation > 511) MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");
                                    pLL1R1TextBox.Text = lastR1_1;
                                }
                            }
                            else
                            {
                                // Same 0 to 511 limit; the message shows the raw text that was
                                // entered.
                                MessageBox.Show("R  = " + pLL1R1TextBox.Text + ", value is out of range (0 - 511).");
                                pLL1R1TextBox.Text = lastR1_1;
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Runs on every keystroke. The integer check is delegated to the wizard form's
        /// ValidateIntegerTextBox and is skipped when no wizard form exists.
        /// </summary>
        private void pLL1Q1TextBox_TextChanged(object sender, EventArgs e)
        {
            if (Program.wizardForm != null) Program.wizardForm.ValidateIntegerTextBox(pLL1Q1TextBox);
        }

        /// <summary>
        /// Commits a Q entry, which must be 16 to 63, on focus loss. Q is six bits split across
        /// registers 30 and 31, so both are read-modify-written, in that order.
        /// </summary>
        private void pLL1Q1TextBox_Leave(object sender, EventArgs e)
        {
            double Fvco = 0.0;

            try
            {
                // Runs only while this form is visible; edits made while it is hidden are not
                // processed here.
                if (this.Visible)
                {
                    // Blank or "NaN" puts the last accepted Q back without a message.
                    if (pLL1Q1TextBox.Text == "" || pLL1Q1TextBox.Text == "NaN") pLL1Q1TextBox.Text = lastQ1_1;
                    else
                    {
                        // Q must be 16 to 63 before M is recomputed. Because of this check, the
                        // divisor in the M formula on this path is never zero.
                        if (Convert.ToDouble(pLL1Q1TextBox.Text) >= 16 && Convert.ToDouble(pLL1Q1TextBox.Text) <= 63)
                        {
                            // A larger Q lowers M and so raises Fvco. With N=100, P=2, R=0 and
                            // Q=40, M is 10, and at Fin=27 Fvco is 270, which fails the 80 to 230
                            // limit.
                            m_Operation = Math.Round((Convert.ToDouble(pLL1N1TextBox.Text) * Math.Pow(2, Convert.ToDouble(pLL1P1TextBox.Text)) - Convert.ToDouble(pLL1R1TextBox.Text)) / Convert.ToDouble(pLL1Q1TextBox.Text));
                            Fvco = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL1N1TextBox.Text) / m_Operation);
                            if ((Fvco >= 80 && Fvco <= 230 && m_Operation >= 1 && m_Operation <= 511) || Program.mainForm.validationCheckBox.Checked == false)
                            {
                                //First Modify bank, and register   
                                DevSelectForm.memory.ReadRegisterFromMemory(30, ref directRegisterValue0);
                                //second modify bank, an register
                                directRegisterValue0 = ((directRegisterValue0 & 0xf8) | ((Convert.ToUInt32(pLL1Q1TextBox.Text) & 0x38) >> 3));
                                //write to memory
                                DevSelectForm.memory.WriteRegisterToMemory(30, directRegisterValue0);
                                // Register 30 keeps bits 7 to 3 (R's low five bits, mask 0xf8) and
                                // takes Q bits 5 to 3 in bits 2 to 0. For Q=45 (binary 101101),
                                // (45 & 0x38) >> 3 = 5.
                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                if (liveUpdateCheckBox.Checked)
                                {
                                    DevSelectForm.memory.WriteRegisterToEVM(30, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                }


                                // Fresh read of register 31. Its low five bits, which hold P and
                                // the VCO range, are kept by mask 0x1f, and Q bits 2 to 0 go into
                                // bits 7 to 5. For Q=45, (45 & 0x7) << 5 = 160 (0xA0), and 5 * 8 +
                                // 5 gives back 45.
                                DevSelectForm.memory.ReadRegisterFromMemory(31, ref directRegisterValue0);
                                //second modify bank, an register
                                directRegisterValue0 = ((directRegisterValue0 & 0x1f) | ((Convert.ToUInt32(pLL1Q1TextBox.Text) & 0x7) << 5));
                                //write to memory
                                DevSelectForm.memory.WriteRegisterToMemory(31, directRegisterValue0);
                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                if (liveUpdateCheckBox.Checked)
                                {
                                    DevSelectForm.memory.WriteRegisterToEVM(31, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                }

                                // The Fvco from the new Q picks the range index. If the index
                                // changes, the combo handler writes register 31 bits 1 to 0 after
                                // the Q bits are already stored.
                                if (Fvco < 125) fVCO1_1ComboBox.SelectedIndex = 0;
                                else if (Fvco >= 125 && Fvco < 150) fVCO1_1ComboBox.SelectedIndex = 1;
                                else if (Fvco >= 150 && Fvco < 175) fVCO1_1ComboBox.SelectedIndex = 2;
                                else if (Fvco >= 175) fVCO1_1ComboBox.SelectedIndex = 3;

                                // Saved only once both Q registers have been written.
                                lastQ1_1 = pLL1Q1TextBox.Text;

                                // Mirror into the main form, gated on the RoyalBlue colour of the
                                // group box.
                                if (pLL1_1GroupBox.ForeColor == Color.RoyalBlue)
                                {
                                    Program.mainForm.fVCO1TextBox.Text = Convert.ToString(Fvco);
                                    if (Fvco < 125) Program.mainForm.fvco11ComboBox.SelectedIndex = 0;
                                    else if (Fvco >= 125 && Fvco < 150) Program.mainForm.fvco11ComboBox.SelectedIndex = 1;
                                    else if (Fvco >= 150 && Fvco < 175) Program.mainForm.fvco11ComboBox.SelectedIndex = 2;
                                    else if (Fvco >= 175) Program.mainForm.fvco11ComboBox.SelectedIndex = 3;
                                    Program.mainForm.m1TextBox.Text = Convert.ToString(m_Operation);
                                    Program.mainForm.lastM1 = Program.mainForm.m1TextBox.Text;
                                    Program.mainForm.lastFVCO1 = Convert.ToString(Fvco);
                                    Program.mainForm.RefreshOutputs();
                                }
                            }
                            else
                            {
                                // Reverting Q leaves registers 30 and 31 unchanged; one or two
                                // messages may appear first.
                                if (Fvco < 80 || Fvco > 230) MessageBox.Show("Fvco  = " + Fvco + ", value is out of range (80 - 230).");
                                if (m_Operation < 1 || m_Operation > 511) MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");
                                pLL1Q1TextBox.Text = lastQ1_1;
                            }
                        }
                        else
                        {
                            // For example, Q=15 or Q=64 ends here without M being recomputed.
                            MessageBox.Show("Q  = " + pLL1Q1TextBox.Text + ", value is out of range (16 - 63).");
                            pLL1Q1TextBox.Text = lastQ1_1;
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Enter-key twin of pLL1Q1TextBox_Leave, with the same 16 to 63 limit and the same
        /// register 30 then 31 order.
        /// </summary>
        private void pLL1Q1TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            double Fvco = 0.0;

            try
            {
                if (this.Visible)
                {
                    // Only Enter (13) commits; other keys are left to normal editing.
                    if (e.KeyChar == 13)
                    {
                        if (pLL1Q1TextBox.Text == "" || pLL1Q1TextBox.Text == "NaN") pLL1Q1TextBox.Text = lastQ1_1;
                        else
                        {
                            // The lower limit of 16 also keeps the divisor in the next line well
                            // away from zero.
                            if (Convert.ToDouble(pLL1Q1TextBox.Text) >= 16 && Convert.ToDouble(pLL1Q1TextBox.Text) <= 63)
                            {
                                m_Operation = Math.Round((Convert.ToDouble(pLL1N1TextBox.Text) * Math.Pow(2, Convert.ToDouble(pLL1P1TextBox.Text)) - Convert.ToDouble(pLL1R1TextBox.Text)) / Convert.ToDouble(pLL1Q1TextBox.Text));
                                Fvco = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL1N1TextBox.Text) / m_Operation);
                                // When validation is cleared, any Q from 16 to 63 is written even
                                // if the resulting Fvco or M is out of its limits.
                                if ((Fvco >= 80 && Fvco <= 230 && m_Operation >= 1 && m_Operation <= 511) || Program.mainForm.validationCheckBox.Checked==false)
                                {
                                    //First Modify bank, and register   
                                    DevSelectForm.memory.ReadRegisterFromMemory(30, ref directRegisterValue0);
                                    //second modify bank, an register
                                    directRegisterValue0 = ((directRegisterValue0 & 0xf8) | ((Convert.ToUInt32(pLL1Q1TextBox.Text) & 0x38) >> 3));
                                    //write to memory
                                    DevSelectForm.memory.WriteRegisterToMemory(30, directRegisterValue0);
                                    // Register 30 now carries Q's top three bits in bits 2 to 0.
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(30, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }


                                    // Register 31 bits 7 to 5 take Q's low three bits; P in bits 4
                                    // to 2 and the VCO range in bits 1 to 0 survive the 0x1f mask.
                                    DevSelectForm.memory.ReadRegisterFromMemory(31, ref directRegisterValue0);
                                    //second modify bank, an register
                                    directRegisterValue0 = ((directRegisterValue0 & 0x1f) | ((Convert.ToUInt32(pLL1Q1TextBox.Text) & 0x7) << 5));
                                    //write to memory
                                    DevSelectForm.memory.WriteRegisterToMemory(31, directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(31, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    // Bands are under 125, 125 to under 150, 150 to under 175, and
                                    // 175 or more, giving indexes 0 to 3.
                                    if (Fvco < 125) fVCO1_1ComboBox.SelectedIndex = 0;
                                    else if (Fvco >= 125 && Fvco < 150) fVCO1_1ComboBox.SelectedIndex = 1;
                                    else if (Fvco >= 150 && Fvco < 175) fVCO1_1ComboBox.SelectedIndex = 2;
                                    else if (Fvco >= 175) fVCO1_1ComboBox.SelectedIndex = 3;

                                    // Shared with the Leave handler as the restore value for both
                                    // paths.
                                    lastQ1_1 = pLL1Q1TextBox.Text;

                                    // Main-form mirror, only in the RoyalBlue state.
                                    if (pLL1_1GroupBox.ForeColor == Color.RoyalBlue)
                                    {
                                        Program.mainForm.fVCO1TextBox.Text = Convert.ToString(Fvco);
                                        if (Fvco < 125) Program.mainForm.fvco11ComboBox.SelectedIndex = 0;
                                        else if (Fvco >= 125 && Fvco < 150) Program.mainForm.fvco11ComboBox.SelectedIndex = 1;
                                        else if (Fvco >= 150 && Fvco < 175) Program.mainForm.fvco11ComboBox.SelectedIndex = 2;
                                        else if (Fvco >= 175) Program.mainForm.fvco11ComboBox.SelectedIndex = 3;
                                        Program.mainForm.m1TextBox.Text = Convert.ToString(m_Operation);
                                        Program.mainForm.lastM1 = Program.mainForm.m1TextBox.Text;
                                        Program.mainForm.lastFVCO1 = Convert.ToString(Fvco);
                                        Program.mainForm.RefreshOutputs();
                                    }
                                }
                                else
                                {
                                    // With Q=40 from the earlier example, Fvco is 270, so only the
                                    // Fvco message appears, because M=10 is within 1 to 511.
                                    if (Fvco < 80 || Fvco > 230) MessageBox.Show("Fvco  = " + Fvco + ", value is out of range (80 - 230).");
                                    if (m_Operation < 1 || m_Operation > 511) MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");
                                    pLL1Q1TextBox.Text = lastQ1_1;
                                }
                            }
                            else
                            {
                                // Out-of-range Q is reverted without any register access.
                                MessageBox.Show("Q  = " + pLL1Q1TextBox.Text + ", value is out of range (16 - 63).");
                                pLL1Q1TextBox.Text = lastQ1_1;
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Keystroke-level integer check for P, skipped when the wizard form is null.
        /// </summary>
        private void pLL1P1TextBox_TextChanged(object sender, EventArgs e)
        {
            if (Program.wizardForm != null) Program.wizardForm.ValidateIntegerTextBox(pLL1P1TextBox);
        }

        /// <summary>
        /// Commits a P entry, which must be 1 to 7. P is the power-of-two factor on N in the M
        /// formula. Only register 31 is involved because P fits in three bits.
        /// </summary>
        private void pLL1P1TextBox_Leave(object sender, EventArgs e)
        {
            double Fvco = 0.0;
  
            try
            {
                // Skipped while this form is hidden.
                if (this.Visible)
                {
                    // Blank or "NaN" restores lastP1_1 silently.
                    if (pLL1P1TextBox.Text == "" || pLL1P1TextBox.Text == "NaN") pLL1P1TextBox.Text = lastP1_1;
                    else
                    {
                        // P=0 and P=8 fall outside this range and are reported; a three-bit field
                        // could not hold 8 in any case.
                        if (Convert.ToDouble(pLL1P1TextBox.Text) >= 1 && Convert.ToDouble(pLL1P1TextBox.Text) <= 7)
                        {
                            // Raising P by one doubles N * 2^P. With N=100, R=0 and Q=20, P=1
                            // gives M=10 and P=3 gives M=40, so at Fin=27 Fvco is 270 for P=1 and
                            // 67.5 for P=3, both outside 80 to 230.
                            m_Operation = Math.Round((Convert.ToDouble(pLL1N1TextBox.Text) * Math.Pow(2, Convert.ToDouble(pLL1P1TextBox.Text)) - Convert.ToDouble(pLL1R1TextBox.Text)) / Convert.ToDouble(pLL1Q1TextBox.Text));
                            Fvco = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL1N1TextBox.Text) / m_Operation);
                            if ((Fvco >= 80 && Fvco <= 230 && m_Operation >= 1 && m_Operation <= 511) || Program.mainForm.validationCheckBox.Checked == false)
                            {
                                //First Modify bank, and register   
                                DevSelectForm.memory.ReadRegisterFromMemory(31, ref directRegisterValue0);
                                //second modify bank, an register
                                directRegisterValue0 = ((directRegisterValue0 & 0xe3) | ((Convert.ToUInt32(pLL1P1TextBox.Text) & 0x7) << 2));
                                //write to memory
                                DevSelectForm.memory.WriteRegisterToMemory(31, directRegisterValue0);
                                // Register 31 bits 4 to 2 now hold P, and mask 0xe3 kept Q's low
                                // bits (7 to 5) and the range bits (1 to 0). For P=5, 5 << 2 = 20
                                // (0x14).
                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                if (liveUpdateCheckBox.Checked)
                                {
                                    DevSelectForm.memory.WriteRegisterToEVM(31, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                }

                                // The range index may change with the new Fvco. If it does, the
                                // combo handler writes register 31 again, on top of the P bits
                                // just stored.
                                if (Fvco < 125) fVCO1_1ComboBox.SelectedIndex = 0;
                                else if (Fvco >= 125 && Fvco < 150) fVCO1_1ComboBox.SelectedIndex = 1;
                                else if (Fvco >= 150 && Fvco < 175) fVCO1_1ComboBox.SelectedIndex = 2;
                                else if (Fvco >= 175) fVCO1_1ComboBox.SelectedIndex = 3;

                                // Last accepted P, used by every revert in this handler and in its
                                // KeyPress twin.
                                lastP1_1 = pLL1P1TextBox.Text;

                                // Mirror into the main form only while the group box is RoyalBlue.
                                if (pLL1_1GroupBox.ForeColor == Color.RoyalBlue)
                                {
                                    Program.mainForm.fVCO1TextBox.Text = Convert.ToString(Fvco);
                                    if (Fvco < 125) Program.mainForm.fvco11ComboBox.SelectedIndex = 0;
                                    else if (Fvco >= 125 && Fvco < 150) Program.mainForm.fvco11ComboBox.SelectedIndex = 1;
                                    else if (Fvco >= 150 && Fvco < 175) Program.mainForm.fvco11ComboBox.SelectedIndex = 2;
                                    else if (Fvco >= 175) Program.mainForm.fvco11ComboBox.SelectedIndex = 3;
                                    Program.mainForm.m1TextBox.Text = Convert.ToString(m_Operation);
                                    Program.mainForm.lastM1 = Program.mainForm.m1TextBox.Text;
                                    Program.mainForm.lastFVCO1 = Convert.ToString(Fvco);
                                    Program.mainForm.RefreshOutputs();
                                }
                            }
                            else
                            {
                                // P=1 in the example above, with Fvco 270, lands here with only
                                // the Fvco message.
                                if (Fvco < 80 || Fvco > 230) MessageBox.Show("Fvco  = " + Fvco + ", value is out of range (80 - 230).");
                                if (m_Operation < 1 || m_Operation > 511) MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");
                                pLL1P1TextBox.Text = lastP1_1;
                            }
                        }
                        else
                        {
                            // Out-of-range P is reverted without touching register 31.
                            MessageBox.Show("P = " + pLL1P1TextBox.Text + ", value is out of range (1 - 7).");
                            pLL1P1TextBox.Text = lastP1_1;
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Enter-key twin of pLL1P1TextBox_Leave, with the same 1 to 7 limit and the same single
        /// write to register 31.
        /// </summary>
        private void pLL1P1TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            double Fvco = 0.0;

            try
            {
                if (this.Visible)
                {
                    // Commits only on Enter (13).
                    if (e.KeyChar == 13)
                    {
                        if (pLL1P1TextBox.Text == "" || pLL1P1TextBox.Text == "NaN") pLL1P1TextBox.Text = lastP1_1;
                        else
                        {
                            if (Convert.ToDouble(pLL1P1TextBox.Text) >= 1 && Convert.ToDouble(pLL1P1TextBox.Text) <= 7)
                            {
                                // Same M rebuild, reading N, R, Q and Fin as they stand in their
                                // boxes.
                                m_Operation = Math.Round((Convert.ToDouble(pLL1N1TextBox.Text) * Math.Pow(2, Convert.ToDouble(pLL1P1TextBox.Text)) - Convert.ToDouble(pLL1R1TextBox.Text)) / Convert.ToDouble(pLL1Q1TextBox.Text));
                                Fvco = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL1N1TextBox.Text) / m_Operation);
                                // Same Fvco and M limits, bypassed when validation is cleared.
                                if ((Fvco >= 80 && Fvco <= 230 && m_Operation >= 1 && m_Operation <= 511) || Program.mainForm.validationCheckBox.Checked==false)
                                {
                                    //First Modify bank, and register   
                                    DevSelectForm.memory.ReadRegisterFromMemory(31, ref directRegisterValue0);
                                    //second modify bank, an register
                                    directRegisterValue0 = ((directRegisterValue0 & 0xe3) | ((Convert.ToUInt32(pLL1P1TextBox.Text) & 0x7) << 2));
                                    //write to memory
                                    DevSelectForm.memory.WriteRegisterToMemory(31, directRegisterValue0);
                                    // P is now in register 31 bits 4 to 2; its neighbours were
                                    // kept by the 0xe3 mask.
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(31, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    // Re-choosing the range can raise the combo handler, which
                                    // rewrites register 31 bits 1 to 0.
                                    if (Fvco < 125) fVCO1_1ComboBox.SelectedIndex = 0;
                                    else if (Fvco >= 125 && Fvco < 150) fVCO1_1ComboBox.SelectedIndex = 1;
                                    else if (Fvco >= 150 && Fvco < 175) fVCO1_1ComboBox.SelectedIndex = 2;
                                    else if (Fvco >= 175) fVCO1_1ComboBox.SelectedIndex = 3;

                                    lastP1_1 = pLL1P1TextBox.Text;

                                    // Same RoyalBlue-gated update of the main form's Fvco, range,
                                    // M and restore fields.
                                    if (pLL1_1GroupBox.ForeColor == Color.RoyalBlue)
                                    {
                                        Program.mainForm.fVCO1TextBox.Text = Convert.ToString(Fvco);
                                        if (Fvco < 125) Program.mainForm.fvco11ComboBox.SelectedIndex = 0;
                                        else if (Fvco >= 125 && Fvco < 150) Program.mainForm.fvco11ComboBox.SelectedIndex = 1;
                                        else if (Fvco >= 150 && Fvco < 175) Program.mainForm.fvco11ComboBox.SelectedIndex = 2;
                                        else if (Fvco >= 175) Program.mainForm.fvco11ComboBox.SelectedIndex = 3;
                                        Program.mainForm.m1TextBox.Text = Convert.ToString(m_Operation);
                                        Program.mainForm.lastM1 = Program.mainForm.m1TextBox.Text;
                                        Program.mainForm.lastFVCO1 = Convert.ToString(Fvco);
                                        Program.mainForm.RefreshOutputs();
                                    }
                                }
                                else
                                {
                                    // Each limit that fails produces its own message before P is
                                    // reverted.
                                    if (Fvco < 80 || Fvco > 230) MessageBox.Show("Fvco  = " + Fvco + ", value is out of range (80 - 230).");
                                    if (m_Operation < 1 || m_Operation > 511) MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");
                                    pLL1P1TextBox.Text = lastP1_1;
                                }
                            }
                            else
                            {
                                // Same 1 to 7 limit as on focus loss.
                                MessageBox.Show("P = " + pLL1P1TextBox.Text + ", value is out of range (1 - 7).");
                                pLL1P1TextBox.Text = lastP1_1;
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Writes the chosen VCO range index into register 31 bits 1 to 0, with mask 0xfc keeping
        /// the Q and P bits. It is also raised when the divider handlers change SelectedIndex. It
        /// has no try block, so a failure in the memory or EVM calls propagates out of this
        /// handler.
        /// </summary>
        private void fVCO1_1ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The main form's range combo is mirrored only when a wizard form exists and the group
            // box is RoyalBlue.
            if (Program.wizardForm != null && pLL1_1GroupBox.ForeColor == Color.RoyalBlue) Program.mainForm.fvco11ComboBox.SelectedIndex = fVCO1_1ComboBox.SelectedIndex;
            //First Modify bank, and register
            DevSelectForm.memory.ReadRegisterFromMemory(31, ref directRegisterValue0);
            //second modify bank, an register
            directRegisterValue0 = ((directRegisterValue0 & 0xfc) | (UInt32)fVCO1_1ComboBox.SelectedIndex);
            //write to memory
            DevSelectForm.memory.WriteRegisterToMemory(31, directRegisterValue0);
            // Index 2, for example, sets bits 1 to 0 to binary 10 while bits 7 to 2 stay as read.
            Program.mainForm.bitViewerForm.RefreshAllBits();
            // The byte is sent to the device only in live-update mode.
            if (liveUpdateCheckBox.Checked)
            {
                DevSelectForm.memory.WriteRegisterToEVM(31, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            }

        }

        /// <summary>
        /// Stores the first PLL2 SSC selection in register 34 bits 2 to 0, with mask 0xf8 keeping
        /// bits 7 to 3. Unlike the divider handlers, a failure here is shown in an error box naming
        /// the method, the selected index and the exception.
        /// </summary>
        private void pLL2SSCSelection000ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Mirrors to the main form's sSC2_1DCComboBox only when this combo itself is
                // RoyalBlue, and before the register write.
                if(pLL2SSCSelection000ComboBox.ForeColor == Color.RoyalBlue) Program.mainForm.sSC2_1DCComboBox.SelectedIndex = pLL2SSCSelection000ComboBox.SelectedIndex;
                //First Modify bank, and register
                DevSelectForm.memory.ReadRegisterFromMemory(34, ref directRegisterValue0);
                //second modify bank, an register
                directRegisterValue0 = ((directRegisterValue0 & 0xf8) | (UInt32)pLL2SSCSelection000ComboBox.SelectedIndex);
                //write to memory
                DevSelectForm.memory.WriteRegisterToMemory(34, directRegisterValue0);
                // A three-bit field, so indexes 0 to 7 map directly; index 5 gives binary 101 in
                // bits 2 to 0.
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(34, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
            }
            catch (Exception ex)
            {
                // Reports the failing method and index instead of swallowing the exception.
                MessageBox.Show("Method: pLL2SSCSelection000ComboBox_SelectedIndexChanged()" +
                "\r\n\r\nVariables:" +
                "\r\n pLL2SSCSelection000ComboBox.SelectedIndex = " + pLL2SSCSelection000ComboBox.SelectedIndex +
                "\r\n\r\nError Message:\r\n" + ex.ToString(),
                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Second SSC selection, stored in register 34 bits 5 to 3. Mask 0xc7 keeps bits 7, 6 and 2
        /// to 0, so the first selection's bits survive.
        /// </summary>
        private void pLL2SSCSelection001ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Mirrors to the same sSC2_1DCComboBox as the first selection, gated on this
                // combo's own RoyalBlue colour.
                if (pLL2SSCSelection001ComboBox.ForeColor == Color.RoyalBlue) Program.mainForm.sSC2_1DCComboBox.SelectedIndex = pLL2SSCSelection001ComboBox.SelectedIndex;
                //First Modify bank, and register
                DevSelectForm.memory.ReadRegisterFromMemory(34, ref directRegisterValue0);
                //second modify bank, an register
                directRegisterValue0 = ((directRegisterValue0 & 0xc7) | (UInt32)pLL2SSCSelection001ComboBox.SelectedIndex << 3);
                //write to memory
                DevSelectForm.memory.WriteRegisterToMemory(34, directRegisterValue0);
                // Index 5 becomes 5 << 3 = 40 (0x28), which sets bits 5 to 3 to binary 101.
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(34, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
            }
            catch (Exception ex)
            {
                // Same error report as the first selection, naming this method and its index.
                MessageBox.Show("Method: pLL2SSCSelection001ComboBox_SelectedIndexChanged()" +
                "\r\n\r\nVariables:" +
                "\r\n pLL2SSCSelection001ComboBox.SelectedIndex = " + pLL2SSCSelection001ComboBox.SelectedIndex +
                "\r\n\r\nError Message:\r\n" + ex.ToString(),
                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
