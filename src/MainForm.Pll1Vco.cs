/*
 * Keeps the PLL1 VCO frequency text box, its N and M dividers and the PLL1 device registers in
 * step when the user commits a new frequency, either by pressing Enter or by leaving the box. Both
 * handlers follow the same path. They check the value against 80–230 MHz and have CalculatorForm
 * derive N and M from FinTextBox, then P, Q and R from N and M. These are packed into register
 * memory for whichever PLL1 configuration the direct register form highlights in RoyalBlue; the
 * bit viewer is refreshed and, with live update on, each byte goes to the board. They share
 * registerValue0 as scratch space and the flags humanFvcoClick, flagfVco, flagNandM and
 * fileOpenFlag, and store accepted texts in the last* fields so a rejected or failed entry can be
 * rolled back. A third handler copies the spread-spectrum selection into the direct register combo
 * box chosen by ControlComboBox.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;
using System.Management;

namespace CDCE949Project
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region PLL1 Event
        #region PLL1 Base

        #region Can't Move Into The PLL1Event.cs

        #region PLL1
        #region PLL1N
        // Read the text box of FVCO and change it parameter if needed and write them into the memory an by Extension into the PC (by Wire or by GUI)

        #region fVCO
        // Case where th e user validate this value by hitting enter
        private void fVCO1TextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // CalculatorForm returns its results through these ref locals. They stay zero whenever
            // the recalculation branch is skipped.
            uint n1 = 0;
            uint m1 = 0;
            uint p = 0;
            uint q = 0;
            uint r = 0;

            // The flag stays raised while this handler works on the PLL1 text boxes. It is lowered
            // at the end of the try block or in the catch.
            humanFvcoClick = true;
            try
            {
                if (humanFvcoClick)
                {
                    // Only the Enter key (character 13) commits the value. Every other key press
                    // leaves the registers and the last* fields untouched.
                    if (e.KeyChar == 13) //If Enter is hit
                    { 
                        // An empty box, or the text NaN, is not parsed. The last accepted
                        // frequency is put back instead, and nothing else changes.
                        if (fVCO1TextBox.Text == "" || fVCO1TextBox.Text == "NaN")
                            fVCO1TextBox.Text = lastFVCO1;
                        else
                        {
                            // The 80–230 MHz test applies only while validationCheckBox is ticked.
                            // With it cleared, any number passes here, but the 81/229 correction
                            // further down still applies to the frequency the dividers actually
                            // produce.
                            if (System.Convert.ToDouble(fVCO1TextBox.Text) >= 80 && System.Convert.ToDouble(fVCO1TextBox.Text) <= 230 || !Program.mainForm.validationCheckBox.Checked)
                            {
                                // Recalculation happens only when flagNandM is zero and
                                // fileOpenFlag is false. Otherwise control falls through to the
                                // bookkeeping below, which just records the current texts as the
                                // last accepted values and refreshes the outputs.
                                if (flagNandM == 0)
                                {
                                    if (fileOpenFlag == false)
                                    {
                                        // flagfVco marks a frequency-driven recalculation in
                                        // progress. It is set back to zero after the update and
                                        // also in the catch.
                                        flagfVco = 1;
                                        // This compares text, not numbers: if the box already
                                        // holds exactly the string that Fin × N / M formats to,
                                        // the registers are not rewritten. For example, with Fin
                                        // 25, N 24 and M 5 the product is 120, so the text 120
                                        // skips this block while 120.0 does not.
                                        if (fVCO1TextBox.Text != System.Convert.ToString(System.Convert.ToDouble(FinTextBox.Text) * (System.Convert.ToDouble(n1TextBox.Text) / System.Convert.ToDouble(m1TextBox.Text))))
                                        {

                                            // Fin × 4095 is the largest frequency this code
                                            // accepts for the current input. Above it, the user
                                            // chooses between that ceiling and the previous value.
                                            if (System.Convert.ToDouble(fVCO1TextBox.Text) > System.Convert.ToDouble(FinTextBox.Text) * 4095)
                                            {
                                                // The error shown is the shortfall relative to the
                                                // request, scaled by 10^6. For example, with a
                                                // ceiling of 204.75 and a request of 210, it is 10^6
                                                // × 5.25 / 210 = 25000.
                                                if (MessageBox.Show("FVCO = " + fVCO1TextBox.Text + "MHz, value can't be generated. \n"
                                                    + "The highest value generable is " + System.Convert.ToDouble(FinTextBox.Text) * 4095 + "MHz \n"
                                                    + "with an error of " + System.Math.Round(System.Math.Pow(10, 6) * (System.Convert.ToDouble(fVCO1TextBox.Text) - System.Convert.ToDouble(FinTextBox.Text) * 4095) / System.Convert.ToDouble(fVCO1TextBox.Text), 6) + ". \n"
                                                    + "Would you like to use this Value?.", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                    fVCO1TextBox.Text = System.Convert.ToString(System.Convert.ToDouble(FinTextBox.Text) * 4095);
                                                else
                                                    fVCO1TextBox.Text = lastFVCO1;
                                            }
                                            // N and M come back by ref. If the user declined the
                                            // ceiling above, the calculation runs on the restored
                                            // last value rather than stopping.
                                            CalculatorForm.calculateNAndM(System.Convert.ToDouble(FinTextBox.Text), System.Convert.ToDouble(fVCO1TextBox.Text), ref n1, ref m1);

                                            // Fin × N / M is the frequency the chosen dividers
                                            // really give. If it falls below 80 or above 230, the
                                            // box is moved to 81 or 229 and N and M are computed
                                            // once more. That second result is used without
                                            // another range check.
                                            if (System.Convert.ToDouble(FinTextBox.Text) * n1 / m1 < 80)
                                            {
                                                fVCO1TextBox.Text = "81";
                                                CalculatorForm.calculateNAndM(System.Convert.ToDouble(FinTextBox.Text), System.Convert.ToDouble(fVCO1TextBox.Text), ref n1, ref m1);
                                            }
                                            else if (System.Convert.ToDouble(FinTextBox.Text) * n1 / m1 > 230)
                                            {
                                                fVCO1TextBox.Text = "229";
                                                CalculatorForm.calculateNAndM(System.Convert.ToDouble(FinTextBox.Text), System.Convert.ToDouble(fVCO1TextBox.Text), ref n1, ref m1);
                                            }
                                            // The new dividers go into the main form first,
                                            // because the N-only register writes that follow parse
                                            // N back from n1TextBox.
                                            n1TextBox.Text = System.Convert.ToString(n1);
                                            m1TextBox.Text = System.Convert.ToString(m1);
                                            // At most one PLL1 configuration is written: the one
                                            // whose group box on the direct register form is drawn
                                            // RoyalBlue. Configuration 0 uses registers 24–27 and
                                            // configuration 1 uses 28–31. If neither is
                                            // highlighted, no register changes, though the main
                                            // form boxes still do.
                                            if (directRegisterForm.pLL1_0GroupBox.ForeColor == Color.RoyalBlue)
                                            {
                                                directRegisterForm.pLL1N0TextBox.Text = n1TextBox.Text;
                                                DevSelectForm.memory.ReadRegisterFromMemory(24, ref registerValue0);
                                                // Register 24 takes bits 4–11 of N as a whole byte
                                                // (mask 4080 is 0xFF0). For N = 291 (0x123) it
                                                // becomes 0x12, which is 18.
                                                registerValue0 = (System.Convert.ToUInt32(n1TextBox.Text) & 4080) >> 4;
                                                DevSelectForm.memory.WriteRegisterToMemory(24, registerValue0);
                                                bitViewerForm.RefreshAllBits();
                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    // The handle comes from ftHandle at deviceIndex, so
                                                    // the byte goes to whichever device DevSelectForm
                                                    // currently has selected. Without live update, only
                                                    // the memory copy and the bit viewer change.
                                                    DevSelectForm.memory.WriteRegisterToEVM(24, registerValue0,
                                                        ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                // Register 25 is read back before merging so that
                                                // its low nibble, which holds other bits, survives.
                                                DevSelectForm.memory.ReadRegisterFromMemory(25, ref registerValue0);
                                                // N's low four bits go into the high nibble of
                                                // register 25. For N = 291 that puts 0x3 in bits
                                                // 4–7, while bits 0–3 keep their stored value.
                                                registerValue0 = (registerValue0 & 15) | ((System.Convert.ToUInt32(n1TextBox.Text) & 15) << 4);
                                                DevSelectForm.memory.WriteRegisterToMemory(25, registerValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(25, registerValue0,
                                                        ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }
                                            }
                                            else if (directRegisterForm.pLL1_1GroupBox.ForeColor == Color.RoyalBlue)
                                            {

                                                // Configuration 1 splits N the same way, but into
                                                // registers 28 and 29.
                                                directRegisterForm.pLL1N1TextBox.Text = n1TextBox.Text;
                                                DevSelectForm.memory.ReadRegisterFromMemory(28, ref registerValue0);
                                                registerValue0 = (System.Convert.ToUInt32(n1TextBox.Text) & 4080) >> 4;
                                                DevSelectForm.memory.WriteRegisterToMemory(28, registerValue0);
                                                bitViewerForm.RefreshAllBits();
                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(28, registerValue0,
                                                        ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                DevSelectForm.memory.ReadRegisterFromMemory(29, ref registerValue0);
                                                registerValue0 = (registerValue0 & 15) | ((System.Convert.ToUInt32(n1TextBox.Text) & 15) << 4);
                                                DevSelectForm.memory.WriteRegisterToMemory(29, registerValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(29, registerValue0,
                                                        ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }
                                            }

                                            // P, Q and R are derived from the final N and M. This
                                            // call must come after the 81/229 retry so the values
                                            // match the dividers just written.
                                            CalculatorForm.calculateP_Q_RAndFvco(n1, m1, ref p, ref q, ref r);

                                            // This second pass rewrites the N bits of registers 24
                                            // and 25, then packs R, Q, P and the range index into
                                            // the remaining fields of registers 25–27.
                                            if (directRegisterForm.pLL1_0GroupBox.ForeColor == Color.RoyalBlue)
                                            {

                                                directRegisterForm.pLL1R0TextBox.Text = System.Convert.ToString(r);
                                                directRegisterForm.pLL1P0TextBox.Text = System.Convert.ToString(p);
                                                directRegisterForm.pLL1Q0TextBox.Text = System.Convert.ToString(q);
                                                DevSelectForm.memory.ReadRegisterFromMemory(24, ref registerValue0);
                                                // N's high byte is written again, giving the same
                                                // value stored in the first pass.
                                                registerValue0 = (n1 & 4080) >> 4;
                                                DevSelectForm.memory.WriteRegisterToMemory(24, registerValue0);
                                                bitViewerForm.RefreshAllBits();
                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(24, registerValue0,
                                                        ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                DevSelectForm.memory.ReadRegisterFromMemory(25, ref registerValue0);
                                                registerValue0 = (registerValue0 & 15) | ((n1 & 15) << 4);
                                                // The low nibble of register 25 takes bits 5–8 of R
                                                // (mask 480 is 0x1E0). For R = 300 (0x12C) that is
                                                // 9, so with N = 291 the byte becomes 0x39.
                                                registerValue0 = (registerValue0 & 240) | ((r & 480) >> 5);
                                                DevSelectForm.memory.WriteRegisterToMemory(25, registerValue0);
                                                bitViewerForm.RefreshAllBits();
                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(25, registerValue0,
                                                        ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                // Each of registers 25–27 is read from memory first,
                                                // so each merge starts from the stored byte and
                                                // replaces only the fields it masks.
                                                DevSelectForm.memory.ReadRegisterFromMemory(26, ref registerValue0);
                                                // In register 26, bits 3–7 take R's low five bits; R
                                                // = 300 gives 12 << 3 = 96.
                                                registerValue0 = (registerValue0 & 7) | ((r & 31) << 3);
                                                // Bits 0–2 of register 26 then take Q's bits 3–5
                                                // (mask 56). Q = 45 gives 5, so with R = 300 the
                                                // byte is 96 | 5 = 101.
                                                registerValue0 = (registerValue0 & 248) | ((q & 56) >> 3);
                                                DevSelectForm.memory.WriteRegisterToMemory(26, registerValue0);
                                                bitViewerForm.RefreshAllBits();
                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(26, registerValue0,
                                                        ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                DevSelectForm.memory.ReadRegisterFromMemory(27, ref registerValue0);
                                                // In register 27, bits 5–7 take Q's low three bits;
                                                // Q = 45 gives 5 << 5 = 160.
                                                registerValue0 = (registerValue0 & 31) | ((q & 7) << 5);
                                                // Mask 227 (0xE3) clears bits 2–4 before P is placed
                                                // there. For example, P = 2 adds 8.
                                                registerValue0 = (registerValue0 & 227) | (p << 2);
                                                // Bits 0–1 hold the VCO range index. The value
                                                // written is the combo box's selection at this
                                                // moment; the selection is recalculated from the new
                                                // frequency only after this block.
                                                registerValue0 = (registerValue0 & 252) | (uint)fvco11ComboBox.SelectedIndex;
                                                DevSelectForm.memory.WriteRegisterToMemory(27, registerValue0);
                                                bitViewerForm.RefreshAllBits();
                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(27, registerValue0,
                                                        ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }
                                            }
                                            else if (directRegisterForm.pLL1_1GroupBox.ForeColor == Color.RoyalBlue)
                                            {

                                                // Configuration 1 uses the same field layout,
                                                // shifted to registers 28–31.
                                                directRegisterForm.pLL1R1TextBox.Text = System.Convert.ToString(r);
                                                directRegisterForm.pLL1P1TextBox.Text = System.Convert.ToString(p);
                                                directRegisterForm.pLL1Q1TextBox.Text = System.Convert.ToString(q);
                                                DevSelectForm.memory.ReadRegisterFromMemory(28, ref registerValue0);
                                                registerValue0 = (n1 & 4080) >> 4;
                                                DevSelectForm.memory.WriteRegisterToMemory(28, registerValue0);
                                                bitViewerForm.RefreshAllBits();
                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(28, registerValue0,
                                                        ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                DevSelectForm.memory.ReadRegisterFromMemory(29, ref registerValue0);
                                                registerValue0 = (registerValue0 & 15) | ((n1 & 15) << 4);
                                                registerValue0 = (registerValue0 & 240) | ((r & 480) >> 5);
                                                DevSelectForm.memory.WriteRegisterToMemory(29, registerValue0);
                                                bitViewerForm.RefreshAllBits();
                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(29, registerValue0,
                                                        ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                DevSelectForm.memory.ReadRegisterFromMemory(30, ref registerValue0);
                                                registerValue0 = (registerValue0 & 7) | ((r & 31) << 3);
                                                registerValue0 = (registerValue0 & 248) | ((q & 56) >> 3);
                                                DevSelectForm.memory.WriteRegisterToMemory(30, registerValue0);
                                                bitViewerForm.RefreshAllBits();
                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(30, registerValue0,
                                                        ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                DevSelectForm.memory.ReadRegisterFromMemory(31, ref registerValue0);
                                                registerValue0 = (registerValue0 & 31) | ((q & 7) << 5);
                                                registerValue0 = (registerValue0 & 227) | (p << 2);
                                                registerValue0 = (registerValue0 & 252) | (uint)fvco11ComboBox.SelectedIndex;
                                                DevSelectForm.memory.WriteRegisterToMemory(31, registerValue0);
                                                bitViewerForm.RefreshAllBits();
                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(31, registerValue0,
                                                        ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }
                                            }
                                        }
                                        // The range combo is set from the final frequency in 25
                                        // MHz bands starting at 125. Below 125 gives 0, 125 to
                                        // under 150 gives 1, 150 to under 175 gives 2, and 175 or
                                        // more gives 3; for example, 160 gives 2. This runs even
                                        // when the text comparison skipped recalculation.
                                        if (System.Convert.ToDouble(fVCO1TextBox.Text) < 125)
                                            fvco11ComboBox.SelectedIndex = 0;
                                        else if (System.Convert.ToDouble(fVCO1TextBox.Text) >= 125 &&
                                                 System.Convert.ToDouble(fVCO1TextBox.Text) < 150)
                                            fvco11ComboBox.SelectedIndex = 1;
                                        else if (System.Convert.ToDouble(fVCO1TextBox.Text) >= 150 &&
                                                 System.Convert.ToDouble(fVCO1TextBox.Text) < 175)
                                            fvco11ComboBox.SelectedIndex = 2;
                                        else if (System.Convert.ToDouble(fVCO1TextBox.Text) >= 175)
                                            fvco11ComboBox.SelectedIndex = 3;
                                    }
                                }

                                // This is reached after every accepted Enter, whether or not
                                // registers were rewritten. The current texts become the values
                                // restored after the next rejected or failed entry.
                                flagfVco = 0;
                                lastFVCO1 = fVCO1TextBox.Text;
                                lastM1 = m1TextBox.Text;
                                lastN1 = n1TextBox.Text;
                                // pLL1ComboBox decides which configuration's direct register texts
                                // are saved. It is read on its own, separately from the RoyalBlue
                                // test used for the register writes.
                                if (Program.mainForm.pLL1ComboBox.SelectedIndex == 0)
                                {
                                    directRegisterForm.lastN1_0 = directRegisterForm.pLL1N0TextBox.Text;
                                    directRegisterForm.lastP1_0 = directRegisterForm.pLL1P0TextBox.Text;
                                    directRegisterForm.lastQ1_0 = directRegisterForm.pLL1Q0TextBox.Text;
                                    directRegisterForm.lastR1_0 = directRegisterForm.pLL1R0TextBox.Text;
                                }
                                else
                                {
                                    directRegisterForm.lastN1_1 = directRegisterForm.pLL1N1TextBox.Text;
                                    directRegisterForm.lastP1_1 = directRegisterForm.pLL1P1TextBox.Text;
                                    directRegisterForm.lastQ1_1 = directRegisterForm.pLL1Q1TextBox.Text;
                                    directRegisterForm.lastR1_1 = directRegisterForm.pLL1R1TextBox.Text;
                                }
                                // Outputs are refreshed last, after all text boxes and registers
                                // for this entry have been updated.
                                RefreshOutputs();
                            }
                            else
                            {
                                // A value outside 80–230 MHz with validation on never reaches the
                                // registers. After the message, the previous frequency is put
                                // back.
                                MessageBox.Show("FVCO = " + fVCO1TextBox.Text + ", value is out of range (80MHz - 230 MHz).");
                                fVCO1TextBox.Text = lastFVCO1;
                            }
                        }
                    }
                }
                // If any conversion throws, for example on non-numeric text, the catch clears the
                // flags and puts the last accepted value back. Any register writes made before the
                // exception remain in place.
                humanFvcoClick = false;
            }
            catch
            {
                fVCO1TextBox.Text = lastFVCO1;
                flagfVco = 0;
                humanFvcoClick = false;
            }
        }

        // Case where the user leave The text Box
        private void fVCO1TextBox_Leave(object sender, System.EventArgs e)
        {
            // These are the same ref locals as in the Enter handler. Leaving the box runs the same
            // calculation and register packing without waiting for a key.
            uint n1 = 0;
            uint m1 = 0;
            uint p = 0;
            uint q = 0;
            uint r = 0;

            humanFvcoClick = true;
            try
            {
                // Focus loss is acted on only while the PLL1 group box is enabled and the PLL1
                // panel is visible. Otherwise nothing is parsed or written.
                if (pLL1GroupBox.Enabled && Program.mainForm.pLL1Panel.Visible)
                {
                    if (humanFvcoClick)
                    {
                        // Here the flag is cleared as soon as the panel check passes, whereas the
                        // Enter handler keeps it raised until the end.
                        humanFvcoClick = false;
                        if (fVCO1TextBox.Text == "" || fVCO1TextBox.Text == "NaN")
                            fVCO1TextBox.Text = lastFVCO1;
                        else
                        {
                            // The same 80–230 MHz rule applies, and it is bypassed when
                            // validationCheckBox is cleared.
                            if (System.Convert.ToDouble(fVCO1TextBox.Text) >= 80 && System.Convert.ToDouble(fVCO1TextBox.Text) <= 230 || !Program.mainForm.validationCheckBox.Checked)
                            {
                                if (flagNandM == 0)
                                {
                                    if (fileOpenFlag == false)
                                    {
                                        flagfVco = 1;
                                        // As on Enter, a box whose text already equals the
                                        // formatted Fin × N / M skips recalculation, but the range
                                        // index is still updated below.
                                        if (fVCO1TextBox.Text != System.Convert.ToString(System.Convert.ToDouble(FinTextBox.Text) * (System.Convert.ToDouble(n1TextBox.Text) / System.Convert.ToDouble(m1TextBox.Text))))
                                        {
                                            //If generation is impossible -> generate with error
                                            if (System.Convert.ToDouble(fVCO1TextBox.Text) > System.Convert.ToDouble(FinTextBox.Text) * 4095)
                                            {
                                                if (MessageBox.Show("FVCO = " + fVCO1TextBox.Text + "MHz, value can't be generated. \n"
                                                    + "The highest value generable is " + System.Convert.ToDouble(FinTextBox.Text) * 4095 + "MHz \n"
                                                    + "with an error of " + System.Math.Round(System.Math.Pow(10, 6) * (System.Convert.ToDouble(fVCO1TextBox.Text) - System.Convert.ToDouble(FinTextBox.Text) * 4095) / System.Convert.ToDouble(fVCO1TextBox.Text), 6) + ". \n"
                                                    + "Would you like to use this Value?.", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                    fVCO1TextBox.Text = System.Convert.ToString(System.Convert.ToDouble(FinTextBox.Text) * 4095);
                                                else
                                                    fVCO1TextBox.Text = lastFVCO1;
                                            }
                                            // With the ceiling or the restored value settled, N
                                            // and M are recomputed from Fin and the box.
                                            CalculatorForm.calculateNAndM(System.Convert.ToDouble(FinTextBox.Text), System.Convert.ToDouble(fVCO1TextBox.Text), ref n1, ref m1);

                                            // A divider result outside 80–230 is pulled to 81 or
                                            // 229, with one more calculation for the new text.
                                            if (System.Convert.ToDouble(FinTextBox.Text) * n1 / m1 < 80)
                                            {
                                                fVCO1TextBox.Text = "81";
                                                CalculatorForm.calculateNAndM(System.Convert.ToDouble(FinTextBox.Text), System.Convert.ToDouble(fVCO1TextBox.Text), ref n1, ref m1);
                                            }
                                            else if (System.Convert.ToDouble(FinTextBox.Text) * n1 / m1 > 230)
                                            {
                                                fVCO1TextBox.Text = "229";
                                                CalculatorForm.calculateNAndM(System.Convert.ToDouble(FinTextBox.Text), System.Convert.ToDouble(fVCO1TextBox.Text), ref n1, ref m1);
                                            }
                                            n1TextBox.Text = System.Convert.ToString(n1);
                                            m1TextBox.Text = System.Convert.ToString(m1);
                                            // For the RoyalBlue configuration, N is split into
                                            // bits 4–11 and a low nibble and written to registers
                                            // 24/25 or 28/29.
                                            if (directRegisterForm.pLL1_0GroupBox.ForeColor == Color.RoyalBlue)
                                            {
                                                directRegisterForm.pLL1N0TextBox.Text = n1TextBox.Text;
                                                DevSelectForm.memory.ReadRegisterFromMemory(24, ref registerValue0);
                                                registerValue0 = (System.Convert.ToUInt32(n1TextBox.Text) & 4080) >> 4;
                                                DevSelectForm.memory.WriteRegisterToMemory(24, registerValue0);
                                                bitViewerForm.RefreshAllBits();
                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(24, registerValue0,
                                                        ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                DevSelectForm.memory.ReadRegisterFromMemory(25, ref registerValue0);
                                                registerValue0 = (registerValue0 & 15) | ((System.Convert.ToUInt32(n1TextBox.Text) & 15) << 4);
                                                DevSelectForm.memory.WriteRegisterToMemory(25, registerValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(25, registerValue0,
                                                        ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }
                                            }
                                            else if (directRegisterForm.pLL1_1GroupBox.ForeColor == Color.RoyalBlue)
                                            {

                                                directRegisterForm.pLL1N1TextBox.Text = n1TextBox.Text;
                                                DevSelectForm.memory.ReadRegisterFromMemory(28, ref registerValue0);
                                                registerValue0 = (System.Convert.ToUInt32(n1TextBox.Text) & 4080) >> 4;
                                                DevSelectForm.memory.WriteRegisterToMemory(28, registerValue0);
                                                bitViewerForm.RefreshAllBits();
                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(28, registerValue0,
                                                        ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                DevSelectForm.memory.ReadRegisterFromMemory(29, ref registerValue0);
                                                registerValue0 = (registerValue0 & 15) | ((System.Convert.ToUInt32(n1TextBox.Text) & 15) << 4);
                                                DevSelectForm.memory.WriteRegisterToMemory(29, registerValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(29, registerValue0,
                                                        ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }
                                            }

                                            // P, Q and R follow the final N and M, as in the Enter
                                            // path.
                                            CalculatorForm.calculateP_Q_RAndFvco(n1, m1, ref p, ref q, ref r);

                                            // This is the same packing of N, R, Q, P and the
                                            // current range index into registers 24–27 for
                                            // configuration 0.
                                            if (directRegisterForm.pLL1_0GroupBox.ForeColor == Color.RoyalBlue)
                                            {

                                                directRegisterForm.pLL1R0TextBox.Text = System.Convert.ToString(r);
                                                directRegisterForm.pLL1P0TextBox.Text = System.Convert.ToString(p);
                                                directRegisterForm.pLL1Q0TextBox.Text = System.Convert.ToString(q);
                                                DevSelectForm.memory.ReadRegisterFromMemory(24, ref registerValue0);
                                                registerValue0 = (n1 & 4080) >> 4;
                                                DevSelectForm.memory.WriteRegisterToMemory(24, registerValue0);
                                                bitViewerForm.RefreshAllBits();
                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(24, registerValue0,
                                                        ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                DevSelectForm.memory.ReadRegisterFromMemory(25, ref registerValue0);
                                                registerValue0 = (registerValue0 & 15) | ((n1 & 15) << 4);
                                                registerValue0 = (registerValue0 & 240) | ((r & 480) >> 5);
                                                DevSelectForm.memory.WriteRegisterToMemory(25, registerValue0);
                                                bitViewerForm.RefreshAllBits();
                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(25, registerValue0,
                                                        ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                DevSelectForm.memory.ReadRegisterFromMemory(26, ref registerValue0);
                                                registerValue0 = (registerValue0 & 7) | ((r & 31) << 3);
                                                registerValue0 = (registerValue0 & 248) | ((q & 56) >> 3);
                                                DevSelectForm.memory.WriteRegisterToMemory(26, registerValue0);
                                                bitViewerForm.RefreshAllBits();
                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(26, registerValue0,
                                                        ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                DevSelectForm.memory.ReadRegisterFromMemory(27, ref registerValue0);
                                                registerValue0 = (registerValue0 & 31) | ((q & 7) << 5);
                                                registerValue0 = (registerValue0 & 227) | (p << 2);
                                                registerValue0 = (registerValue0 & 252) | (uint)fvco11ComboBox.SelectedIndex;
                                                DevSelectForm.memory.WriteRegisterToMemory(27, registerValue0);
                                                bitViewerForm.RefreshAllBits();
                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(27, registerValue0,
                                                        ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }
                                            }
                                            else if (directRegisterForm.pLL1_1GroupBox.ForeColor == Color.RoyalBlue)
                                            {

                                                // Configuration 1 receives the identical layout in
                                                // registers 28–31.
                                                directRegisterForm.pLL1R1TextBox.Text = System.Convert.ToString(r);
                                                directRegisterForm.pLL1P1TextBox.Text = System.Convert.ToString(p);
                                                directRegisterForm.pLL1Q1TextBox.Text = System.Convert.ToString(q);
                                                DevSelectForm.memory.ReadRegisterFromMemory(28, ref registerValue0);
                                                registerValue0 = (n1 & 4080) >> 4;
                                                DevSelectForm.memory.WriteRegisterToMemory(28, registerValue0);
                                                bitViewerForm.RefreshAllBits();
                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(28, registerValue0,
                                                        ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                DevSelectForm.memory.ReadRegisterFromMemory(29, ref registerValue0);
                                                registerValue0 = (registerValue0 & 15) | ((n1 & 15) << 4);
                                                registerValue0 = (registerValue0 & 240) | ((r & 480) >> 5);
                                                DevSelectForm.memory.WriteRegisterToMemory(29, registerValue0);
                                                bitViewerForm.RefreshAllBits();
                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(29, registerValue0,
                                                        ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                DevSelectForm.memory.ReadRegisterFromMemory(30, ref registerValue0);
                                                registerValue0 = (registerValue0 & 7) | ((r & 31) << 3);
                                                registerValue0 = (registerValue0 & 248) | ((q & 56) >> 3);
                                                DevSelectForm.memory.WriteRegisterToMemory(30, registerValue0);
                                                bitViewerForm.RefreshAllBits();
                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(30, registerValue0,
                                                        ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                DevSelectForm.memory.ReadRegisterFromMemory(31, ref registerValue0);
                                                registerValue0 = (registerValue0 & 31) | ((q & 7) << 5);
                                                registerValue0 = (registerValue0 & 227) | (p << 2);
                                                registerValue0 = (registerValue0 & 252) | (uint)fvco11ComboBox.SelectedIndex;
                                                DevSelectForm.memory.WriteRegisterToMemory(31, registerValue0);
                                                bitViewerForm.RefreshAllBits();
                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(31, registerValue0,
                                                        ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }
                                            }
                                        }

                                        // The range bands match the Enter path: 125, 150 and 175
                                        // MHz separate indices 0 to 3.
                                        if (System.Convert.ToDouble(fVCO1TextBox.Text) < 125)
                                            fvco11ComboBox.SelectedIndex = 0;
                                        else if (System.Convert.ToDouble(fVCO1TextBox.Text) >= 125 &&
                                                 System.Convert.ToDouble(fVCO1TextBox.Text) < 150)
                                            fvco11ComboBox.SelectedIndex = 1;
                                        else if (System.Convert.ToDouble(fVCO1TextBox.Text) >= 150 &&
                                                 System.Convert.ToDouble(fVCO1TextBox.Text) < 175)
                                            fvco11ComboBox.SelectedIndex = 2;
                                        else if (System.Convert.ToDouble(fVCO1TextBox.Text) >= 175)
                                            fvco11ComboBox.SelectedIndex = 3;
                                    }
                                }

                                // The accepted texts become the rollback values used by both
                                // handlers.
                                flagfVco = 0;
                                lastFVCO1 = fVCO1TextBox.Text;
                                lastM1 = m1TextBox.Text;
                                lastN1 = n1TextBox.Text;
                                // The saved direct register texts follow pLL1ComboBox here as
                                // well.
                                if (Program.mainForm.pLL1ComboBox.SelectedIndex == 0)
                                {
                                    directRegisterForm.lastN1_0 = directRegisterForm.pLL1N0TextBox.Text;
                                    directRegisterForm.lastP1_0 = directRegisterForm.pLL1P0TextBox.Text;
                                    directRegisterForm.lastQ1_0 = directRegisterForm.pLL1Q0TextBox.Text;
                                    directRegisterForm.lastR1_0 = directRegisterForm.pLL1R0TextBox.Text;
                                }
                                else
                                {
                                    directRegisterForm.lastN1_1 = directRegisterForm.pLL1N1TextBox.Text;
                                    directRegisterForm.lastP1_1 = directRegisterForm.pLL1P1TextBox.Text;
                                    directRegisterForm.lastQ1_1 = directRegisterForm.pLL1Q1TextBox.Text;
                                    directRegisterForm.lastR1_1 = directRegisterForm.pLL1R1TextBox.Text;
                                }
                                // Outputs are refreshed after every accepted value, whether or not
                                // registers changed.
                                RefreshOutputs();
                            }
                            else
                            {
                                // Out-of-range text is reported and replaced by the last accepted
                                // frequency, without touching any register.
                                MessageBox.Show("FVCO = " + fVCO1TextBox.Text + ", value is out of range (80MHz - 230 MHz).");
                                fVCO1TextBox.Text = lastFVCO1;
                            }
                        }
                    }
                    humanFvcoClick = false;
                }
            }
            catch
            {
                // As on Enter, an exception restores the last accepted frequency and lowers both
                // flags. Register writes already made stay as they are.
                fVCO1TextBox.Text = lastFVCO1;
                flagfVco = 0;
                humanFvcoClick = false;
            }
        }
        #endregion
        #endregion
        #endregion

        #region Clock Deviation      
        #region VCO 

        #region SSC1_1 & DC1
        // We call a combobox and thanks to that, we can change the value of SSC1_1 & DC1 dynamically
        #region SSC1_1 & DC1 Changer
        private void sSC1_1DCComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // ControlComboBox indexes 0–7 choose one of eight direct-register SSC selection combo
            // boxes, named by the three-bit patterns 000–111. The chosen box receives this combo's
            // selected index. Assigning SelectedIndex raises that box's own SelectedIndexChanged
            // event whenever the value differs.
            switch (ControlComboBox.SelectedIndex)
            {
                // The case number in binary is the target's name suffix: index 0 maps to the 000
                // box, index 5 to 101, and index 7 to 111.
                case 0 :
                    directRegisterForm.pLL1SSCSelection000ComboBox.SelectedIndex = sSC1_1DCComboBox.SelectedIndex;
                    break;                                                      
                case 1 :
                    directRegisterForm.pLL1SSCSelection001ComboBox.SelectedIndex = sSC1_1DCComboBox.SelectedIndex;
                    break;
                case 2 :
                    directRegisterForm.pLL1SSCSelection010ComboBox.SelectedIndex = sSC1_1DCComboBox.SelectedIndex;
                    break;
                case 3 :
                    directRegisterForm.pLL1SSCSelection011ComboBox.SelectedIndex = sSC1_1DCComboBox.SelectedIndex;
                    break;
                case 4 :
                    directRegisterForm.pLL1SSCSelection100ComboBox.SelectedIndex = sSC1_1DCComboBox.SelectedIndex;
                    break;
                case 5:
                    directRegisterForm.pLL1SSCSelection101ComboBox.SelectedIndex = sSC1_1DCComboBox.SelectedIndex;
                    break;
                case 6 :
                    directRegisterForm.pLL1SSCSelection110ComboBox.SelectedIndex = sSC1_1DCComboBox.SelectedIndex;
                    break;
                case 7 :
                    directRegisterForm.pLL1SSCSelection111ComboBox.SelectedIndex = sSC1_1DCComboBox.SelectedIndex;
                    break;
            }
            // RefreshOutputs still runs when ControlComboBox has no selection (index -1) and no
            // case copies anything.
            RefreshOutputs();
        }
        #endregion
        #endregion
        #endregion
        #endregion
        #endregion
        #endregion
        #endregion
    }
}
