#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion



namespace CDCE949Project
{
	public partial class DirectRegistersForm : System.Windows.Forms.Form
	{
		#region Class methods

        /// <summary>
        /// On Enter, accepts a new N2 for this PLL2 setting. M is held at the value implied by the
        /// previous N and the current P, Q and R. P, Q and R are then re-derived for the new N and
        /// packed into registers 44 to 47. Any exception, such as text that does not parse, is
        /// swallowed, and the box keeps what was typed.
        /// </summary>
        private void pLL2N1TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            double fVCO2;
            UInt32 P;
            UInt32 Q;
            UInt32 R;
            try
            {
                if (this.Visible)
                {
                    if (e.KeyChar == (char)Keys.Return)
                    {
                        // Empty text or "NaN" is not parsed; the last accepted N is restored
                        // instead.
                        if (pLL2N1TextBox.Text == "" || pLL2N1TextBox.Text == "NaN")
                            pLL2N1TextBox.Text = lastN2_1;
                        else
                        {
                            // Enter on the value already accepted does nothing, so no registers
                            // are rewritten.
                            if (pLL2N1TextBox.Text != lastN2_1)
                            {
                                if (Convert.ToDouble(pLL2N1TextBox.Text) >= 1 && Convert.ToDouble(pLL2N1TextBox.Text) <= 4095)
                                {
                                    // M is derived from the previous N, not the new one, so M
                                    // stays fixed and only P, Q and R move. Example: last N 300, P
                                    // 3, R 0, Q 24 gives M = round((300·8 − 0)/24) = 100.
                                    m_Operation = Math.Round((Convert.ToDouble(lastN2_1) * Math.Pow(2, Convert.ToDouble(pLL2P1TextBox.Text)) - Convert.ToDouble(pLL2R1TextBox.Text)) / Convert.ToDouble(pLL2Q1TextBox.Text));
                                    // The cast truncates log2(N/M), so N·2^P/M falls between 16
                                    // and 32. Ratios from 1 up to just under 16 give P from 4 down
                                    // to 1 and Q in 16..31. Example: N 300, M 100 gives log2 3 =
                                    // 1.58, so P is 3.
                                    P = 4 - (UInt32)Math.Log(Convert.ToDouble(pLL2N1TextBox.Text) / (m_Operation), 2);
                                    // Q is the integer part of N·2^P/M and R the remainder, so
                                    // N·2^P = Q·M + R with R below M. Example: 300·8/100 gives Q
                                    // 24 and R 0.
                                    Q = (UInt32)((Convert.ToDouble(pLL2N1TextBox.Text) * Math.Pow(2, (double)P)) / m_Operation);
                                    R = (UInt32)(Convert.ToDouble(pLL2N1TextBox.Text) * Math.Pow(2, (double)P) - (m_Operation) * Q);
                                    // fVCO2 = Fin·N/M. Example: Fin 50, N 300, M 100 gives 150.
                                    fVCO2 = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL2N1TextBox.Text) / Convert.ToDouble(m_Operation));
                                    // The 80..230 fVCO2 band is enforced only while the main
                                    // form's validation box is checked. The P, Q and R ranges are
                                    // enforced always, because those values must fit their
                                    // register fields.
                                    if (((fVCO2 >= 80.0 && fVCO2 <= 230.0 && Program.mainForm.validationCheckBox.Checked) || !Program.mainForm.validationCheckBox.Checked)
                                        && (P >= 1 && P <= 7 && Q >= 16 && Q <= 63 && R >= 0 && R <= 511))
                                    {
                                        // The boxes and last* values are updated before the wizard
                                        // check, so they change even when no register is written.
                                        pLL2R1TextBox.Text = Convert.ToString(R);
                                        pLL2Q1TextBox.Text = Convert.ToString(Q);
                                        pLL2P1TextBox.Text = Convert.ToString(P);
                                        lastN2_1 = pLL2N1TextBox.Text;
                                        lastR2_1 = pLL2R1TextBox.Text;
                                        lastQ2_1 = pLL2Q1TextBox.Text;
                                        lastP2_1 = pLL2P1TextBox.Text;
                                        if (Program.wizardForm != null)
                                        {
                                            DevSelectForm.memory.ReadRegisterFromMemory(28, ref directRegisterValue0);
                                            // N is 12 bits, and bits 11..4 fill the whole of
                                            // register 44. Example: N 300 (0x12C) writes 0x12.
                                            directRegisterValue0 = ((Convert.ToUInt32(pLL2N1TextBox.Text) & 0x0FF0) >> 4);
                                            DevSelectForm.memory.WriteRegisterToMemory(44, directRegisterValue0);
                                            // Memory is refreshed in the bit viewer after every
                                            // write. The same byte reaches the EVM only while live
                                            // update is checked, so memory and device can differ
                                            // while it is off.
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (liveUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(44, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }
                                            // Each field is a read-modify-write of the stored
                                            // register, re-read every time because
                                            // directRegisterValue0 is reused. Register 45 holds
                                            // both N's low nibble and R's top bits. Register 46
                                            // holds both R's low bits and Q's top bits. Register
                                            // 47 holds both Q's low bits and P. Skipping a re-read
                                            // would drop the field just written.
                                            DevSelectForm.memory.ReadRegisterFromMemory(45, ref directRegisterValue0);
                                            // N bits 3..0 go to the upper nibble of 45, and the
                                            // lower nibble is kept. N 300 puts 0xC there.
                                            directRegisterValue0 = (directRegisterValue0 & 0x0F) | ((Convert.ToUInt32(pLL2N1TextBox.Text) & 0x0F) << 4);
                                            DevSelectForm.memory.WriteRegisterToMemory(45, directRegisterValue0); 
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (liveUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(45, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }
                                            DevSelectForm.memory.ReadRegisterFromMemory(45, ref directRegisterValue0);
                                            // R bits 8..5 go to the lower nibble of 45, keeping
                                            // N's nibble. Example: R 421 gives 421 >> 5 = 13.
                                            directRegisterValue0 = (directRegisterValue0 & 0xF0) | ((Convert.ToUInt32(pLL2R1TextBox.Text) & 0x01E0) >> 5);
                                            DevSelectForm.memory.WriteRegisterToMemory(45, directRegisterValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (liveUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(45, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }
                                            DevSelectForm.memory.ReadRegisterFromMemory(46, ref directRegisterValue0);
                                            // R bits 4..0 go to bits 7..3 of 46, and bits 2..0 are
                                            // kept. R 421 gives 5 << 3 = 0x28.
                                            directRegisterValue0 = (directRegisterValue0 & 0x07) | ((Convert.ToUInt32(pLL2R1TextBox.Text) & 0x1F) << 3);
                                            DevSelectForm.memory.WriteRegisterToMemory(46, directRegisterValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (liveUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(46, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }
                                            DevSelectForm.memory.ReadRegisterFromMemory(46, ref directRegisterValue0);
                                            // Q bits 5..3 go to bits 2..0 of 46, keeping R's bits.
                                            // Q 24 gives 3.
                                            directRegisterValue0 = (directRegisterValue0 & 0xF8) | ((Convert.ToUInt32(pLL2Q1TextBox.Text) & 0x38) >> 3);
                                            DevSelectForm.memory.WriteRegisterToMemory(46, directRegisterValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (liveUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(46, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }
                                            DevSelectForm.memory.ReadRegisterFromMemory(47, ref directRegisterValue0);
                                            // Q bits 2..0 go to bits 7..5 of 47. Q 24 gives 0.
                                            directRegisterValue0 = (directRegisterValue0 & 0x1F) | ((Convert.ToUInt32(pLL2Q1TextBox.Text) & 0x07) << 5);
                                            DevSelectForm.memory.WriteRegisterToMemory(47, directRegisterValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (liveUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(47, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }
                                            DevSelectForm.memory.ReadRegisterFromMemory(47, ref directRegisterValue0);
                                            // P's three bits go to bits 4..2 of 47. The mask 0xE3
                                            // keeps Q's bits 7..5 and bits 1..0. P 3 gives 0x0C.
                                            directRegisterValue0 = (directRegisterValue0 & 0xE3) | ((Convert.ToUInt32(pLL2P1TextBox.Text) & 0x07) << 2);
                                            DevSelectForm.memory.WriteRegisterToMemory(47, directRegisterValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (liveUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(47, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }
                                            // This selects the VCO range. Below 125 gives 0, 125
                                            // up to 150 gives 1, 150 up to 175 gives 2, and 175
                                            // and above gives 3. Each boundary value belongs to
                                            // the higher band.
                                            if (fVCO2 < 125) fVCO2_1ComboBox.SelectedIndex = 0;
                                            else if (fVCO2 >= 125 && fVCO2 < 150) fVCO2_1ComboBox.SelectedIndex = 1;
                                            else if (fVCO2 >= 150 && fVCO2 < 175) fVCO2_1ComboBox.SelectedIndex = 2;
                                            else if (fVCO2 >= 175) fVCO2_1ComboBox.SelectedIndex = 3;
                                            // The main form mirrors this setting only while the
                                            // group box's ForeColor is RoyalBlue.
                                            if (pLL2_1GroupBox.ForeColor == Color.RoyalBlue)
                                            {
                                                Program.mainForm.n2TextBox.Text = pLL2N1TextBox.Text;
                                                // Because N·2^P = Q·M + R, this gives M exactly.
                                                // Example: (300·8 − 0)/24 = 100.
                                                Program.mainForm.m2TextBox.Text = Convert.ToString((Convert.ToDouble(pLL2N1TextBox.Text) * Math.Pow(2, P) - R) / Q);
                                                Program.mainForm.fVCO2TextBox.Text = Convert.ToString(fVCO2);
                                                if (fVCO2 < 125) Program.mainForm.fvco12ComboBox.SelectedIndex = 0;
                                                else if (fVCO2 >= 125 && fVCO2 < 150) Program.mainForm.fvco12ComboBox.SelectedIndex = 1;
                                                else if (fVCO2 >= 150 && fVCO2 < 175) Program.mainForm.fvco12ComboBox.SelectedIndex = 2;
                                                else if (fVCO2 >= 175) Program.mainForm.fvco12ComboBox.SelectedIndex = 3;
                                                Program.mainForm.lastN2 = pLL2N1TextBox.Text;
                                                Program.mainForm.lastM2 = Program.mainForm.m2TextBox.Text;
                                                Program.mainForm.lastFVCO2 = Convert.ToString(fVCO2);
                                                Program.mainForm.RefreshOutputs();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Each failing check shows its own message, so one entry
                                        // can raise several boxes.
                                        if (fVCO2 < 80.0 || fVCO2 > 230.0) MessageBox.Show("FVCO2 = " + fVCO2.ToString() + ", value is out of range (80MHz - 230 MHz)"); //Out of range MSG box
                                        if (P < 1 || P > 7) MessageBox.Show("P = " + P.ToString() + ", value is out of range (1 - 7)"); //Out of range MSG box
                                        if (Q < 16 || Q > 63) MessageBox.Show("Q = " + Q.ToString() + ", value is out of range (16 - 63)"); //Out of range MSG box
                                        if (R < 0 || R > 511) MessageBox.Show("R = " + R.ToString() + ", value is out of range (0 - 511)"); //Out of range MSG box
                                        // Only N is restored. P, Q and R were not changed on this
                                        // path.
                                        pLL2N1TextBox.Text = lastN2_1;
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("N2 = " + ((pLL2N1TextBox.Text)) + ", value is out of range (1 - 4095).");
                                    pLL2N1TextBox.Text = lastN2_1;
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
        /// The integer check runs only while a wizard form exists.
        /// </summary>
        private void pLL2R1TextBox_TextChanged(object sender, EventArgs e)
        {
            if (Program.wizardForm != null)
                Program.wizardForm.ValidateIntegerTextBox(pLL2R1TextBox);
        }

        /// <summary>
        /// When R loses focus, N, P and Q are held, and M and fVCO2 are recomputed from them, so a
        /// new R changes M. This handler also runs while the form is hidden, if the main form's
        /// ActiveFvcoListeners is set. Exceptions are swallowed.
        /// </summary>
        public void pLL2R1TextBox_Leave(object sender, EventArgs e)
        {
            double fVCO2;
            try
            {
                if (this.Visible || Program.mainForm.ActiveFvcoListeners)
                {
                    // Empty text or "NaN" restores the last accepted R without parsing.
                    if (pLL2R1TextBox.Text == "" || pLL2R1TextBox.Text == "NaN")
                        pLL2R1TextBox.Text = lastR2_1;
                    else
                    {
                        // 0..511 is the range of R's 9-bit field.
                        if (Convert.ToDouble(pLL2R1TextBox.Text) >= 0 && Convert.ToDouble(pLL2R1TextBox.Text) <= 511)
                        {
                            // M is rounded to an integer. Example: N 300, P 3, R 421, Q 24 gives
                            // (2400 − 421)/24 = 82.46, so M is 82.
                            m_Operation = Math.Round((Convert.ToDouble(pLL2N1TextBox.Text) * Math.Pow(2, Convert.ToDouble(pLL2P1TextBox.Text)) - Convert.ToDouble(pLL2R1TextBox.Text)) / Convert.ToDouble(pLL2Q1TextBox.Text));
                            fVCO2 = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL2N1TextBox.Text) / m_Operation);
                            // With validation off, both the fVCO2 band and the M range 1..511 are
                            // skipped. With validation on, both must hold.
                            if (((fVCO2 >= 80.0 && fVCO2 <= 230.0) && (m_Operation >= 1 && m_Operation <= 511)) || !Program.mainForm.validationCheckBox.Checked)
                            {
                                // Only R's two fields are rewritten. N's nibble in 45 and Q's bits
                                // in 46 are kept. Unlike the N handler, this runs without a wizard
                                // form.
                                DevSelectForm.memory.ReadRegisterFromMemory(45, ref directRegisterValue0);
                                directRegisterValue0 = (directRegisterValue0 & 0xF0) | ((Convert.ToUInt32(pLL2R1TextBox.Text) & 0x01E0) >> 5);
                                DevSelectForm.memory.WriteRegisterToMemory(45, directRegisterValue0); 
                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                if (liveUpdateCheckBox.Checked)
                                {
                                    DevSelectForm.memory.WriteRegisterToEVM(45, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                }
                                DevSelectForm.memory.ReadRegisterFromMemory(46, ref directRegisterValue0);
                                directRegisterValue0 = (directRegisterValue0 & 0x07) | ((Convert.ToUInt32(pLL2R1TextBox.Text) & 0x1F) << 3);
                                DevSelectForm.memory.WriteRegisterToMemory(46, directRegisterValue0);
                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                if (liveUpdateCheckBox.Checked)
                                {
                                    DevSelectForm.memory.WriteRegisterToEVM(46, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                }
                                if (fVCO2 < 125) fVCO2_1ComboBox.SelectedIndex = 0;
                                else if (fVCO2 >= 125 && fVCO2 < 150) fVCO2_1ComboBox.SelectedIndex = 1;
                                else if (fVCO2 >= 150 && fVCO2 < 175) fVCO2_1ComboBox.SelectedIndex = 2;
                                else if (fVCO2 >= 175) fVCO2_1ComboBox.SelectedIndex = 3;
                                // lastR2_1 moves only after both registers are written, so a
                                // conversion failure above leaves the previous value as the
                                // fallback.
                                lastR2_1 = pLL2R1TextBox.Text;
                                if (pLL2_1GroupBox.ForeColor == Color.RoyalBlue)
                                {
                                    Program.mainForm.fVCO2TextBox.Text = Convert.ToString(fVCO2);
                                    if (fVCO2 < 125) Program.mainForm.fvco12ComboBox.SelectedIndex = 0;
                                    else if (fVCO2 >= 125 && fVCO2 < 150) Program.mainForm.fvco12ComboBox.SelectedIndex = 1;
                                    else if (fVCO2 >= 150 && fVCO2 < 175) Program.mainForm.fvco12ComboBox.SelectedIndex = 2;
                                    else if (fVCO2 >= 175) Program.mainForm.fvco12ComboBox.SelectedIndex = 3;
                                    // The main form receives the rounded M computed above.
                                    Program.mainForm.m2TextBox.Text = Convert.ToString(m_Operation);
                                    Program.mainForm.lastM2 = Program.mainForm.m2TextBox.Text;
                                    Program.mainForm.lastFVCO2 = Convert.ToString(fVCO2);
                                    Program.mainForm.RefreshOutputs();
                                }
                            }
                            else
                            {
                                if (fVCO2 < 80.0 || fVCO2 > 230.0) MessageBox.Show("Fvco  = " + fVCO2.ToString() + ", value is out of range (80 - 230).");
                                if (m_Operation < 1 || m_Operation > 511) MessageBox.Show("M  = " + m_Operation.ToString() + ", value is out of range (1 - 511).");
                                // Restores R only. m_Operation keeps the rejected value until it
                                // is next computed.
                                pLL2R1TextBox.Text = lastR2_1;
                            }
                        }
                        else
                        {
                            MessageBox.Show("R  = " + ((pLL2R1TextBox.Text)) + ", value is out of range (0 - 511).");
                            pLL2R1TextBox.Text = lastR2_1;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// This is the Enter-key version of the R Leave handler, with the same checks, register
        /// fields and mirroring. It runs only while the form is visible.
        /// </summary>
        private void pLL2R1TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            double fVCO2;
            try
            {
                if (this.Visible)
                {
                    if (e.KeyChar == (char)Keys.Return)
                    {
                        if (pLL2R1TextBox.Text == "" || pLL2R1TextBox.Text == "NaN")
                            pLL2R1TextBox.Text = lastR2_1;
                        else
                        {
                            // 0..511 is the range of R's 9-bit field.
                            if (Convert.ToDouble(pLL2R1TextBox.Text) >= 0 && Convert.ToDouble(pLL2R1TextBox.Text) <= 511)
                            {
                                m_Operation = Math.Round((Convert.ToDouble(pLL2N1TextBox.Text) * Math.Pow(2, Convert.ToDouble(pLL2P1TextBox.Text)) - Convert.ToDouble(pLL2R1TextBox.Text)) / Convert.ToDouble(pLL2Q1TextBox.Text));
                                fVCO2 = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL2N1TextBox.Text) / m_Operation);
                                // With validation off, both the fVCO2 band and the M range are
                                // skipped.
                                if (((fVCO2 >= 80.0 && fVCO2 <= 230.0) && (m_Operation >= 1 && m_Operation <= 511)) || !Program.mainForm.validationCheckBox.Checked)
                                {
                                    DevSelectForm.memory.ReadRegisterFromMemory(45, ref directRegisterValue0);
                                    // R bits 8..5 go to the lower nibble of 45, and R bits 4..0 go
                                    // to bits 7..3 of 46. The other bits of each register are
                                    // kept.
                                    directRegisterValue0 = (directRegisterValue0 & 0xF0) | ((Convert.ToUInt32(pLL2R1TextBox.Text) & 0x01E0) >> 5);
                                    DevSelectForm.memory.WriteRegisterToMemory(45, directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(45, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }
                                    DevSelectForm.memory.ReadRegisterFromMemory(46, ref directRegisterValue0);
                                    directRegisterValue0 = (directRegisterValue0 & 0x07) | ((Convert.ToUInt32(pLL2R1TextBox.Text) & 0x1F) << 3);
                                    DevSelectForm.memory.WriteRegisterToMemory(46, directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(46, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }
                                    if (fVCO2 < 125) fVCO2_1ComboBox.SelectedIndex = 0;
                                    else if (fVCO2 >= 125 && fVCO2 < 150) fVCO2_1ComboBox.SelectedIndex = 1;
                                    else if (fVCO2 >= 150 && fVCO2 < 175) fVCO2_1ComboBox.SelectedIndex = 2;
                                    else if (fVCO2 >= 175) fVCO2_1ComboBox.SelectedIndex = 3;
                                    // This is set only after both writes, so a conversion failure
                                    // above keeps the previous fallback.
                                    lastR2_1 = pLL2R1TextBox.Text;
                                    if (pLL2_1GroupBox.ForeColor == Color.RoyalBlue)
                                    {
                                        Program.mainForm.fVCO2TextBox.Text = Convert.ToString(fVCO2);
                                        if (fVCO2 < 125) Program.mainForm.fvco12ComboBox.SelectedIndex = 0;
                                        else if (fVCO2 >= 125 && fVCO2 < 150) Program.mainForm.fvco12ComboBox.SelectedIndex = 1;
                                        else if (fVCO2 >= 150 && fVCO2 < 175) Program.mainForm.fvco12ComboBox.SelectedIndex = 2;
                                        else if (fVCO2 >= 175) Program.mainForm.fvco12ComboBox.SelectedIndex = 3;
                                        Program.mainForm.m2TextBox.Text = Convert.ToString(m_Operation);
                                        Program.mainForm.lastM2 = Program.mainForm.m2TextBox.Text;
                                        Program.mainForm.lastFVCO2 = Convert.ToString(fVCO2);
                                        Program.mainForm.RefreshOutputs();
                                    }
                                }
                                else
                                {
                                    if (fVCO2 < 80.0 || fVCO2 > 230.0) MessageBox.Show("Fvco  = " + fVCO2.ToString() + ", value is out of range (80 - 230).");
                                    if (m_Operation < 1 || m_Operation > 511) MessageBox.Show("M  = " + m_Operation.ToString() + ", value is out of range (1 - 511).");
                                    pLL2R1TextBox.Text = lastR2_1;
                                }
                            }
                            else
                            {
                                MessageBox.Show("R  = " + ((pLL2R1TextBox.Text)) + ", value is out of range (0 - 511).");
                                pLL2R1TextBox.Text = lastR2_1;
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
        /// The integer check runs only while a wizard form exists.
        /// </summary>
        private void pLL2Q1TextBox_TextChanged(object sender, EventArgs e)
        {
            if (Program.wizardForm != null)
                Program.wizardForm.ValidateIntegerTextBox(pLL2Q1TextBox);
        }

        /// <summary>
        /// When Q loses focus, N, P and R are held, and M and fVCO2 are recomputed, so a new Q
        /// changes M. Unlike the R Leave handler, this one runs only while the form is visible.
        /// Exceptions are swallowed.
        /// </summary>
        private void pLL2Q1TextBox_Leave(object sender, EventArgs e)
        {
            double fVCO2;
            try
            {
                if (this.Visible)
                {
                    if (pLL2Q1TextBox.Text == "" || pLL2Q1TextBox.Text == "NaN")
                        pLL2Q1TextBox.Text = lastQ2_1;
                    else
                    {
                        // 16..63 is the accepted range for Q's 6-bit field.
                        if (Convert.ToDouble(pLL2Q1TextBox.Text) >= 16 && Convert.ToDouble(pLL2Q1TextBox.Text) <= 63)
                        {
                            // M is rounded. Example: N 300, P 3, R 0, Q 30 gives 2400/30 = 80.
                            m_Operation = Math.Round((Convert.ToDouble(pLL2N1TextBox.Text) * Math.Pow(2, Convert.ToDouble(pLL2P1TextBox.Text)) - Convert.ToDouble(pLL2R1TextBox.Text)) / Convert.ToDouble(pLL2Q1TextBox.Text));
                            fVCO2 = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL2N1TextBox.Text) / m_Operation);
                            // With validation off, both the fVCO2 band and the M range 1..511 are
                            // skipped.
                            if (((fVCO2 >= 80.0 && fVCO2 <= 230.0) && (m_Operation >= 1 && m_Operation <= 511)) || !Program.mainForm.validationCheckBox.Checked)
                            {
                                // Q bits 5..3 go to bits 2..0 of 46, keeping R's bits 7..3. Q bits
                                // 2..0 go to bits 7..5 of 47, keeping P's bits. Each register is
                                // re-read before merging.
                                DevSelectForm.memory.ReadRegisterFromMemory(46, ref directRegisterValue0);
                                directRegisterValue0 = (directRegisterValue0 & 0xF8) | ((Convert.ToUInt32(pLL2Q1TextBox.Text) & 0x38) >> 3);
                                DevSelectForm.memory.WriteRegisterToMemory(46, directRegisterValue0); 
                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                if (liveUpdateCheckBox.Checked)
                                {
                                    DevSelectForm.memory.WriteRegisterToEVM(46, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                }
                                DevSelectForm.memory.ReadRegisterFromMemory(47, ref directRegisterValue0);
                                directRegisterValue0 = (directRegisterValue0 & 0x1F) | ((Convert.ToUInt32(pLL2Q1TextBox.Text) & 0x07) << 5);
                                DevSelectForm.memory.WriteRegisterToMemory(47, directRegisterValue0); 
                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                if (liveUpdateCheckBox.Checked)
                                {
                                    DevSelectForm.memory.WriteRegisterToEVM(47, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                }
                                if (fVCO2 < 125) fVCO2_1ComboBox.SelectedIndex = 0;
                                else if (fVCO2 >= 125 && fVCO2 < 150) fVCO2_1ComboBox.SelectedIndex = 1;
                                else if (fVCO2 >= 150 && fVCO2 < 175) fVCO2_1ComboBox.SelectedIndex = 2;
                                else if (fVCO2 >= 175) fVCO2_1ComboBox.SelectedIndex = 3;
                                // This moves only after both registers are written, so a failed
                                // conversion keeps the previous fallback.
                                lastQ2_1 = pLL2Q1TextBox.Text;
                                if (pLL2_1GroupBox.ForeColor == Color.RoyalBlue)
                                {
                                    Program.mainForm.fVCO2TextBox.Text = Convert.ToString(fVCO2);
                                    if (fVCO2 < 125) Program.mainForm.fvco12ComboBox.SelectedIndex = 0;
                                    else if (fVCO2 >= 125 && fVCO2 < 150) Program.mainForm.fvco12ComboBox.SelectedIndex = 1;
                                    else if (fVCO2 >= 150 && fVCO2 < 175) Program.mainForm.fvco12ComboBox.SelectedIndex = 2;
                                    else if (fVCO2 >= 175) Program.mainForm.fvco12ComboBox.SelectedIndex = 3;
                                    Program.mainForm.m2TextBox.Text = Convert.ToString(m_Operation);
                                    Program.mainForm.lastM2 = Program.mainForm.m2TextBox.Text;
                                    Program.mainForm.lastFVCO2 = Convert.ToString(fVCO2);
                                    Program.mainForm.RefreshOutputs();
                                }
                            }
                            else
                            {
                                if (fVCO2 < 80.0 || fVCO2 > 230.0) MessageBox.Show("Fvco  = " + fVCO2.ToString() + ", value is out of range (80 - 230).");
                                if (m_Operation < 1 || m_Operation > 511) MessageBox.Show("M  = " + m_Operation.ToString() + ", value is out of range (1 - 511).");
                                pLL2Q1TextBox.Text = lastQ2_1;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Q  = " + ((pLL2Q1TextBox.Text)) + ", value is out of range (16 - 63).");
                            pLL2Q1TextBox.Text = lastQ2_1;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// This is the Enter-key version of the Q Leave handler, with the same checks, register
        /// fields and mirroring. It runs only while the form is visible.
        /// </summary>
        private void pLL2Q1TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            double fVCO2;
            try
            {
                if (this.Visible)
                {
                    if (e.KeyChar == (char)Keys.Return)
                    {
                        if (pLL2Q1TextBox.Text == "" || pLL2Q1TextBox.Text == "NaN")
                            pLL2Q1TextBox.Text = lastQ2_1;
                        else
                        {
                            // 16..63 is the accepted range for Q's 6-bit field.
                            if (Convert.ToDouble(pLL2Q1TextBox.Text) >= 16 && Convert.ToDouble(pLL2Q1TextBox.Text) <= 63)
                            {
                                m_Operation = Math.Round((Convert.ToDouble(pLL2N1TextBox.Text) * Math.Pow(2, Convert.ToDouble(pLL2P1TextBox.Text)) - Convert.ToDouble(pLL2R1TextBox.Text)) / Convert.ToDouble(pLL2Q1TextBox.Text));
                                fVCO2 = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL2N1TextBox.Text) / m_Operation);
                                // With validation off, both the fVCO2 band and the M range are
                                // skipped.
                                if (((fVCO2 >= 80.0 && fVCO2 <= 230.0) && (m_Operation >= 1 && m_Operation <= 511)) || !Program.mainForm.validationCheckBox.Checked)
                                {
                                    DevSelectForm.memory.ReadRegisterFromMemory(46, ref directRegisterValue0);
                                    directRegisterValue0 = (directRegisterValue0 & 0xF8) | ((Convert.ToUInt32(pLL2Q1TextBox.Text) & 0x38) >> 3);
                                    DevSelectForm.memory.WriteRegisterToMemory(46, directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(46, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }
                                    DevSelectForm.memory.ReadRegisterFromMemory(47, ref directRegisterValue0);
                                    directRegisterValue0 = (directRegisterValue0 & 0x1F) | ((Convert.ToUInt32(pLL2Q1TextBox.Text) & 0x07) << 5);
                                    DevSelectForm.memory.WriteRegisterToMemory(47, directRegisterValue0); 
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(47, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }
                                    if (fVCO2 < 125) fVCO2_1ComboBox.SelectedIndex = 0;
                                    else if (fVCO2 >= 125 && fVCO2 < 150) fVCO2_1ComboBox.SelectedIndex = 1;
                                    else if (fVCO2 >= 150 && fVCO2 < 175) fVCO2_1ComboBox.SelectedIndex = 2;
                                    else if (fVCO2 >= 175) fVCO2_1ComboBox.SelectedIndex = 3;
                                    lastQ2_1 = pLL2Q1TextBox.Text;
                                    if (pLL2_1GroupBox.ForeColor == Color.RoyalBlue)
                                    {
                                        Program.mainForm.fVCO2TextBox.Text = Convert.ToString(fVCO2);
                                        if (fVCO2 < 125) Program.mainForm.fvco12ComboBox.SelectedIndex = 0;
                                        else if (fVCO2 >= 125 && fVCO2 < 150) Program.mainForm.fvco12ComboBox.SelectedIndex = 1;
                                        else if (fVCO2 >= 150 && fVCO2 < 175) Program.mainForm.fvco12ComboBox.SelectedIndex = 2;
                                        else if (fVCO2 >= 175) Program.mainForm.fvco12ComboBox.SelectedIndex = 3;
                                        Program.mainForm.m2TextBox.Text = Convert.ToString(m_Operation);
                                        Program.mainForm.lastM2 = Program.mainForm.m2TextBox.Text;
                                        Program.mainForm.lastFVCO2 = Convert.ToString(fVCO2);
                                        Program.mainForm.RefreshOutputs();
                                    }
                                }
                                else
                                {
                                    if (fVCO2 < 80.0 || fVCO2 > 230.0) MessageBox.Show("Fvco  = " + fVCO2.ToString() + ", value is out of range (80 - 230).");
                                    if (m_Operation < 1 || m_Operation > 511) MessageBox.Show("M  = " + m_Operation.ToString() + ", value is out of range (1 - 511).");
                                    pLL2Q1TextBox.Text = lastQ2_1;
                                }
                            }
                            else
                            {
                                MessageBox.Show("Q  = " + ((pLL2Q1TextBox.Text)) + ", value is out of range (16 - 63).");
                                pLL2Q1TextBox.Text = lastQ2_1;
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
        /// The integer check runs only while a wizard form exists.
        /// </summary>
        private void pLL2P1TextBox_TextChanged(object sender, EventArgs e)
        {
            if (Program.wizardForm != null)
                Program.wizardForm.ValidateIntegerTextBox(pLL2P1TextBox);        
        }

		#endregion
	}
}
