/*
 * Turns a PLL4 VCO frequency into divider settings and register bytes. The Leave handler and the
 * Enter-key handler follow the same path. They check the value against 80–230 MHz unless
 * validation is off, get N and M for Fin from CalculatorForm.calculateNAndM and pull the result
 * back into range. They then get P, Q and R from calculateP_Q_RAndFvco and pack N, R, Q, P and a
 * VCO range index into four bytes, 72–75 or 76–79; the bank is chosen by which PLL4 group box on
 * directRegisterForm is drawn in RoyalBlue. Each byte goes to the in-memory register copy and
 * refreshes the bit viewer, and with live update ticked it is also sent to the device. The VCO, N
 * and M, plus the direct-register N, P, Q and R texts, are then saved as the values that later bad
 * input falls back to.
 */
#region << using >>
using System;
using System.Drawing;
using System.Windows.Forms;
#endregion

#region << using statement declarations >>
using System.Management;
using ZedGraph;
using System.Drawing.Drawing2D;
#endregion

namespace CDCE949Project
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region << Events >>
        /// <summary>
        /// Handles leaving the PLL4 VCO box. It checks the entered frequency, derives N and M from
        /// Fin, packs N, P, Q and R into the PLL4 register bytes, and saves the accepted values so
        /// a later bad entry can be rolled back. Any conversion or other exception ends in the
        /// catch, which puts the last accepted VCO back and leaves the other fields as they stood.
        /// </summary>
        private void fVCO4TextBox_Leave(object sender, EventArgs e)
        {
            // n and m start at zero and are filled by ref from calculateNAndM. Pout, Qout and Rout
            // are filled by calculateP_Q_RAndFvco and packed into the register bytes below.
            uint n = 0, m = 0;
            uint Pout = 0, Qout = 0, Rout = 0;
            // The flag is raised just before it is tested, so the inner block runs once the group
            // check passes. It is lowered again inside that branch or in the catch.
            humanFvcoClick = true;
            try
            {
                // Nothing is parsed or written unless the PLL4 group is enabled and its panel is
                // visible. Leaving the box while PLL4 is hidden changes no text or register.
                if (pLL4GroupBox.Enabled == true && Program.mainForm.pLL4Panel.Visible == true)
                {
                    if (humanFvcoClick)
                    {
                        humanFvcoClick = false;
                        // Empty text and the literal NaN are not parsed. The last accepted VCO is
                        // put back, and nothing else changes, not even the saved rollback values.
                        if (fVCO4TextBox.Text == "" || fVCO4TextBox.Text == "NaN")
                            fVCO4TextBox.Text = lastFVCO4;
                        else
                        {
                            // The 80–230 MHz window is enforced only while validationCheckBox is
                            // ticked. When it is unticked, any text that parses goes on, but the
                            // clamp further down still pulls the computed VCO into that window.
                            // Text that does not parse as a double throws here and ends in the
                            // catch.
                            if ((Convert.ToDouble(fVCO4TextBox.Text) >= 80 && Convert.ToDouble(fVCO4TextBox.Text) <= 230) || !Program.mainForm.validationCheckBox.Checked)
                            {

                                // When flagNandM is nonzero, the N/M recompute and the range-index
                                // update are skipped. The typed text is still saved as the last
                                // accepted VCO, and the outputs are still refreshed.
                                if (flagNandM == 0)
                                {
                                    //PARA CALCULAR LOS VALORES DE N, M UTILIZANDO FVCO
                                    flagfVco = 1;
                                    // The recompute runs only when the text differs from the
                                    // string form of Fin*N/M as the boxes now stand. The test
                                    // compares strings: with Fin 25, N 4 and M 1 the product
                                    // prints as 100, so typing 100 skips the recompute but typing
                                    // 100.0 does not. An M of 0 gives a double division, not an
                                    // exception.
                                    if (fVCO4TextBox.Text != Convert.ToString(Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n4TextBox.Text) / Convert.ToDouble(m4TextBox.Text))))
                                    {
                                        // Fin*4095 is treated as the highest reachable VCO. Above
                                        // it, a prompt offers that ceiling and shows the error in
                                        // parts per million, 1e6*(entered - ceiling)/entered,
                                        // rounded to six places. With Fin 0.02 the ceiling is
                                        // 81.9, and entering 100 shows 181000. Yes writes the
                                        // ceiling into the box and No restores the last accepted
                                        // VCO; either way the recompute goes on with the new text.
                                        if (Convert.ToDouble(fVCO4TextBox.Text) > Convert.ToDouble(FinTextBox.Text) * 4095)
                                        {
                                            if (MessageBox.Show("FVCO = " + fVCO4TextBox.Text + "MHz, value can't be generated. \nThe highest value generable is " + (Convert.ToDouble(FinTextBox.Text) * 4095) + "MHz \nwith an error of " + Math.Round(Math.Pow(10, 6) * (Convert.ToDouble(fVCO4TextBox.Text) - Convert.ToDouble(FinTextBox.Text) * 4095) / Convert.ToDouble(fVCO4TextBox.Text), 6) + ". \nWould you like to use this Value?.", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                fVCO4TextBox.Text = Convert.ToString(Convert.ToDouble(FinTextBox.Text) * 4095);
                                            else
                                                fVCO4TextBox.Text = lastFVCO4;
                                        }

                                        // calculateNAndM works from the box text as it stands now,
                                        // which may already be the ceiling or the restored last
                                        // value.
                                        CalculatorForm.calculateNAndM(Convert.ToDouble(FinTextBox.Text), Convert.ToDouble(fVCO4TextBox.Text), ref n, ref m);

                                        // Fin*n/m is the VCO the chosen dividers actually give.
                                        // Below 80 the box is forced to 81, above 230 it is forced
                                        // to 229, and the pair is recomputed for that target
                                        // without a second check. This clamp runs even when
                                        // validation is off.
                                        if (Convert.ToDouble(FinTextBox.Text) * n / m < 80)
                                        {
                                            fVCO4TextBox.Text = "81";
                                            CalculatorForm.calculateNAndM(Convert.ToDouble(FinTextBox.Text), Convert.ToDouble(fVCO4TextBox.Text), ref n, ref m);
                                        }
                                        else if (Convert.ToDouble(FinTextBox.Text) * n / m > 230)
                                        {
                                            fVCO4TextBox.Text = "229";
                                            CalculatorForm.calculateNAndM(Convert.ToDouble(FinTextBox.Text), Convert.ToDouble(fVCO4TextBox.Text), ref n, ref m);
                                        }

                                        // The main N and M boxes take the new pair before any
                                        // register is touched. If a later step throws, they keep
                                        // it, because the catch restores only the VCO text.
                                        n4TextBox.Text = n.ToString();
                                        m4TextBox.Text = m.ToString();

                                        //IMPRIME LOS BITS MSB EN PLL0N
                                        if (directRegisterForm.pLL4_0GroupBox.ForeColor == Color.RoyalBlue)
                                        {
                                            // The RoyalBlue group box picks the bank: the first
                                            // group maps to bytes 72–75 and the second to 76–79.
                                            // If neither group is RoyalBlue, no register is
                                            // written and P, Q and R are computed but shown
                                            // nowhere.
                                            directRegisterForm.pLL4N0TextBox.Text = n4TextBox.Text;
                                            DevSelectForm.memory.ReadRegisterFromMemory(72, ref registerValue0);
                                            // Byte 72 is fully replaced by bits 4–11 of N (mask
                                            // 4080); the value just read into registerValue0 is
                                            // not kept. For N 300, which is 0x12C, the byte
                                            // becomes 0x12, or 18.
                                            registerValue0 = (Convert.ToUInt32(n4TextBox.Text) & 4080) >> 4;
                                            // Every register change follows three steps: store the
                                            // byte in the memory copy, refresh the bit viewer,
                                            // and, only when live update is ticked, send the byte
                                            // through the ftHandle of the selected device.
                                            DevSelectForm.memory.WriteRegisterToMemory(72, registerValue0);
                                            bitViewerForm.RefreshAllBits();
                                            if (lifeUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(72, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            ///PLL4 byte02
                                            DevSelectForm.memory.ReadRegisterFromMemory(73, ref registerValue0);
                                            // Byte 73 keeps its low nibble and takes the low four
                                            // bits of N in its high nibble. For N 300 that nibble
                                            // is 0xC, so N spans twelve bits across bytes 72 and
                                            // 73.
                                            registerValue0 = (registerValue0 & 15) | (Convert.ToUInt32(n4TextBox.Text) & 15) << 4;
                                            DevSelectForm.memory.WriteRegisterToMemory(73, registerValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (lifeUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(73, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }
                                        }
                                        else if (directRegisterForm.pLL4_1GroupBox.ForeColor == Color.RoyalBlue)
                                        {
                                            // This is the same N split as the first bank, written
                                            // to bytes 76 and 77 and mirrored into the second
                                            // bank's N box.
                                            directRegisterForm.pLL4N1TextBox.Text = n4TextBox.Text;
                                            DevSelectForm.memory.ReadRegisterFromMemory(76, ref registerValue0);
                                            // Bits 4–11 of N replace all of byte 76, just as byte
                                            // 72 is replaced in the first bank.
                                            registerValue0 = (Convert.ToUInt32(n4TextBox.Text) & 4080) >> 4;
                                            DevSelectForm.memory.WriteRegisterToMemory(76, registerValue0);
                                            bitViewerForm.RefreshAllBits();
                                            if (lifeUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(76, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }
                                            //PLL4 byte02
                                            DevSelectForm.memory.ReadRegisterFromMemory(77, ref registerValue0);
                                            // The high nibble of byte 77 takes the low four bits
                                            // of N, and the low nibble is kept for the R bits
                                            // written later.
                                            registerValue0 = (registerValue0 & 15) | (Convert.ToUInt32(n4TextBox.Text) & 15) << 4;
                                            DevSelectForm.memory.WriteRegisterToMemory(77, registerValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (lifeUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(77, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }
                                        }

                                        // P, Q and R come from the final n and m. The pass below
                                        // writes bytes 72 and 73 (or 76 and 77) again, so with
                                        // live update on those two bytes are sent to the device
                                        // twice per entry.
                                        CalculatorForm.calculateP_Q_RAndFvco(n, m, ref Pout, ref Qout, ref Rout);
                                        if (directRegisterForm.pLL4_0GroupBox.ForeColor == Color.RoyalBlue)
                                        {
                                            //Imprime los bits de los registros densos
                                            directRegisterForm.pLL4R0TextBox.Text = Convert.ToString(Rout);
                                            // The direct-register boxes for the first bank show
                                            // the new R, P and Q. Their texts become the saved
                                            // rollback values further down.
                                            directRegisterForm.pLL4P0TextBox.Text = Convert.ToString(Pout);
                                            directRegisterForm.pLL4Q0TextBox.Text = Convert.ToString(Qout);

                                            //Primer byte del PLL4 N term0
                                            DevSelectForm.memory.ReadRegisterFromMemory(72, ref registerValue0);
                                            // This byte is built from n itself, not from the box
                                            // text, and it gives the same value as the first pass.
                                            registerValue0 = (n & 4080) >> 4;
                                            DevSelectForm.memory.WriteRegisterToMemory(72, registerValue0);
                                            bitViewerForm.RefreshAllBits();
                                            if (lifeUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(72, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            ///PLL4 byte02
                                            DevSelectForm.memory.ReadRegisterFromMemory(73, ref registerValue0);
                                            // The N nibble is set first so that the next line can
                                            // keep it with mask 240 while replacing only the low
                                            // nibble.
                                            registerValue0 = (registerValue0 & 15) | (n & 15) << 4;
                                            // The low nibble of byte 73 takes bits 5–8 of R (mask
                                            // 480), so R spans nine bits across bytes 73 and 74.
                                            // For R 37, which is 0b100101, this nibble is 1.
                                            registerValue0 = (registerValue0 & 240) | (Rout & 480) >> 5;
                                            DevSelectForm.memory.WriteRegisterToMemory(73, registerValue0);
                                            bitViewerForm.RefreshAllBits();
                                            if (lifeUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(73, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                        ///PLL4 byte03
                                            DevSelectForm.memory.ReadRegisterFromMemory(74, ref registerValue0);
                                            // Byte 74 holds R bits 0–4 in its bits 3–7 and Q bits
                                            // 3–5 (mask 56) in its bits 0–2. For R 37 the high
                                            // part is 5<<3, or 40, and for Q 10 the low part is 1,
                                            // giving 41; Q therefore spans six bits across bytes
                                            // 74 and 75.
                                            registerValue0 = (registerValue0 & 7) | (Rout & 31) << 3;
                                            registerValue0 = (registerValue0 & 248) | (Qout & 56) >> 3;
                                            DevSelectForm.memory.WriteRegisterToMemory(74, registerValue0);
                                            bitViewerForm.RefreshAllBits();
                                            if (lifeUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(74, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                        ///PLL4 byte04 RGN FVCO
                                            DevSelectForm.memory.ReadRegisterFromMemory(75, ref registerValue0);
                                            // Byte 75 holds Q bits 0–2 in its bits 5–7; for Q 10
                                            // that is 2<<5, or 64. The next line clears bits 2–4
                                            // with mask 227 and ORs in Pout unmasked, so P must
                                            // fit in three bits to leave the Q bits intact.
                                            registerValue0 = (registerValue0 & 31) | (Qout & 7) << 5;
                                            registerValue0 = (registerValue0 & 227) | Pout << 2;
                                            // Bits 0–1 take the range combo's selection as it is
                                            // right now. The combo is reset from the new VCO only
                                            // after this byte is written: below 125 gives 0,
                                            // 125–150 gives 1, 150–175 gives 2 and 175 or more
                                            // gives 3, so 160 MHz selects 2.
                                            registerValue0 = (registerValue0 & 252) | (uint)fvco14ComboBox.SelectedIndex;
                                            DevSelectForm.memory.WriteRegisterToMemory(75, registerValue0);
                                            bitViewerForm.RefreshAllBits();
                                            if (lifeUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(75, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }
                                        }
                                        else if (directRegisterForm.pLL4_1GroupBox.ForeColor == Color.RoyalBlue)
                                        {
                                            //Imprime los bits de los registros densos
                                            directRegisterForm.pLL4R1TextBox.Text = Convert.ToString(Rout);
                                            // The second bank gets the same R, P and Q mirroring
                                            // and the same packing. Only the register addresses
                                            // change: 76 takes N high, 77 takes N low and R high,
                                            // 78 takes R low and Q high, and 79 takes Q low, P and
                                            // the range index.
                                            directRegisterForm.pLL4P1TextBox.Text = Convert.ToString(Pout);
                                            directRegisterForm.pLL4Q1TextBox.Text = Convert.ToString(Qout);

                                            //Primer byte del PLL4 N term1
                                            DevSelectForm.memory.ReadRegisterFromMemory(76, ref registerValue0);
                                            // As for byte 72, bits 4–11 of n replace the whole
                                            // byte.
                                            registerValue0 = (n & 4080) >> 4;
                                            DevSelectForm.memory.WriteRegisterToMemory(76, registerValue0);
                                            bitViewerForm.RefreshAllBits();
                                            if (lifeUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(76, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            ///PLL4 byte02
                                            DevSelectForm.memory.ReadRegisterFromMemory(77, ref registerValue0);
                                            // N low nibble goes on top and the R high bits in the
                                            // low nibble, in the same order and with the same
                                            // masks as byte 73.
                                            registerValue0 = (registerValue0 & 15) | (n & 15) << 4;
                                            registerValue0 = (registerValue0 & 240) | (Rout & 480) >> 5;
                                            DevSelectForm.memory.WriteRegisterToMemory(77, registerValue0);
                                            bitViewerForm.RefreshAllBits();
                                            if (lifeUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(77, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            ///PLL4 byte03
                                            DevSelectForm.memory.ReadRegisterFromMemory(78, ref registerValue0);
                                            // The R and Q split matches byte 74: for R 37 and Q 10
                                            // the byte becomes 41.
                                            registerValue0 = (registerValue0 & 7) | (Rout & 31) << 3;
                                            registerValue0 = (registerValue0 & 248) | (Qout & 56) >> 3;
                                            DevSelectForm.memory.WriteRegisterToMemory(78, registerValue0);
                                            bitViewerForm.RefreshAllBits();
                                            if (lifeUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(78, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                       ///PLL4 byte04 RGN FVCO
                                            DevSelectForm.memory.ReadRegisterFromMemory(79, ref registerValue0);
                                            // The layout matches byte 75, and Pout again needs to
                                            // fit in three bits.
                                            registerValue0 = (registerValue0 & 31) | (Qout & 7) << 5;
                                            registerValue0 = (registerValue0 & 227) | Pout << 2;
                                            // Here too, the range index comes from the combo as it
                                            // stood before the new VCO is classified.
                                            registerValue0 = (registerValue0 & 252) | (uint)fvco14ComboBox.SelectedIndex;
                                            DevSelectForm.memory.WriteRegisterToMemory(79, registerValue0);
                                            bitViewerForm.RefreshAllBits();
                                            if (lifeUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(79, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }
                                        }
                                    }

                                        ////Write the appropriate value for FVCO
                                        if (Convert.ToDouble(fVCO4TextBox.Text) < 125)
                                            fvco14ComboBox.SelectedIndex = 0;
                                        else if (Convert.ToDouble(fVCO4TextBox.Text) >= 125 && Convert.ToDouble(fVCO4TextBox.Text) < 150)
                                            fvco14ComboBox.SelectedIndex = 1;
                                        else if (Convert.ToDouble(fVCO4TextBox.Text) >= 150 && Convert.ToDouble(fVCO4TextBox.Text) < 175)
                                            fvco14ComboBox.SelectedIndex = 2;
                                        else if (Convert.ToDouble(fVCO4TextBox.Text) >= 175)
                                            fvco14ComboBox.SelectedIndex = 3;
                                }
                                // flagfVco was raised for the recompute and is cleared here and in
                                // the catch. The values below are saved whether or not flagNandM
                                // allowed a recompute.
                                flagfVco = 0;
                                // Rollback values are taken only here, after a value has passed
                                // the range check. An empty, NaN, out-of-range or unparsable entry
                                // later returns to what was stored at this point.
                                lastFVCO4 = fVCO4TextBox.Text;
                                lastM4 = m4TextBox.Text;
                                lastN4 = n4TextBox.Text;

                                // Which bank's rollback texts are saved depends on pLL4ComboBox,
                                // not on the RoyalBlue group box that picked the registers above.
                                if (Program.mainForm.pLL4ComboBox.SelectedIndex == 0)
                                {
                                    directRegisterForm.lastN4_0 = directRegisterForm.pLL4N0TextBox.Text;
                                    directRegisterForm.lastP4_0 = directRegisterForm.pLL4P0TextBox.Text;
                                    directRegisterForm.lastQ4_0 = directRegisterForm.pLL4Q0TextBox.Text;
                                    directRegisterForm.lastR4_0 = directRegisterForm.pLL4R0TextBox.Text;
                                }
                                else
                                {
                                    directRegisterForm.lastN4_1 = directRegisterForm.pLL4N1TextBox.Text;
                                    directRegisterForm.lastP4_1 = directRegisterForm.pLL4P1TextBox.Text;
                                    directRegisterForm.lastQ4_1 = directRegisterForm.pLL4Q1TextBox.Text;
                                    directRegisterForm.lastR4_1 = directRegisterForm.pLL4R1TextBox.Text;
                                }
                                // Outputs are refreshed after every accepted entry, including one
                                // where flagNandM skipped the recompute.
                                RefreshOutputs();
                            }
                            else
                            {
                                // With validation on and the value outside 80–230, the message
                                // names the window and the box returns to the last accepted VCO.
                                // No register, N/M box or rollback value changes.
                                MessageBox.Show("FVCO = " + fVCO4TextBox.Text + ", value is out of range (80MHz - 230 MHz).");
                                fVCO4TextBox.Text = lastFVCO4;
                            }
                        }
                    }
                    humanFvcoClick = false;
                }
            }
            catch
            {
                // Any exception, such as non-numeric Fin, N, M or VCO text, restores only the VCO
                // text and the two flags. Register bytes and N/M boxes written before the throw
                // keep their new values.
                fVCO4TextBox.Text = lastFVCO4;
                flagfVco = 0;
                humanFvcoClick = false;
            }
        }

        /// <summary>
        /// Runs the same VCO path as the Leave handler, but only when Enter is pressed and without
        /// checking that the PLL4 group is enabled or its panel visible. e.Handled is never set, so
        /// every key, including Enter, still reaches the text box.
        /// </summary>
        private void fVCO4TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            uint n = 0, m = 0;
            uint Pout = 0, Qout = 0, Rout = 0;
            // As in the Leave handler, the flag is raised just before it is tested, so the Enter
            // branch is always reached when the key is a carriage return.
            humanFvcoClick = true;
            try
            {

                if (humanFvcoClick)
                {

                    // Only the carriage return starts the update; digits and other keys just edit
                    // the text and reach the reset at the end.
                    if (e.KeyChar == '\r')
                    {
                        // Empty or NaN text is replaced by the last accepted VCO without parsing,
                        // as on leaving the box.
                        if (fVCO4TextBox.Text == "" || fVCO4TextBox.Text == "NaN")
                            fVCO4TextBox.Text = lastFVCO4;
                        else
                        {
                            
                            // The window and validation rule are the same as in the Leave handler,
                            // and a non-parsing text throws into the catch here as well.
                            if ((Convert.ToDouble(fVCO4TextBox.Text) >= 80 && Convert.ToDouble(fVCO4TextBox.Text) <= 230) || !Program.mainForm.validationCheckBox.Checked)
                            {

                            // A nonzero flagNandM skips the recompute and range update but still
                            // saves the rollback values and refreshes outputs.
                            if (flagNandM == 0)
                            {
                                //PARA CALCULAR LOS VALORES DE N, M UTILIZANDO FVCO
                                flagfVco = 1;
                                // From here to the range index, the steps match the Leave handler
                                // line for line: compare the text with Fin*N/M, check the Fin*4095
                                // ceiling, compute and clamp N and M, then write the bank whose
                                // group box is RoyalBlue.
                                if (fVCO4TextBox.Text != Convert.ToString(Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n4TextBox.Text) / Convert.ToDouble(m4TextBox.Text))))
                                {
                                    if (Convert.ToDouble(fVCO4TextBox.Text) > Convert.ToDouble(FinTextBox.Text) * 4095)
                                    {
                                        if (MessageBox.Show("FVCO = " + fVCO4TextBox.Text + "MHz, value can't be generated. \nThe highest value generable is " + (Convert.ToDouble(FinTextBox.Text) * 4095) + "MHz \nwith an error of " + Math.Round(Math.Pow(10, 6) * (Convert.ToDouble(fVCO4TextBox.Text) - Convert.ToDouble(FinTextBox.Text) * 4095) / Convert.ToDouble(fVCO4TextBox.Text), 6) + ". \nWould you like to use this Value?.", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                            fVCO4TextBox.Text = Convert.ToString(Convert.ToDouble(FinTextBox.Text) * 4095);
                                        else
                                            fVCO4TextBox.Text = lastFVCO4;
                                    }
                                    // N and M are computed from whatever the box holds after the
                                    // ceiling prompt: the typed value, the ceiling, or the
                                    // restored last value.
                                    CalculatorForm.calculateNAndM(Convert.ToDouble(FinTextBox.Text), Convert.ToDouble(fVCO4TextBox.Text), ref n, ref m);

                                    // The clamp forces 81 or 229 and recomputes once, whether or
                                    // not validation is on.
                                    if (Convert.ToDouble(FinTextBox.Text) * n / m < 80)
                                    {
                                        fVCO4TextBox.Text = "81";
                                        CalculatorForm.calculateNAndM(Convert.ToDouble(FinTextBox.Text), Convert.ToDouble(fVCO4TextBox.Text), ref n, ref m);
                                    }
                                    else if (Convert.ToDouble(FinTextBox.Text) * n / m > 230)
                                    {
                                        fVCO4TextBox.Text = "229";
                                        CalculatorForm.calculateNAndM(Convert.ToDouble(FinTextBox.Text), Convert.ToDouble(fVCO4TextBox.Text), ref n, ref m);
                                    }
                                    // The N and M boxes change here and are not rolled back if a
                                    // later step throws.
                                    n4TextBox.Text = n.ToString();
                                    m4TextBox.Text = m.ToString();

                                    //IMPRIME LOS BITS MSB EN PLL0N
                                    if (directRegisterForm.pLL4_0GroupBox.ForeColor == Color.RoyalBlue)
                                    {
                                        // First bank: byte 72 gets N bits 4–11 and the high nibble
                                        // of byte 73 gets N bits 0–3.
                                        directRegisterForm.pLL4N0TextBox.Text = n4TextBox.Text;
                                        DevSelectForm.memory.ReadRegisterFromMemory(72, ref registerValue0);
                                        // Byte 72 is replaced outright by N bits 4–11; for N 300
                                        // it is 18.
                                        registerValue0 = (Convert.ToUInt32(n4TextBox.Text) & 4080) >> 4;
                                        DevSelectForm.memory.WriteRegisterToMemory(72, registerValue0);
                                        bitViewerForm.RefreshAllBits();
                                        if (lifeUpdateCheckBox.Checked)
                                        {
                                            DevSelectForm.memory.WriteRegisterToEVM(72, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }

                                        ///PLL4 byte02
                                        DevSelectForm.memory.ReadRegisterFromMemory(73, ref registerValue0);
                                        // The low nibble of byte 73 is kept here and filled with R
                                        // bits in the second pass.
                                        registerValue0 = (registerValue0 & 15) | (Convert.ToUInt32(n4TextBox.Text) & 15) << 4;
                                        DevSelectForm.memory.WriteRegisterToMemory(73, registerValue0);
                                        Program.mainForm.bitViewerForm.RefreshAllBits();
                                        if (lifeUpdateCheckBox.Checked)
                                        {
                                            DevSelectForm.memory.WriteRegisterToEVM(73, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }
                                    }
                                    else if (directRegisterForm.pLL4_1GroupBox.ForeColor == Color.RoyalBlue)
                                    {
                                        // Second bank: the same N split goes to bytes 76 and 77.
                                        directRegisterForm.pLL4N1TextBox.Text = n4TextBox.Text;
                                        DevSelectForm.memory.ReadRegisterFromMemory(76, ref registerValue0);
                                        registerValue0 = (Convert.ToUInt32(n4TextBox.Text) & 4080) >> 4;
                                        DevSelectForm.memory.WriteRegisterToMemory(76, registerValue0);
                                        bitViewerForm.RefreshAllBits();
                                        if (lifeUpdateCheckBox.Checked)
                                        {
                                            DevSelectForm.memory.WriteRegisterToEVM(76, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }
                                        //PLL4 byte02
                                        DevSelectForm.memory.ReadRegisterFromMemory(77, ref registerValue0);
                                        registerValue0 = (registerValue0 & 15) | (Convert.ToUInt32(n4TextBox.Text) & 15) << 4;
                                        DevSelectForm.memory.WriteRegisterToMemory(77, registerValue0);
                                        Program.mainForm.bitViewerForm.RefreshAllBits();
                                        if (lifeUpdateCheckBox.Checked)
                                        {
                                            DevSelectForm.memory.WriteRegisterToEVM(77, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }
                                    }

                                    // P, Q and R are derived from the final dividers before the
                                    // full four-byte pass.
                                    CalculatorForm.calculateP_Q_RAndFvco(n, m, ref Pout, ref Qout, ref Rout);
                                    if (directRegisterForm.pLL4_0GroupBox.ForeColor == Color.RoyalBlue)
                                    {
                                        //Imprime los bits de los registros densos
                                        directRegisterForm.pLL4R0TextBox.Text = Convert.ToString(Rout);
                                        directRegisterForm.pLL4P0TextBox.Text = Convert.ToString(Pout);
                                        directRegisterForm.pLL4Q0TextBox.Text = Convert.ToString(Qout);

                                        //Primer byte del PLL4 N term0
                                        DevSelectForm.memory.ReadRegisterFromMemory(72, ref registerValue0);
                                        // Byte 72 is rewritten from n, so it is sent to the device
                                        // a second time when live update is on.
                                        registerValue0 = (n & 4080) >> 4;
                                        DevSelectForm.memory.WriteRegisterToMemory(72, registerValue0);
                                        bitViewerForm.RefreshAllBits();
                                        if (lifeUpdateCheckBox.Checked)
                                        {
                                            DevSelectForm.memory.WriteRegisterToEVM(72, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }

                                        ///PLL4 byte02
                                        DevSelectForm.memory.ReadRegisterFromMemory(73, ref registerValue0);
                                        registerValue0 = (registerValue0 & 15) | (n & 15) << 4;
                                        // R bits 5–8 go to the low nibble of byte 73; R 37 gives
                                        // 1.
                                        registerValue0 = (registerValue0 & 240) | (Rout & 480) >> 5;
                                        DevSelectForm.memory.WriteRegisterToMemory(73, registerValue0);
                                        bitViewerForm.RefreshAllBits();
                                        if (lifeUpdateCheckBox.Checked)
                                        {
                                            DevSelectForm.memory.WriteRegisterToEVM(73, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }

                                        ///PLL4 byte03
                                        DevSelectForm.memory.ReadRegisterFromMemory(74, ref registerValue0);
                                        // R bits 0–4 go to bits 3–7 and Q bits 3–5 to bits 0–2 of
                                        // byte 74; R 37 and Q 10 give 41.
                                        registerValue0 = (registerValue0 & 7) | (Rout & 31) << 3;
                                        registerValue0 = (registerValue0 & 248) | (Qout & 56) >> 3;
                                        DevSelectForm.memory.WriteRegisterToMemory(74, registerValue0);
                                        bitViewerForm.RefreshAllBits();
                                        if (lifeUpdateCheckBox.Checked)
                                        {
                                            DevSelectForm.memory.WriteRegisterToEVM(74, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }

                                        ///PLL4 byte04 RGN FVCO
                                        DevSelectForm.memory.ReadRegisterFromMemory(75, ref registerValue0);
                                        // Q bits 0–2 go to bits 5–7 of byte 75, and the unmasked
                                        // Pout goes to bits 2–4.
                                        registerValue0 = (registerValue0 & 31) | (Qout & 7) << 5;
                                        registerValue0 = (registerValue0 & 227) | Pout << 2;
                                        // This range index is the combo's current selection; the
                                        // combo is re-chosen from the VCO only after this byte is
                                        // written.
                                        registerValue0 = (registerValue0 & 252) | (uint)fvco14ComboBox.SelectedIndex;
                                        DevSelectForm.memory.WriteRegisterToMemory(75, registerValue0);
                                        bitViewerForm.RefreshAllBits();
                                        if (lifeUpdateCheckBox.Checked)
                                        {
                                            DevSelectForm.memory.WriteRegisterToEVM(75, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }
                                    }
                                    else if (directRegisterForm.pLL4_1GroupBox.ForeColor == Color.RoyalBlue)
                                    {
                                        //Imprime los bits de los registros densos
                                        directRegisterForm.pLL4R1TextBox.Text = Convert.ToString(Rout);
                                        directRegisterForm.pLL4P1TextBox.Text = Convert.ToString(Pout);
                                        directRegisterForm.pLL4Q1TextBox.Text = Convert.ToString(Qout);

                                        //Primer byte del PLL4 N term1
                                        DevSelectForm.memory.ReadRegisterFromMemory(76, ref registerValue0);
                                        // The second bank repeats the same four-byte packing at
                                        // addresses 76–79.
                                        registerValue0 = (n & 4080) >> 4;
                                        DevSelectForm.memory.WriteRegisterToMemory(76, registerValue0);
                                        bitViewerForm.RefreshAllBits();
                                        if (lifeUpdateCheckBox.Checked)
                                        {
                                            DevSelectForm.memory.WriteRegisterToEVM(76, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }

                                        ///PLL4 byte02
                                        DevSelectForm.memory.ReadRegisterFromMemory(77, ref registerValue0);
                                        registerValue0 = (registerValue0 & 15) | (n & 15) << 4;
                                        registerValue0 = (registerValue0 & 240) | (Rout & 480) >> 5;
                                        DevSelectForm.memory.WriteRegisterToMemory(77, registerValue0);
                                        bitViewerForm.RefreshAllBits();
                                        if (lifeUpdateCheckBox.Checked)
                                        {
                                            DevSelectForm.memory.WriteRegisterToEVM(77, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }

                                        ///PLL4 byte03
                                        DevSelectForm.memory.ReadRegisterFromMemory(78, ref registerValue0);
                                        registerValue0 = (registerValue0 & 7) | (Rout & 31) << 3;
                                        registerValue0 = (registerValue0 & 248) | (Qout & 56) >> 3;
                                        DevSelectForm.memory.WriteRegisterToMemory(78, registerValue0);
                                        bitViewerForm.RefreshAllBits();
                                        if (lifeUpdateCheckBox.Checked)
                                        {
                                            DevSelectForm.memory.WriteRegisterToEVM(78, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }

                                        ///PLL4 byte04 RGN FVCO
                                        DevSelectForm.memory.ReadRegisterFromMemory(79, ref registerValue0);
                                        // Byte 79 uses the same layout as byte 75.
                                        registerValue0 = (registerValue0 & 31) | (Qout & 7) << 5;
                                        registerValue0 = (registerValue0 & 227) | Pout << 2;
                                        registerValue0 = (registerValue0 & 252) | (uint)fvco14ComboBox.SelectedIndex;
                                        DevSelectForm.memory.WriteRegisterToMemory(79, registerValue0);
                                        bitViewerForm.RefreshAllBits();
                                        if (lifeUpdateCheckBox.Checked)
                                        {
                                            DevSelectForm.memory.WriteRegisterToEVM(79, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }
                                    }
                                }

                                ////Write the appropriate value for FVCO
                                if (Convert.ToDouble(fVCO4TextBox.Text) < 125)
                                    fvco14ComboBox.SelectedIndex = 0;
                                else if (Convert.ToDouble(fVCO4TextBox.Text) >= 125 && Convert.ToDouble(fVCO4TextBox.Text) < 150)
                                    fvco14ComboBox.SelectedIndex = 1;
                                else if (Convert.ToDouble(fVCO4TextBox.Text) >= 150 && Convert.ToDouble(fVCO4TextBox.Text) < 175)
                                    fvco14ComboBox.SelectedIndex = 2;
                                else if (Convert.ToDouble(fVCO4TextBox.Text) >= 175)
                                    fvco14ComboBox.SelectedIndex = 3;
                            }
                            // The flag is cleared and the rollback values are saved only after the
                            // range check passes.
                            flagfVco = 0;
                            // An entry that later fails falls back to this text.
                            lastFVCO4 = fVCO4TextBox.Text;
                            lastM4 = m4TextBox.Text;
                            lastN4 = n4TextBox.Text;

                            // The saved bank is chosen by pLL4ComboBox rather than by the
                            // RoyalBlue group box.
                            if (Program.mainForm.pLL4ComboBox.SelectedIndex == 0)
                            {
                                directRegisterForm.lastN4_0 = directRegisterForm.pLL4N0TextBox.Text;
                                directRegisterForm.lastP4_0 = directRegisterForm.pLL4P0TextBox.Text;
                                directRegisterForm.lastQ4_0 = directRegisterForm.pLL4Q0TextBox.Text;
                                directRegisterForm.lastR4_0 = directRegisterForm.pLL4R0TextBox.Text;
                            }
                            else
                            {
                                directRegisterForm.lastN4_1 = directRegisterForm.pLL4N1TextBox.Text;
                                directRegisterForm.lastP4_1 = directRegisterForm.pLL4P1TextBox.Text;
                                directRegisterForm.lastQ4_1 = directRegisterForm.pLL4Q1TextBox.Text;
                                directRegisterForm.lastR4_1 = directRegisterForm.pLL4R1TextBox.Text;
                            }
                            // Outputs are refreshed after every accepted Enter, with or without a
                            // recompute.
                            RefreshOutputs();
                            }
                            else
                            {
                                // With validation on and the value outside 80–230, the user is
                                // told, the box is restored, and nothing else changes.
                                MessageBox.Show("FVCO = " + fVCO4TextBox.Text + ", value is out of range (80MHz - 230 MHz).");
                                fVCO4TextBox.Text = lastFVCO4;
                            }
                        }
                    }
                }
                // The flag is cleared after every key, not only Enter.
                humanFvcoClick = false;

            }
            catch
            {
                // On any exception, only the VCO text and the two flags are restored; earlier
                // register writes and N/M box changes remain.
                fVCO4TextBox.Text = lastFVCO4;
                flagfVco = 0;
                humanFvcoClick = false;
            }
        }

        /// <summary>
        /// Copies the SSC choice into the direct-register combo for the control setting selected in
        /// ControlComboBox. Each combo's suffix is the index in binary, so index 5 goes to the 101
        /// combo, and any other index, such as -1 with nothing selected, copies nothing.
        /// </summary>
        private void sSC4_1DCComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (ControlComboBox.SelectedIndex)
            {
                case 0: directRegisterForm.pLL4SSCSelection000ComboBox.SelectedIndex = sSC4_1DCComboBox.SelectedIndex; break;
                case 1: directRegisterForm.pLL4SSCSelection001ComboBox.SelectedIndex = sSC4_1DCComboBox.SelectedIndex; break;
                case 2: directRegisterForm.pLL4SSCSelection010ComboBox.SelectedIndex = sSC4_1DCComboBox.SelectedIndex; break;
                case 3: directRegisterForm.pLL4SSCSelection011ComboBox.SelectedIndex = sSC4_1DCComboBox.SelectedIndex; break;
                case 4: directRegisterForm.pLL4SSCSelection100ComboBox.SelectedIndex = sSC4_1DCComboBox.SelectedIndex; break;
                case 5: directRegisterForm.pLL4SSCSelection101ComboBox.SelectedIndex = sSC4_1DCComboBox.SelectedIndex; break;
                case 6: directRegisterForm.pLL4SSCSelection110ComboBox.SelectedIndex = sSC4_1DCComboBox.SelectedIndex; break;
                case 7: directRegisterForm.pLL4SSCSelection111ComboBox.SelectedIndex = sSC4_1DCComboBox.SelectedIndex; break;
            }
            // Outputs are refreshed even when no direct-register combo was updated.
            RefreshOutputs();
        }
        #endregion
    }
}
