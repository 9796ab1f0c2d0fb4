/*
 * Event handlers on the main form that keep its PLL1 frequency-set, SSC, output 4/5, divider mux
 * and Pdiv4/Pdiv5 controls in step with the matching controls on directRegisterForm and with the
 * register image held by DevSelectForm.memory. A register change follows one path: read the byte
 * from memory, merge the new field bits while keeping the other bits, write it back, refresh
 * bitViewerForm, and, when lifeUpdateCheckBox is checked, also send it with WriteRegisterToEVM on
 * the handle for the current deviceIndex. ControlComboBox's index (0 to 7) picks which of eight
 * per-selection combo boxes on directRegisterForm receives a mirrored value. The PLL1 handler
 * unpacks N, R, Q and P from four consecutive registers, derives M and Fvco, and may repack
 * corrected values. The fields registerValue0 and registerValue1 are shared scratch buffers, so
 * the order of reads matters, and most handlers end with RefreshOutputs.
 */
using System;
using System.Windows.Forms;

namespace CDCE949Project
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Runs when the PLL1 frequency set changes: mirrors the choice to directRegisterForm,
        /// decodes the chosen set's dividers from memory, and either shows them or, if the
        /// resulting Fvco falls outside 80 to 230, offers to replace them with values that hit the
        /// nearest bound. Any exception, such as non-numeric text in FinTextBox, is swallowed by
        /// the empty catch, and then RefreshOutputs at the end is skipped.
        /// </summary>
        private void pLL1ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // These start at zero and are overwritten either by decoding or by the ref calls
                // to CalculatorForm, which need definitely assigned variables.
                uint n0 = 0U;
                uint m0 = 0U;
                uint p0 = 0U;
                uint r0 = 0U;
                uint q0 = 0U;
                // The selected control state (0 to 7) decides which of the eight
                // frequency-selection combo boxes on directRegisterForm copies this set index; an
                // index outside 0 to 7 mirrors nothing.
                switch (ControlComboBox.SelectedIndex)
                {
                    case 0:
                        directRegisterForm.pLL1FrequencySelection000ComboBox.SelectedIndex = pLL1ComboBox.SelectedIndex;
                        break;
                    case 1:
                        directRegisterForm.pLL1FrequencySelection001ComboBox.SelectedIndex = pLL1ComboBox.SelectedIndex;
                        break;
                    case 2:
                        directRegisterForm.pLL1FrequencySelection010ComboBox.SelectedIndex = pLL1ComboBox.SelectedIndex;
                        break;
                    case 3:
                        directRegisterForm.pLL1FrequencySelection011ComboBox.SelectedIndex = pLL1ComboBox.SelectedIndex;
                        break;
                    case 4:
                        directRegisterForm.pLL1FrequencySelection100ComboBox.SelectedIndex = pLL1ComboBox.SelectedIndex;
                        break;
                    case 5:
                        directRegisterForm.pLL1FrequencySelection101ComboBox.SelectedIndex = pLL1ComboBox.SelectedIndex;
                        break;
                    case 6:
                        directRegisterForm.pLL1FrequencySelection110ComboBox.SelectedIndex = pLL1ComboBox.SelectedIndex;
                        break;
                    case 7:
                        directRegisterForm.pLL1FrequencySelection111ComboBox.SelectedIndex = pLL1ComboBox.SelectedIndex;
                        break;
                }
                // Set 0 keeps its dividers in registers 24 to 27; set 1 uses the same bit layout
                // in registers 28 to 31.
                if (pLL1ComboBox.SelectedIndex == 0)
                {
                    // Register 24 holds N bits 11 to 4 and the upper nibble of register 25 holds N
                    // bits 3 to 0.
                    DevSelectForm.memory.ReadRegisterFromMemory(24, ref this.registerValue0);
                    DevSelectForm.memory.ReadRegisterFromMemory(25, ref this.registerValue1);
                    // N is twelve bits; for example register 24 = 18 and register 25 = 0xC5 give N
                    // = 18 << 4 | 0xC = 300.
                    n0 = this.registerValue0 << 4 | (this.registerValue1 & 240U) >> 4;
                    // registerValue0 is reused here while registerValue1 still holds register 25,
                    // because R spans registers 25 and 26; reading 26 into registerValue1 instead
                    // would lose R's high bits.
                    DevSelectForm.memory.ReadRegisterFromMemory(26, ref this.registerValue0);
                    // R is nine bits: the low nibble of register 25 gives bits 8 to 5 and the top
                    // five bits of register 26 give bits 4 to 0.
                    r0 = (this.registerValue1 & 15U) << 5 | (this.registerValue0 & 248U) >> 3;
                    DevSelectForm.memory.ReadRegisterFromMemory(27, ref this.registerValue1);
                    // Q is six bits: the low three bits of register 26 give bits 5 to 3 and the
                    // top three bits of register 27 give bits 2 to 0, so registerValue0 must still
                    // hold register 26 at this point.
                    q0 = (this.registerValue0 & 7U) << 3 | (this.registerValue1 & 224U) >> 5;
                    // P is the three-bit field in bits 4 to 2 of register 27; bits 1 and 0 of that
                    // register hold the value shown in fvco11ComboBox.
                    p0 = (this.registerValue1 & 28U) >> 2;
                    // M is recovered as the truncated value of (N * 2^P - R) / Q; for N = 300, P =
                    // 2, R = 0, Q = 40 this gives 1200 / 40 = 30.
                    m0 = (uint)Math.Truncate((n0 * Math.Pow(2.0, p0) - r0) / q0);
                    // Fvco is Fin * N / M, so with N = 300 and M = 30 an Fin of 25 gives 250 and
                    // triggers the check. The prompt appears only when the wizard form exists and
                    // is not generating, validation is checked, no file is being opened and no set
                    // switch is under way.
                    if ((Convert.ToDouble(FinTextBox.Text) * n0 / m0 < 80.0 || Convert.ToDouble(FinTextBox.Text) * n0 / m0 > 230.0) && (Program.wizardForm != null && !Program.wizardForm.generateButtonFlag && Program.mainForm.validationCheckBox.Checked) && !this.fileOpenFlag && !pLLSelectionSwitchFlag)
                    {
                        if (MessageBox.Show("The following values generates an Fvco out of range (80MHz - 230MHz). \n \nN = " + n0 + ". \nR = " + r0 + ". \nP = " + p0 + ". \nQ = " + q0 + ". \nFvco = " + (Convert.ToDouble(FinTextBox.Text) * n0 / m0) + ". \n \nWould you like to modify N, M, P, and Q to generate the nearest valid Fvco?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            double fVCO;
                            // The target is the bound that was crossed: 80 for a low Fvco, 230 for
                            // a high one, so the example value of 250 is corrected toward 230.
                            if (Convert.ToDouble(FinTextBox.Text) * n0 / m0 < 80.0)
                                fVCO = 80.0;
                            else
                                fVCO = 230.0;
                            // n0 and m0 are replaced in place with the N and M that CalculatorForm
                            // chooses for the target Fvco; the text boxes below show those new
                            // values.
                            CalculatorForm.calculateNAndM(Convert.ToDouble(FinTextBox.Text), fVCO, ref n0, ref m0);
                            fVCO1TextBox.Text = fVCO.ToString();
                            n1TextBox.Text = n0.ToString();
                            m1TextBox.Text = m0.ToString();
                            // The new N is first written on its own into registers 24 and 25;
                            // registers 24 and 25 are written again further down once R is known.
                            directRegisterForm.pLL1N0TextBox.Text = n1TextBox.Text;
                            DevSelectForm.memory.ReadRegisterFromMemory(24, ref this.registerValue0);
                            // Register 24 takes N bits 11 to 4 in full, so no old bits are kept;
                            // with N = 300, 300 & 0xFF0 = 288 and 288 >> 4 = 18.
                            this.registerValue0 = (Convert.ToUInt32(n1TextBox.Text) & 4080U) >> 4;
                            DevSelectForm.memory.WriteRegisterToMemory(24, this.registerValue0);
                            bitViewerForm.RefreshAllBits();
                            if (lifeUpdateCheckBox.Checked)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(24, this.registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }
                            DevSelectForm.memory.ReadRegisterFromMemory(25, ref this.registerValue0);
                            // The low nibble of register 25 is kept here because it still holds R
                            // bits 8 to 5 from before; only the upper nibble receives N bits 3 to
                            // 0.
                            this.registerValue0 = this.registerValue0 & 15U | (Convert.ToUInt32(n1TextBox.Text) & 15U) << 4;
                            DevSelectForm.memory.WriteRegisterToMemory(25, this.registerValue0);
                            Program.mainForm.bitViewerForm.RefreshAllBits();
                            if (lifeUpdateCheckBox.Checked)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(25, this.registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }
                            // P, Q and R are derived from the new N and M; the same register
                            // layout used for decoding is then used to pack them.
                            CalculatorForm.calculateP_Q_RAndFvco(n0, m0, ref p0, ref q0, ref r0);
                            directRegisterForm.pLL1R0TextBox.Text = Convert.ToString(r0);
                            directRegisterForm.pLL1P0TextBox.Text = Convert.ToString(p0);
                            directRegisterForm.pLL1Q0TextBox.Text = Convert.ToString(q0);
                            DevSelectForm.memory.ReadRegisterFromMemory(24, ref this.registerValue0);
                            // This rewrite of register 24 uses n0 directly rather than the text
                            // box, giving the same upper eight bits of N.
                            this.registerValue0 = (n0 & 4080U) >> 4;
                            DevSelectForm.memory.WriteRegisterToMemory(24, this.registerValue0);
                            bitViewerForm.RefreshAllBits();
                            if (lifeUpdateCheckBox.Checked)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(24, this.registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }
                            DevSelectForm.memory.ReadRegisterFromMemory(25, ref this.registerValue0);
                            // The first merge puts N bits 3 to 0 in the upper nibble; the second
                            // keeps that nibble and puts R bits 8 to 5 (mask 480) in the low
                            // nibble.
                            this.registerValue0 = this.registerValue0 & 15U | (n0 & 15U) << 4;
                            this.registerValue0 = this.registerValue0 & 240U | (r0 & 480U) >> 5;
                            DevSelectForm.memory.WriteRegisterToMemory(25, this.registerValue0);
                            bitViewerForm.RefreshAllBits();
                            if (lifeUpdateCheckBox.Checked)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(25, this.registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }
                            DevSelectForm.memory.ReadRegisterFromMemory(26, ref this.registerValue0);
                            // R bits 4 to 0 go into the top five bits of register 26, then Q bits
                            // 5 to 3 (mask 56) fill the low three bits, matching the decode order.
                            this.registerValue0 = this.registerValue0 & 7U | (r0 & 31U) << 3;
                            this.registerValue0 = this.registerValue0 & 248U | (q0 & 56U) >> 3;
                            DevSelectForm.memory.WriteRegisterToMemory(26, this.registerValue0);
                            bitViewerForm.RefreshAllBits();
                            if (lifeUpdateCheckBox.Checked)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(26, this.registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }
                            DevSelectForm.memory.ReadRegisterFromMemory(27, ref this.registerValue0);
                            // Q bits 2 to 0 fill the top three bits; mask 227 clears bits 4 to 2
                            // for P, which is not masked and so must fit in three bits; mask 252
                            // clears bits 1 and 0 for the fvco11ComboBox index.
                            this.registerValue0 = this.registerValue0 & 31U | (q0 & 7U) << 5;
                            this.registerValue0 = this.registerValue0 & 227U | p0 << 2;
                            this.registerValue0 = this.registerValue0 & 252U | (uint)fvco11ComboBox.SelectedIndex;
                            DevSelectForm.memory.WriteRegisterToMemory(27, this.registerValue0);
                            bitViewerForm.RefreshAllBits();
                            if (lifeUpdateCheckBox.Checked)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(27, this.registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }
                            // The accepted values become the last known good values, which other
                            // handlers can fall back on.
                            this.lastFVCO1 = fVCO1TextBox.Text;
                            this.lastM1 = m1TextBox.Text;
                            this.lastN1 = n1TextBox.Text;
                            // The snapshot goes to whichever set is now selected on the main form,
                            // taking the N, P, Q and R text boxes of that set from
                            // directRegisterForm.
                            if (Program.mainForm.pLL1ComboBox.SelectedIndex == 0)
                            {
                                this.directRegisterForm.lastN1_0 = this.directRegisterForm.pLL1N0TextBox.Text;
                                this.directRegisterForm.lastP1_0 = this.directRegisterForm.pLL1P0TextBox.Text;
                                this.directRegisterForm.lastQ1_0 = this.directRegisterForm.pLL1Q0TextBox.Text;
                                this.directRegisterForm.lastR1_0 = this.directRegisterForm.pLL1R0TextBox.Text;
                            }
                            else
                            {
                                this.directRegisterForm.lastN1_1 = this.directRegisterForm.pLL1N1TextBox.Text;
                                this.directRegisterForm.lastP1_1 = this.directRegisterForm.pLL1P1TextBox.Text;
                                this.directRegisterForm.lastQ1_1 = this.directRegisterForm.pLL1Q1TextBox.Text;
                                this.directRegisterForm.lastR1_1 = this.directRegisterForm.pLL1R1TextBox.Text;
                            }
                        }
                        else
                        {
                            // Declining the correction switches to the other frequency set. This
                            // raises this handler again for set 1, shown without a further prompt.
                            SelectSetWithoutPrompt(pLL1ComboBox, 1);
                        }
                    }
                    else
                    {
                        // In range, or when no prompt applies, the decoded values are only
                        // displayed; nothing is written to memory or to the device.
                        m1TextBox.Text = Convert.ToString((int)m0);
                        n1TextBox.Text = Convert.ToString(n0);
                        fVCO1TextBox.Text = Convert.ToString(Convert.ToDouble(FinTextBox.Text) * n0 / m0);
                        DevSelectForm.memory.ReadRegisterFromMemory(27, ref this.registerValue0);
                        // Bits 1 and 0 of register 27 restore the fvco11ComboBox selection, so the
                        // combo box must offer at least four entries.
                        fvco11ComboBox.SelectedIndex = (int)(this.registerValue0 & 3U);
                    }
                }
                else if (pLL1ComboBox.SelectedIndex == 1)
                {
                    // Set 1 repeats the set 0 decode with registers 28 to 31 in the same
                    // interleaved order between registerValue0 and registerValue1.
                    DevSelectForm.memory.ReadRegisterFromMemory(28, ref this.registerValue0);
                    DevSelectForm.memory.ReadRegisterFromMemory(29, ref this.registerValue1);
                    n0 = this.registerValue0 << 4 | (this.registerValue1 & 240U) >> 4;
                    DevSelectForm.memory.ReadRegisterFromMemory(30, ref this.registerValue0);
                    r0 = (this.registerValue1 & 15U) << 5 | (this.registerValue0 & 248U) >> 3;
                    DevSelectForm.memory.ReadRegisterFromMemory(31, ref this.registerValue1);
                    q0 = (this.registerValue0 & 7U) << 3 | (this.registerValue1 & 224U) >> 5;
                    p0 = (this.registerValue1 & 28U) >> 2;
                    m0 = (uint)Math.Truncate((n0 * Math.Pow(2.0, p0) - r0) / q0);
                    // Same range and flag conditions as for set 0, so switching sets re-validates
                    // whichever set becomes active.
                    if ((Convert.ToDouble(FinTextBox.Text) * n0 / m0 < 80.0 || Convert.ToDouble(FinTextBox.Text) * n0 / m0 > 230.0) && (Program.wizardForm != null && !Program.wizardForm.generateButtonFlag && Program.mainForm.validationCheckBox.Checked) && !this.fileOpenFlag && !pLLSelectionSwitchFlag)
                    {
                        if (!this.fileOpenFlag)
                        {
                            if (MessageBox.Show("The following values generates an Fvco out of range (80MHz - 230MHz). \n \nN = " + n0 + ". \nR = " + r0 + ". \nP = " + p0 + ". \nQ = " + q0 + ". \nFvco = " + (Convert.ToDouble(FinTextBox.Text) * n0 / m0) + ". \n \nWould you like to modify N, M, P, and Q to generate the nearest valid Fvco?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                double fVCO;
                                if (Convert.ToDouble(FinTextBox.Text) * n0 / m0 < 80.0)
                                    fVCO = 80.0;
                                else
                                    fVCO = 230.0;
                                CalculatorForm.calculateNAndM(Convert.ToDouble(FinTextBox.Text), fVCO, ref n0, ref m0);
                                fVCO1TextBox.Text = fVCO.ToString();
                                n1TextBox.Text = n0.ToString();
                                m1TextBox.Text = m0.ToString();
                                // Set 1 writes its new N into pLL1N1TextBox and registers 28 and
                                // 29, using the same bit packing as registers 24 and 25.
                                directRegisterForm.pLL1N1TextBox.Text = n1TextBox.Text;
                                DevSelectForm.memory.ReadRegisterFromMemory(28, ref this.registerValue0);
                                this.registerValue0 = (Convert.ToUInt32(n1TextBox.Text) & 4080U) >> 4;
                                DevSelectForm.memory.WriteRegisterToMemory(28, this.registerValue0);
                                bitViewerForm.RefreshAllBits();
                                if (lifeUpdateCheckBox.Checked)
                                {
                                    DevSelectForm.memory.WriteRegisterToEVM(28, this.registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                }
                                DevSelectForm.memory.ReadRegisterFromMemory(29, ref this.registerValue0);
                                this.registerValue0 = this.registerValue0 & 15U | (Convert.ToUInt32(n1TextBox.Text) & 15U) << 4;
                                DevSelectForm.memory.WriteRegisterToMemory(29, this.registerValue0);
                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                if (lifeUpdateCheckBox.Checked)
                                {
                                    DevSelectForm.memory.WriteRegisterToEVM(29, this.registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                }
                                // P, Q and R for set 1 are displayed in the set 1 text boxes and
                                // packed into registers 28 to 31.
                                CalculatorForm.calculateP_Q_RAndFvco(n0, m0, ref p0, ref q0, ref r0);
                                directRegisterForm.pLL1R1TextBox.Text = Convert.ToString(r0);
                                directRegisterForm.pLL1P1TextBox.Text = Convert.ToString(p0);
                                directRegisterForm.pLL1Q1TextBox.Text = Convert.ToString(q0);
                                // Registers 28 to 31 are repacked field by field exactly like 24
                                // to 27, so each merge mask keeps the bits owned by the
                                // neighbouring field.
                                DevSelectForm.memory.ReadRegisterFromMemory(28, ref this.registerValue0);
                                this.registerValue0 = (n0 & 4080U) >> 4;
                                DevSelectForm.memory.WriteRegisterToMemory(28, this.registerValue0);
                                bitViewerForm.RefreshAllBits();
                                if (lifeUpdateCheckBox.Checked)
                                {
                                    DevSelectForm.memory.WriteRegisterToEVM(28, this.registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                }
                                DevSelectForm.memory.ReadRegisterFromMemory(29, ref this.registerValue0);
                                this.registerValue0 = this.registerValue0 & 15U | (n0 & 15U) << 4;
                                this.registerValue0 = this.registerValue0 & 240U | (r0 & 480U) >> 5;
                                DevSelectForm.memory.WriteRegisterToMemory(29, this.registerValue0);
                                bitViewerForm.RefreshAllBits();
                                if (lifeUpdateCheckBox.Checked)
                                {
                                    DevSelectForm.memory.WriteRegisterToEVM(29, this.registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                }
                                DevSelectForm.memory.ReadRegisterFromMemory(30, ref this.registerValue0);
                                this.registerValue0 = this.registerValue0 & 7U | (r0 & 31U) << 3;
                                this.registerValue0 = this.registerValue0 & 248U | (q0 & 56U) >> 3;
                                DevSelectForm.memory.WriteRegisterToMemory(30, this.registerValue0);
                                bitViewerForm.RefreshAllBits();
                                if (lifeUpdateCheckBox.Checked)
                                {
                                    DevSelectForm.memory.WriteRegisterToEVM(30, this.registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                }
                                DevSelectForm.memory.ReadRegisterFromMemory(31, ref this.registerValue0);
                                this.registerValue0 = this.registerValue0 & 31U | (q0 & 7U) << 5;
                                this.registerValue0 = this.registerValue0 & 227U | p0 << 2;
                                this.registerValue0 = this.registerValue0 & 252U | (uint)fvco11ComboBox.SelectedIndex;
                                DevSelectForm.memory.WriteRegisterToMemory(31, this.registerValue0);
                                bitViewerForm.RefreshAllBits();
                                if (lifeUpdateCheckBox.Checked)
                                {
                                    DevSelectForm.memory.WriteRegisterToEVM(31, this.registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                }
                                this.lastFVCO1 = fVCO1TextBox.Text;
                                this.lastM1 = m1TextBox.Text;
                                this.lastN1 = n1TextBox.Text;
                                // Because this branch runs with set 1 selected, the snapshot
                                // normally lands in the lastX1_1 fields.
                                if (Program.mainForm.pLL1ComboBox.SelectedIndex == 0)
                                {
                                    this.directRegisterForm.lastN1_0 = this.directRegisterForm.pLL1N0TextBox.Text;
                                    this.directRegisterForm.lastP1_0 = this.directRegisterForm.pLL1P0TextBox.Text;
                                    this.directRegisterForm.lastQ1_0 = this.directRegisterForm.pLL1Q0TextBox.Text;
                                    this.directRegisterForm.lastR1_0 = this.directRegisterForm.pLL1R0TextBox.Text;
                                }
                                else
                                {
                                    this.directRegisterForm.lastN1_1 = this.directRegisterForm.pLL1N1TextBox.Text;
                                    this.directRegisterForm.lastP1_1 = this.directRegisterForm.pLL1P1TextBox.Text;
                                    this.directRegisterForm.lastQ1_1 = this.directRegisterForm.pLL1Q1TextBox.Text;
                                    this.directRegisterForm.lastR1_1 = this.directRegisterForm.pLL1R1TextBox.Text;
                                }
                            }
                            else
                            {
                                // Declining switches back to set 0, shown without a further
                                // prompt.
                                SelectSetWithoutPrompt(pLL1ComboBox, 0);
                            }
                        }
                    }
                    else
                    {
                        // Displays set 1's decoded M, N and Fvco without writing any register.
                        m1TextBox.Text = Convert.ToString((int)m0);
                        n1TextBox.Text = Convert.ToString(n0);
                        fVCO1TextBox.Text = Convert.ToString(Convert.ToDouble(FinTextBox.Text) * n0 / m0);
                        DevSelectForm.memory.ReadRegisterFromMemory(31, ref this.registerValue0);
                        fvco11ComboBox.SelectedIndex = (int)(this.registerValue0 & 3U);
                    }
                }
                // Output frequencies are recomputed after either set is handled, so the displayed
                // outputs reflect the newly selected set.
                RefreshOutputs();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Mirrors the SSC selection into directRegisterForm before recomputing outputs, so both
        /// forms show the same choice.
        /// </summary>
        private void sSC1ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.directRegisterForm.sSC1DCcomboBox.SelectedIndex = sSC1ComboBox.SelectedIndex;
            RefreshOutputs();
        }
        /// <summary>
        /// Outputs 4 and 5 are switched together: output5Button takes output4Button's status, a
        /// status of 0 powers down the PLL 2 group, and the status is then copied into the Y4/Y5
        /// state combo box that the current control state uses.
        /// </summary>
        public void output4Button_Click(object sender, EventArgs e)
        {
            // Keeps the pair in lockstep; output5Button_Click does the same in the other
            // direction.
            output5Button.ChangeStatus(output4Button.status);
            // Status 0 sets flagValidationPLL3 to 1 before RefreshOutputs runs, so the refresh
            // sees the powered-down state.
            if (output4Button.status == 0U)
            {
                flagValidationPLL3 = 1;
                RefreshOutputs();
                pLL2GroupBox.Enabled = false;
                pLL2GroupBox.Text = "PLL 2 Power Down";
                // With powerDownActive set, both output buttons are disabled as well; otherwise
                // they stay enabled so the outputs can be switched back on.
                if (powerDownActive)
                {
                    output4Button.Enabled = false;
                    output5Button.Enabled = false;
                }
                else
                {
                    output4Button.Enabled = true;
                    output5Button.Enabled = true;
                }
            }
            else
            {
                // A nonzero status clears flagValidationPLL3; this branch does not change
                // pLL2GroupBox.
                flagValidationPLL3 = 0;
                RefreshOutputs();
            }
            // For the current control state, the matching PLL2 output-state-definition combo box
            // picks the target: index 0 selects y4Y5_ST0ComboBox and any other index selects
            // y4Y5_ST1ComboBox.
            switch (ControlComboBox.SelectedIndex)
            {
                case 0:
                    // The uint status is cast to int and used as a combo box index, so it must be
                    // a valid index for the state combo boxes.
                    if (directRegisterForm.pLL2OutputStateDefinition000ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.y4Y5_ST0ComboBox.SelectedIndex = (int)output4Button.status;
                        break;
                    }
                    directRegisterForm.y4Y5_ST1ComboBox.SelectedIndex = (int)output4Button.status;
                    break;
                case 1:
                    if (directRegisterForm.pLL2OutputStateDefinition001ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.y4Y5_ST0ComboBox.SelectedIndex = (int)output4Button.status;
                        break;
                    }
                    directRegisterForm.y4Y5_ST1ComboBox.SelectedIndex = (int)output4Button.status;
                    break;
                case 2:
                    if (directRegisterForm.pLL2OutputStateDefinition010ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.y4Y5_ST0ComboBox.SelectedIndex = (int)output4Button.status;
                        break;
                    }
                    directRegisterForm.y4Y5_ST1ComboBox.SelectedIndex = (int)output4Button.status;
                    break;
                case 3:
                    if (directRegisterForm.pLL2OutputStateDefinition011ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.y4Y5_ST0ComboBox.SelectedIndex = (int)output4Button.status;
                        break;
                    }
                    directRegisterForm.y4Y5_ST1ComboBox.SelectedIndex = (int)output4Button.status;
                    break;
                case 4:
                    if (directRegisterForm.pLL2OutputStateDefinition100ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.y4Y5_ST0ComboBox.SelectedIndex = (int)output4Button.status;
                        break;
                    }
                    directRegisterForm.y4Y5_ST1ComboBox.SelectedIndex = (int)output4Button.status;
                    break;
                case 5:
                    if (directRegisterForm.pLL2OutputStateDefinition101ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.y4Y5_ST0ComboBox.SelectedIndex = (int)output4Button.status;
                        break;
                    }
                    directRegisterForm.y4Y5_ST1ComboBox.SelectedIndex = (int)output4Button.status;
                    break;
                case 6:
                    if (directRegisterForm.pLL2OutputStateDefinition110ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.y4Y5_ST0ComboBox.SelectedIndex = (int)output4Button.status;
                        break;
                    }
                    directRegisterForm.y4Y5_ST1ComboBox.SelectedIndex = (int)output4Button.status;
                    break;
                case 7:
                    if (directRegisterForm.pLL2OutputStateDefinition111ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.y4Y5_ST0ComboBox.SelectedIndex = (int)output4Button.status;
                        break;
                    }
                    directRegisterForm.y4Y5_ST1ComboBox.SelectedIndex = (int)output4Button.status;
                    break;
            }
        }
        /// <summary>
        /// Mirror image of output4Button_Click: output4Button takes this button's status and the
        /// same power-down and state-combo steps follow.
        /// </summary>
        private void output5Button_Click(object sender, EventArgs e)
        {
            // The switch below writes output4Button.status, which has just been passed this
            // button's status.
            output4Button.ChangeStatus(output5Button.status);
            if (output5Button.status == 0U)
            {
                flagValidationPLL3 = 1;
                RefreshOutputs();
                pLL2GroupBox.Enabled = false;
                pLL2GroupBox.Text = "PLL 2 Power Down";
                if (powerDownActive)
                {
                    output4Button.Enabled = false;
                    output5Button.Enabled = false;
                }
                else
                {
                    output4Button.Enabled = true;
                    output5Button.Enabled = true;
                }
            }
            else
            {
                flagValidationPLL3 = 0;
                RefreshOutputs();
            }
            // Same mapping as in output4Button_Click from control state and output-state
            // definition to the ST0 or ST1 combo box.
            switch (ControlComboBox.SelectedIndex)
            {
                case 0:
                    if (directRegisterForm.pLL2OutputStateDefinition000ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.y4Y5_ST0ComboBox.SelectedIndex = (int)output4Button.status;
                        break;
                    }
                    directRegisterForm.y4Y5_ST1ComboBox.SelectedIndex = (int)output4Button.status;
                    break;
                case 1:
                    if (directRegisterForm.pLL2OutputStateDefinition001ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.y4Y5_ST0ComboBox.SelectedIndex = (int)output4Button.status;
                        break;
                    }
                    directRegisterForm.y4Y5_ST1ComboBox.SelectedIndex = (int)output4Button.status;
                    break;
                case 2:
                    if (directRegisterForm.pLL2OutputStateDefinition010ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.y4Y5_ST0ComboBox.SelectedIndex = (int)output4Button.status;
                        break;
                    }
                    directRegisterForm.y4Y5_ST1ComboBox.SelectedIndex = (int)output4Button.status;
                    break;
                case 3:
                    if (directRegisterForm.pLL2OutputStateDefinition011ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.y4Y5_ST0ComboBox.SelectedIndex = (int)output4Button.status;
                        break;
                    }
                    directRegisterForm.y4Y5_ST1ComboBox.SelectedIndex = (int)output4Button.status;
                    break;
                case 4:
                    if (directRegisterForm.pLL2OutputStateDefinition100ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.y4Y5_ST0ComboBox.SelectedIndex = (int)output4Button.status;
                        break;
                    }
                    directRegisterForm.y4Y5_ST1ComboBox.SelectedIndex = (int)output4Button.status;
                    break;
                case 5:
                    if (directRegisterForm.pLL2OutputStateDefinition101ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.y4Y5_ST0ComboBox.SelectedIndex = (int)output4Button.status;
                        break;
                    }
                    directRegisterForm.y4Y5_ST1ComboBox.SelectedIndex = (int)output4Button.status;
                    break;
                case 6:
                    if (directRegisterForm.pLL2OutputStateDefinition110ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.y4Y5_ST0ComboBox.SelectedIndex = (int)output4Button.status;
                        break;
                    }
                    directRegisterForm.y4Y5_ST1ComboBox.SelectedIndex = (int)output4Button.status;
                    break;
                case 7:
                    if (directRegisterForm.pLL2OutputStateDefinition111ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.y4Y5_ST0ComboBox.SelectedIndex = (int)output4Button.status;
                        break;
                    }
                    directRegisterForm.y4Y5_ST1ComboBox.SelectedIndex = (int)output4Button.status;
                    break;
            }
        }
        /// <summary>
        /// Copies the mux button's status into the M4 combo box on directRegisterForm, then
        /// recomputes the outputs.
        /// </summary>
        public void divider4MuxButton_Click(object sender, EventArgs e)
        {
            this.directRegisterForm.m4ComboBox.SelectedIndex = (int)divider4MuxButton.status;
            RefreshOutputs();
        }
        /// <summary>
        /// Same as divider4MuxButton_Click, but for the M5 combo box.
        /// </summary>
        public void divider5MuxButton_Click(object sender, EventArgs e)
        {
            this.directRegisterForm.m5ComboBox.SelectedIndex = (int)divider5MuxButton.status;
            RefreshOutputs();
        }
        /// <summary>
        /// Mirrors the PLL2 output-state choice into the definition combo box for the current
        /// control state; unlike most handlers it does not call RefreshOutputs itself.
        /// </summary>
        private void sTx2ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (ControlComboBox.SelectedIndex)
            {
                case 0:
                    directRegisterForm.pLL2OutputStateDefinition000ComboBox.SelectedIndex = sTx2ComboBox.SelectedIndex;
                    break;
                case 1:
                    directRegisterForm.pLL2OutputStateDefinition001ComboBox.SelectedIndex = sTx2ComboBox.SelectedIndex;
                    break;
                case 2:
                    directRegisterForm.pLL2OutputStateDefinition010ComboBox.SelectedIndex = sTx2ComboBox.SelectedIndex;
                    break;
                case 3:
                    directRegisterForm.pLL2OutputStateDefinition011ComboBox.SelectedIndex = sTx2ComboBox.SelectedIndex;
                    break;
                case 4:
                    directRegisterForm.pLL2OutputStateDefinition100ComboBox.SelectedIndex = sTx2ComboBox.SelectedIndex;
                    break;
                case 5:
                    directRegisterForm.pLL2OutputStateDefinition101ComboBox.SelectedIndex = sTx2ComboBox.SelectedIndex;
                    break;
                case 6:
                    directRegisterForm.pLL2OutputStateDefinition110ComboBox.SelectedIndex = sTx2ComboBox.SelectedIndex;
                    break;
                case 7:
                    directRegisterForm.pLL2OutputStateDefinition111ComboBox.SelectedIndex = sTx2ComboBox.SelectedIndex;
                    break;
            }
        }
        /// <summary>
        /// Integer validation is delegated to the wizard form and skipped when none exists.
        /// </summary>
        private void pDiv4TextBox_TextChanged(object sender, EventArgs e)
        {
            if (Program.wizardForm != null)
                Program.wizardForm.ValidateIntegerTextBox(pDiv4TextBox);
        }
        /// <summary>
        /// Commits Pdiv4 when focus leaves: empty text falls back to lastPdiv4, values outside 0 to
        /// 127 are rejected with a message and restored, and the result goes to directRegisterForm,
        /// register 38 and optionally the device.
        /// </summary>
        private void pDiv4TextBox_Leave(object sender, EventArgs e)
        {
            // The fallback runs first so that the range check below never converts empty text.
            if (pDiv4TextBox.Text == "")
                pDiv4TextBox.Text = lastPdiv4;
            // 127 is the largest value that fits the seven low bits of register 38, so an accepted
            // value never reaches bit 7.
            if (Convert.ToDouble(pDiv4TextBox.Text) < 0.0 || Convert.ToDouble(pDiv4TextBox.Text) > 127.0)
            {
                MessageBox.Show("Pdiv4 value out of range (1 - 127)");
                pDiv4TextBox.Text = lastPdiv4;
            }
            else
                lastPdiv4 = pDiv4TextBox.Text;
            // The mirror and register write happen whether or not the value was accepted; after a
            // rejection they carry the restored lastPdiv4.
            directRegisterForm.pDiv4TextBox.Text = pDiv4TextBox.Text;
            DevSelectForm.memory.ReadRegisterFromMemory(38, ref this.registerValue0);
            // Bit 7 of register 38 is kept (mask 128) and Pdiv4 fills bits 6 to 0; for example an
            // old value of 133 with Pdiv4 = 10 gives 128 | 10 = 138.
            this.registerValue0 = this.registerValue0 & 128U | Convert.ToUInt32(pDiv4TextBox.Text);
            DevSelectForm.memory.WriteRegisterToMemory(38, this.registerValue0);
            bitViewerForm.RefreshAllBits();
            // Memory is updated first and the bit viewer refreshed; only then, with live update
            // checked, is the same byte sent to the device.
            if (lifeUpdateCheckBox.Checked)
            {
                DevSelectForm.memory.WriteRegisterToEVM(38, this.registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            }
            RefreshOutputs();
        }
        /// <summary>
        /// Enter commits Pdiv4 with the same steps as pDiv4TextBox_Leave, inside a try so that a
        /// failed conversion is swallowed; all other keys are ignored here.
        /// </summary>
        private void pDiv4TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // The carriage return character is what the Enter key produces in KeyPress.
                if (e.KeyChar == '\r')
                {
                    if (pDiv4TextBox.Text == "")
                        pDiv4TextBox.Text = lastPdiv4;
                    if (Convert.ToDouble(pDiv4TextBox.Text) < 0.0 || Convert.ToDouble(pDiv4TextBox.Text) > 127.0)
                    {
                        MessageBox.Show("Pdiv4 value out of range (1 - 127)");
                        pDiv4TextBox.Text = lastPdiv4;
                    }
                    else
                        lastPdiv4 = pDiv4TextBox.Text;
                    directRegisterForm.pDiv4TextBox.Text = pDiv4TextBox.Text;
                    DevSelectForm.memory.ReadRegisterFromMemory(38, ref this.registerValue0);
                    this.registerValue0 = this.registerValue0 & 128U | Convert.ToUInt32(pDiv4TextBox.Text);
                    DevSelectForm.memory.WriteRegisterToMemory(38, this.registerValue0);
                    bitViewerForm.RefreshAllBits();
                    if (lifeUpdateCheckBox.Checked)
                    {
                        DevSelectForm.memory.WriteRegisterToEVM(38, this.registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    }
                    RefreshOutputs();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same integer validation as for Pdiv4, applied to the Pdiv5 text box.
        /// </summary>
        private void pDiv5TextBox_TextChanged(object sender, EventArgs e)
        {
            if (Program.wizardForm != null)
                Program.wizardForm.ValidateIntegerTextBox(pDiv5TextBox);
        }
        /// <summary>
        /// Same commit rules as pDiv4TextBox_Leave, using lastPdiv5 and register 39.
        /// </summary>
        private void pDiv5TextBox_Leave(object sender, EventArgs e)
        {
            if (pDiv5TextBox.Text == "")
                pDiv5TextBox.Text = lastPdiv5;
            if (Convert.ToDouble(pDiv5TextBox.Text) < 0.0 || Convert.ToDouble(pDiv5TextBox.Text) > 127.0)
            {
                MessageBox.Show("Pdiv5 value out of range (1 - 127)");
                pDiv5TextBox.Text = lastPdiv5;
            }
            else
                lastPdiv5 = pDiv5TextBox.Text;
            directRegisterForm.pDiv5TextBox.Text = pDiv5TextBox.Text;
            DevSelectForm.memory.ReadRegisterFromMemory(39, ref this.registerValue0);
            // Bit 7 of register 39 is kept and Pdiv5 fills bits 6 to 0, as for register 38.
            this.registerValue0 = this.registerValue0 & 128U | Convert.ToUInt32(pDiv5TextBox.Text);
            DevSelectForm.memory.WriteRegisterToMemory(39, this.registerValue0);
            bitViewerForm.RefreshAllBits();
            if (lifeUpdateCheckBox.Checked)
            {
                DevSelectForm.memory.WriteRegisterToEVM(39, this.registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            }
            RefreshOutputs();
        }
    }
}
