/*
 * Handlers on the main form for the second PLL's register set and for outputs 6 and 7. Each one
 * reads the device's register image through DevSelectForm.memory, works out or edits bit fields,
 * writes them back, and refreshes the bit viewer. It also writes to the board through
 * WriteRegisterToEVM when lifeUpdateCheckBox is checked. Changes are mirrored into matching
 * controls on directRegisterForm, picked by ControlComboBox (index 0–7). Most handlers end with
 * RefreshOutputs. The fields registerValue0 and registerValue1 are scratch storage that these
 * handlers share, so a handler keeps no value in them across another handler's run.
 */
using System;
using System.Windows.Forms;

namespace CDCE949Project
{
    public partial class MainForm : Form
    {
        #region Form Events

        /// <summary>
        /// Loads the PLL2 set picked in pLL2ComboBox (0 uses registers 40–43, 1 uses 44–47) and
        /// decodes N, R, Q and P from it. It derives M, then checks the resulting Fvco = Fin·N/M.
        /// If Fvco is in range, or validation is off, it only shows N, M and Fvco. If Fvco is out
        /// of range and the user agrees, it computes new N and M for the nearest limit, derives P,
        /// Q and R from them, and writes all four registers back. If the user declines,
        /// SelectSetWithoutPrompt switches the combo to the other set.
        /// </summary>
        private void pLL2ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The catch below is empty, so any exception, such as a non-numeric FinTextBox, ends
            // the handler quietly. Register writes made before that point stay in memory and on
            // the board.
            try
            {
                // These are filled from registers or from the calculator before use; the zeros
                // only matter if a branch below is skipped.
                uint N2 = 0;
                uint M2 = 0;
                uint P2 = 0;
                uint Q2 = 0;
                uint R2 = 0;

                // Case k mirrors the choice into the directRegisterForm combo whose suffix is k
                // written in three binary digits, e.g. case 5 → pLL2FrequencySelection101ComboBox.
                // Any other index mirrors nothing.
                switch (ControlComboBox.SelectedIndex)
                {
                    case 0: directRegisterForm.pLL2FrequencySelection000ComboBox.SelectedIndex = pLL2ComboBox.SelectedIndex; break;
                    case 1: directRegisterForm.pLL2FrequencySelection001ComboBox.SelectedIndex = pLL2ComboBox.SelectedIndex; break;
                    case 2: directRegisterForm.pLL2FrequencySelection010ComboBox.SelectedIndex = pLL2ComboBox.SelectedIndex; break;
                    case 3: directRegisterForm.pLL2FrequencySelection011ComboBox.SelectedIndex = pLL2ComboBox.SelectedIndex; break;
                    case 4: directRegisterForm.pLL2FrequencySelection100ComboBox.SelectedIndex = pLL2ComboBox.SelectedIndex; break;
                    case 5: directRegisterForm.pLL2FrequencySelection101ComboBox.SelectedIndex = pLL2ComboBox.SelectedIndex; break;
                    case 6: directRegisterForm.pLL2FrequencySelection110ComboBox.SelectedIndex = pLL2ComboBox.SelectedIndex; break;
                    case 7: directRegisterForm.pLL2FrequencySelection111ComboBox.SelectedIndex = pLL2ComboBox.SelectedIndex; break;
                    default: break;
                }



                // Set 0 occupies registers 40–43. Set 1, handled further down, has the same bit
                // layout in 44–47.
                if (this.pLL2ComboBox.SelectedIndex == 0)
                {
                    //Reads Nco2,Rco2,Pco2 and Qco2
                    DevSelectForm.memory.ReadRegisterFromMemory(40, ref this.registerValue0);
                    DevSelectForm.memory.ReadRegisterFromMemory(41, ref this.registerValue1);
                    // N is 12 bits: the whole of register 40 gives bits 11..4 and the top nibble
                    // of register 41 gives bits 3..0. Example: reg40 = 0x06, reg41 = 0x41 → N2 =
                    // 0x060 | 0x4 = 100.
                    N2 = (this.registerValue0 << 4) | ((this.registerValue1 & 0xF0) >> 4);

                    DevSelectForm.memory.ReadRegisterFromMemory(42, ref this.registerValue0);
                    // R is 9 bits: the low nibble of register 41 gives bits 8..5 and the top five
                    // bits of register 42 give bits 4..0. With reg41 = 0x41 and reg42 = 0x40: (1
                    // << 5) | (0x40 >> 3) = 32 + 8 = 40.
                    R2 = ((this.registerValue1 & 0x0F) << 5) | ((this.registerValue0 & 0xF8) >> 3);

                    DevSelectForm.memory.ReadRegisterFromMemory(43, ref this.registerValue1);
                    // registerValue0 still holds register 42 here. Q is 6 bits: reg42 bits 2..0
                    // become Q bits 5..3, and reg43 bits 7..5 become Q bits 2..0. With reg42 =
                    // 0x40 and reg43 = 0xC8: 0 | 6 = 6.
                    Q2 = ((this.registerValue0 & 0x07) << 3) | ((this.registerValue1 & 0xE0) >> 5);

                    // P is the 3-bit field in bits 4..2 of the last register of the set. With
                    // reg43 = 0xC8: (0xC8 & 0x1C) >> 2 = 2. Bits 1..0 of that register belong to
                    // fvco12ComboBox.
                    P2 = (this.registerValue1 & 0x1C) >> 2;

                    // Solves N·2^P − R = M·Q for M in double arithmetic and truncates the result.
                    // Example: N = 100, P = 2, R = 40, Q = 6 → (400 − 40) / 6 = 60.
                    M2 = (uint)Math.Truncate((N2 * Math.Pow(2, P2) - R2) / (double)Q2);

                    // The range test runs only when the wizard form exists and is not generating,
                    // the validation box is checked, and no file load or set switch is under way.
                    // When Fin and N are nonzero and M is 0, the double division gives infinity,
                    // which counts as above 230. Example: Fin = 27, N = 100, M = 60 → 45, which is
                    // out of range.
                    if (((Convert.ToDouble(this.FinTextBox.Text) * N2 / M2) < 80 || (Convert.ToDouble(this.FinTextBox.Text) * N2 / M2) > 230) && (Program.wizardForm != null && !Program.wizardForm.generateButtonFlag && Program.mainForm.validationCheckBox.Checked && !fileOpenFlag && !pLLSelectionSwitchFlag))
                    {
                        // Yes rewrites the set to the nearest limit. No falls to the else below,
                        // which selects the other set without another prompt: 1 from here, 0 from
                        // the set-1 branch.
                        if (MessageBox.Show("The following values generates an Fvco out of range (80MHz - 230MHz). \n \nN = " + N2 + ". \nR = " + R2 + ". \nP = " + P2 + ". \nQ = " + Q2 + ". \nFvco = " + (Convert.ToDouble(this.FinTextBox.Text) * N2 / M2) + ". \n \nWould you like to modify N, M, P, and Q to generate the nearest valid Fvco?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            double FvcoC = 0;

                            // The target is the limit that was crossed, so 45 becomes 80 and 300
                            // becomes 230.
                            if((Convert.ToDouble(this.FinTextBox.Text) * N2 / M2) < 80)
                                FvcoC = 80;
                            else FvcoC = 230;

                            // N2 and M2 are overwritten through ref. The text boxes then show the
                            // target Fvco, not Fin·N/M recomputed from the new values.
                            CalculatorForm.calculateNAndM(Convert.ToDouble(this.FinTextBox.Text), FvcoC, ref N2, ref M2);

                            this.fVCO2TextBox.Text =  FvcoC.ToString();
                            this.n2TextBox.Text = System.Convert.ToString(N2);
                            this.m2TextBox.Text = System.Convert.ToString(M2);

                            // Register 40 holds only N bits 11..4, so the value read into
                            // registerValue0 is overwritten without any merge.
                            this.directRegisterForm.pLL2N0TextBox.Text = this.n2TextBox.Text;
                            DevSelectForm.memory.ReadRegisterFromMemory(40, ref this.registerValue0);
                            this.registerValue0 = ((Convert.ToUInt32(this.n2TextBox.Text) & 0x0FF0) >> 4);
                            DevSelectForm.memory.WriteRegisterToMemory(40, this.registerValue0);
                            this.bitViewerForm.RefreshAllBits();
                            if (this.lifeUpdateCheckBox.Checked)
                            {
                                // The board write uses the handle of the device selected by
                                // deviceIndex. It happens only when live update is on; otherwise
                                // only the in-memory image changes.
                                DevSelectForm.memory.WriteRegisterToEVM(40, this.registerValue0, ref  DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }

                            DevSelectForm.memory.ReadRegisterFromMemory(41, ref this.registerValue0);
                            // Keeps the low nibble (R bits 8..5) and puts N bits 3..0 into the top
                            // nibble.
                            this.registerValue0 = ((this.registerValue0 & 0x0F) | ((Convert.ToUInt32(this.n2TextBox.Text) & 0x0F) << 4));
                            DevSelectForm.memory.WriteRegisterToMemory(41, this.registerValue0);
                            Program.mainForm.bitViewerForm.RefreshAllBits();
                            if (this.lifeUpdateCheckBox.Checked)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(41, this.registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }

                            // Fills P2, Q2 and R2 from the new N2 and M2. Registers 40–43 are then
                            // written again from these values so that R, Q and P land beside N.
                            CalculatorForm.calculateP_Q_RAndFvco(N2, M2, ref P2, ref Q2, ref R2);

                            this.directRegisterForm.pLL2R0TextBox.Text = System.Convert.ToString(R2);
                            this.directRegisterForm.pLL2P0TextBox.Text = System.Convert.ToString(P2);
                            this.directRegisterForm.pLL2Q0TextBox.Text = System.Convert.ToString(Q2);

                            // Register 40 is written a second time, now from N2 instead of the
                            // text box. Both hold the same number.
                            DevSelectForm.memory.ReadRegisterFromMemory(40, ref this.registerValue0);
                            this.registerValue0 = ((N2 & 0x0FF0) >> 4);
                            DevSelectForm.memory.WriteRegisterToMemory(40, this.registerValue0);
                            this.bitViewerForm.RefreshAllBits();
                            if (this.lifeUpdateCheckBox.Checked)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(40, this.registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }

                            DevSelectForm.memory.ReadRegisterFromMemory(41, ref this.registerValue0);
                            // This first step re-puts N bits 3..0 in the top nibble. The next line
                            // then replaces the low nibble with R bits 8..5. Example: N = 100, R =
                            // 40 → 0x40, then 0x41.
                            this.registerValue0 = ((this.registerValue0 & 0x0F) | ((N2 & 0x0F) << 4));
                            this.registerValue0 = ((this.registerValue0 & 0xF0) | ((R2 & 0x01E0) >> 5));
                            DevSelectForm.memory.WriteRegisterToMemory(41, this.registerValue0);
                            this.bitViewerForm.RefreshAllBits();
                            if (this.lifeUpdateCheckBox.Checked)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(41, this.registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }

                            DevSelectForm.memory.ReadRegisterFromMemory(42, ref this.registerValue0);
                            // The top five bits take R bits 4..0, then the low three bits take Q
                            // bits 5..3. Example: R = 40, Q = 6 → 0x40, then 0x40.
                            this.registerValue0 = ((this.registerValue0 & 0x07) | ((R2 & 0x1F) << 3));
                            this.registerValue0 = ((this.registerValue0 & 0xF8) | ((Q2 & 0x38) >> 3));
                            DevSelectForm.memory.WriteRegisterToMemory(42, this.registerValue0);
                            this.bitViewerForm.RefreshAllBits();
                            if (this.lifeUpdateCheckBox.Checked)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(42, this.registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }

                            DevSelectForm.memory.ReadRegisterFromMemory(43, ref this.registerValue0);
                            // Bits 7..5 take Q bits 2..0, bits 4..2 take P, and bits 1..0 take the
                            // fvco12ComboBox index. The 0xE3 mask assumes P fits in 3 bits.
                            // Example: Q = 6, P = 2, index 0 → 0xC8.
                            this.registerValue0 = ((this.registerValue0 & 0x1F) | ((Q2 & 0x07) << 5));
                            this.registerValue0 = ((this.registerValue0 & 0xE3) | (P2 << 2));
                            this.registerValue0 = ((this.registerValue0 & 0xFC) | ((uint)this.fvco12ComboBox.SelectedIndex));
                            DevSelectForm.memory.WriteRegisterToMemory(43, this.registerValue0);
                            this.bitViewerForm.RefreshAllBits();
                            if (this.lifeUpdateCheckBox.Checked)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(43, this.registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }

                            // These last-accepted values are what the text boxes can fall back to.
                            // Only the per-set copies matching the current pLL2ComboBox index are
                            // updated.
                            this.lastFVCO2 = this.fVCO2TextBox.Text;
                            this.lastM2 = this.m2TextBox.Text;
                            this.lastN2 = this.n2TextBox.Text;

                            // Inside the set-0 branch the index is 0 at this point, so the
                            // N0/P0/Q0/R0 boxes are the ones recorded.
                            if (Program.mainForm.pLL2ComboBox.SelectedIndex == 0)
                            {

                                this.directRegisterForm.lastN2_0 = this.directRegisterForm.pLL2N0TextBox.Text;
                                this.directRegisterForm.lastP2_0 = this.directRegisterForm.pLL2P0TextBox.Text;
                                this.directRegisterForm.lastQ2_0 = this.directRegisterForm.pLL2Q0TextBox.Text;
                                this.directRegisterForm.lastR2_0 = this.directRegisterForm.pLL2R0TextBox.Text;
                            }
                            else
                            {

                                this.directRegisterForm.lastN2_1 = this.directRegisterForm.pLL2N1TextBox.Text;
                                this.directRegisterForm.lastP2_1 = this.directRegisterForm.pLL2P1TextBox.Text;
                                this.directRegisterForm.lastQ2_1 = this.directRegisterForm.pLL2Q1TextBox.Text;
                                this.directRegisterForm.lastR2_1 = this.directRegisterForm.pLL2R1TextBox.Text;
                            }
                        }
                        else SelectSetWithoutPrompt(pLL2ComboBox, 1);
                    }
                    else
                    {
                        // The in-range path, or the path with validation skipped, only updates the
                        // display. No register is written.
                        this.m2TextBox.Text = System.Convert.ToString((int)M2);
                        this.n2TextBox.Text = System.Convert.ToString(N2);
                        this.fVCO2TextBox.Text = System.Convert.ToString(Convert.ToDouble(this.FinTextBox.Text) * N2 / M2);
                        DevSelectForm.memory.ReadRegisterFromMemory(43, ref this.registerValue0);
                        // Bits 1..0 of register 43 give the fvco12ComboBox index, the same field
                        // the rewrite above fills from it.
                        this.fvco12ComboBox.SelectedIndex = (int)this.registerValue0 & 0x03;
                    }

                }
                else if (this.pLL2ComboBox.SelectedIndex == 1)
                {
                    //Reads Nco2,Rco2,Pco2 and Qco2
                    DevSelectForm.memory.ReadRegisterFromMemory(44, ref this.registerValue0);
                    // Set 1 uses the same decoding as set 0, shifted to registers 44–47.
                    DevSelectForm.memory.ReadRegisterFromMemory(45, ref this.registerValue1);
                    N2 = (this.registerValue0 << 4) | ((this.registerValue1 & 0xF0) >> 4);

                    DevSelectForm.memory.ReadRegisterFromMemory(46, ref this.registerValue0);
                    R2 = ((this.registerValue1 & 0x0F) << 5) | ((this.registerValue0 & 0xF8) >> 3);

                    DevSelectForm.memory.ReadRegisterFromMemory(47, ref this.registerValue1);
                    Q2 = ((this.registerValue0 & 0x07) << 3) | ((this.registerValue1 & 0xE0) >> 5);

                    P2 = (this.registerValue1 & 0x1C) >> 2;

                    // Same M derivation as set 0, e.g. N = 100, P = 2, R = 40, Q = 6 gives 60.
                    M2 = (uint)Math.Truncate((N2 * Math.Pow(2, P2) - R2) / (double)Q2);

                    // Same gating and range test as set 0.
                    if (((Convert.ToDouble(this.FinTextBox.Text) * N2 / M2) < 80 || (Convert.ToDouble(this.FinTextBox.Text) * N2 / M2) > 230) && (Program.wizardForm != null && !Program.wizardForm.generateButtonFlag && Program.mainForm.validationCheckBox.Checked && !fileOpenFlag && !pLLSelectionSwitchFlag))
                    {
                        if (MessageBox.Show("The following values generates an Fvco out of range (80MHz - 230MHz). \n \nN = " + N2 + ". \nR = " + R2 + ". \nP = " + P2 + ". \nQ = " + Q2 + ". \nFvco = " + (Convert.ToDouble(this.FinTextBox.Text) * N2 / M2) + ". \n \nWould you like to modify N, M, P, and Q to generate the nearest valid Fvco?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            double FvcoC = 0;
                            if ((Convert.ToDouble(this.FinTextBox.Text) * N2 / M2) < 80)
                                FvcoC = 80;
                            else FvcoC = 230;

                            // The new N and M feed the N1 box and registers 44 and 45 before P, Q
                            // and R are derived.
                            CalculatorForm.calculateNAndM(Convert.ToDouble(this.FinTextBox.Text), FvcoC, ref N2, ref M2);
                            this.fVCO2TextBox.Text = FvcoC.ToString();
                            this.n2TextBox.Text = System.Convert.ToString(N2);
                            this.m2TextBox.Text = System.Convert.ToString(M2);

                            // Only the set-1 boxes on directRegisterForm (N1, R1, P1, Q1) are
                            // filled in this branch.
                            this.directRegisterForm.pLL2N1TextBox.Text = this.n2TextBox.Text;
                            DevSelectForm.memory.ReadRegisterFromMemory(44, ref this.registerValue0);
                            this.registerValue0 = ((Convert.ToUInt32(this.n2TextBox.Text) & 0x0FF0) >> 4);
                            DevSelectForm.memory.WriteRegisterToMemory(44, this.registerValue0);
                            this.bitViewerForm.RefreshAllBits();
                            if (this.lifeUpdateCheckBox.Checked)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(44, this.registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }
                            DevSelectForm.memory.ReadRegisterFromMemory(45, ref this.registerValue0);
                            this.registerValue0 = ((this.registerValue0 & 0x0F) | ((Convert.ToUInt32(this.n2TextBox.Text) & 0x0F) << 4));
                            DevSelectForm.memory.WriteRegisterToMemory(45, this.registerValue0);
                            Program.mainForm.bitViewerForm.RefreshAllBits();
                            if (this.lifeUpdateCheckBox.Checked)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(45, this.registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }

                            // P2, Q2 and R2 come from the new N2 and M2, so the register writes
                            // below must follow this call.
                            CalculatorForm.calculateP_Q_RAndFvco(N2, M2, ref P2, ref Q2, ref R2);

                            this.directRegisterForm.pLL2R1TextBox.Text = System.Convert.ToString(R2);
                            this.directRegisterForm.pLL2P1TextBox.Text = System.Convert.ToString(P2);
                            this.directRegisterForm.pLL2Q1TextBox.Text = System.Convert.ToString(Q2);

                            // The field layout matches registers 40–43: 44 holds N high bits, 45
                            // holds N low and R high bits, 46 holds R low and Q high bits, and 47
                            // holds Q low bits, P and the fvco12 index.
                            DevSelectForm.memory.ReadRegisterFromMemory(44, ref this.registerValue0);
                            this.registerValue0 = ((N2 & 0x0FF0) >> 4);
                            DevSelectForm.memory.WriteRegisterToMemory(44, this.registerValue0);
                            this.bitViewerForm.RefreshAllBits();
                            if (this.lifeUpdateCheckBox.Checked)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(44, this.registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }

                            DevSelectForm.memory.ReadRegisterFromMemory(45, ref this.registerValue0);
                            this.registerValue0 = ((this.registerValue0 & 0x0F) | ((N2 & 0x0F) << 4));
                            this.registerValue0 = ((this.registerValue0 & 0xF0) | ((R2 & 0x01E0) >> 5));
                            DevSelectForm.memory.WriteRegisterToMemory(45, this.registerValue0);
                            this.bitViewerForm.RefreshAllBits();
                            if (this.lifeUpdateCheckBox.Checked)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(45, this.registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }

                            DevSelectForm.memory.ReadRegisterFromMemory(46, ref this.registerValue0);
                            this.registerValue0 = ((this.registerValue0 & 0x07) | ((R2 & 0x1F) << 3));
                            this.registerValue0 = ((this.registerValue0 & 0xF8) | ((Q2 & 0x38) >> 3));
                            DevSelectForm.memory.WriteRegisterToMemory(46, this.registerValue0);
                            this.bitViewerForm.RefreshAllBits();
                            if (this.lifeUpdateCheckBox.Checked)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(46, this.registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }

                            // The last register of set 1 is built the same way as register 43,
                            // including the fvco12ComboBox index in bits 1..0.
                            DevSelectForm.memory.ReadRegisterFromMemory(47, ref this.registerValue0);
                            this.registerValue0 = ((this.registerValue0 & 0x1F) | ((Q2 & 0x07) << 5));
                            this.registerValue0 = ((this.registerValue0 & 0xE3) | (P2 << 2));
                            this.registerValue0 = ((this.registerValue0 & 0xFC) | ((uint)this.fvco12ComboBox.SelectedIndex));
                            DevSelectForm.memory.WriteRegisterToMemory(47, this.registerValue0);
                            this.bitViewerForm.RefreshAllBits();
                            if (this.lifeUpdateCheckBox.Checked)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(47, this.registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }

                            this.lastFVCO2 = this.fVCO2TextBox.Text;
                            this.lastM2 = this.m2TextBox.Text;
                            this.lastN2 = this.n2TextBox.Text;

                            // In this branch the index is 1, so the N1/P1/Q1/R1 values are
                            // recorded.
                            if (Program.mainForm.pLL2ComboBox.SelectedIndex == 0)
                            {

                                this.directRegisterForm.lastN2_0 = this.directRegisterForm.pLL2N0TextBox.Text;
                                this.directRegisterForm.lastP2_0 = this.directRegisterForm.pLL2P0TextBox.Text;
                                this.directRegisterForm.lastQ2_0 = this.directRegisterForm.pLL2Q0TextBox.Text;
                                this.directRegisterForm.lastR2_0 = this.directRegisterForm.pLL2R0TextBox.Text;
                            }
                            else
                            {

                                this.directRegisterForm.lastN2_1 = this.directRegisterForm.pLL2N1TextBox.Text;
                                this.directRegisterForm.lastP2_1 = this.directRegisterForm.pLL2P1TextBox.Text;
                                this.directRegisterForm.lastQ2_1 = this.directRegisterForm.pLL2Q1TextBox.Text;
                                this.directRegisterForm.lastR2_1 = this.directRegisterForm.pLL2R1TextBox.Text;
                            }
                        }
                        else SelectSetWithoutPrompt(pLL2ComboBox, 0);
                    }
                    else
                    {
                        // Display-only path for set 1. It reads register 47 just to restore the
                        // fvco12ComboBox selection.
                        this.m2TextBox.Text = System.Convert.ToString((int)M2);
                        this.n2TextBox.Text = System.Convert.ToString(N2);
                        this.fVCO2TextBox.Text = System.Convert.ToString(Convert.ToDouble(this.FinTextBox.Text) * N2 / M2);
                        DevSelectForm.memory.ReadRegisterFromMemory(47, ref this.registerValue0);
                        this.fvco12ComboBox.SelectedIndex = (int)this.registerValue0 & 0x03;
                    }
                }
                // Runs after either set is handled, unless an exception already ended the handler.
                this.RefreshOutputs();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Mirrors the selection into directRegisterForm's sSC2D combo, then recomputes outputs.
        /// </summary>
        private void sSC2ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.directRegisterForm.sSC2DComboBox.SelectedIndex = this.sSC2ComboBox.SelectedIndex;
            this.RefreshOutputs();
        }
        /// <summary>
        /// Keeps outputs 6 and 7 in the same state: clicking 6 hands its status to 7. Status 0 sets
        /// flagValidationPLL4 and marks the PLL3 group as powered down. The status is then stored
        /// in the ST0 or ST1 combo, chosen by the state-definition combo for the current
        /// ControlComboBox index.
        /// </summary>
        public void output6Button_Click(object sender, EventArgs e)
        {
            // Output 7 is given output 6's new status before anything else reads the pair.
            this.output7Button.ChangeStatus(this.output6Button.status);
            // Only status 0 touches pLL3GroupBox. A nonzero status leaves its Enabled state and
            // caption as they were.
            if (this.output6Button.status == 0)
            {
                this.flagValidationPLL4 = 1;
                this.RefreshOutputs();
                this.pLL3GroupBox.Enabled = false;
                this.pLL3GroupBox.Text = "PLL 3 Power Down";
                // When powerDownActive is set, both output buttons are locked after being switched
                // to 0. Otherwise they stay clickable.
                if (this.powerDownActive)
                {
                    this.output6Button.Enabled = false;
                    this.output7Button.Enabled = false;
                }
                else
                {
                    this.output6Button.Enabled = true;
                    this.output7Button.Enabled = true;
                }
            }
            else
            {
                // Clearing the flag before RefreshOutputs lets that refresh run with validation
                // back on for this group.
                this.flagValidationPLL4 = 0;
                this.RefreshOutputs();
            }
            // Case k reads the pLL3OutputStateDefinition combo with suffix k in binary (case 3 →
            // 011). Its index 0 sends the status to y6Y7_ST0, and any other index sends it to
            // y6Y7_ST1.
            switch(ControlComboBox.SelectedIndex)
            {
                    case 0: if (this.directRegisterForm.pLL3OutputStateDefinition000ComboBox.SelectedIndex == 0)
                            {
                                this.directRegisterForm.y6Y7_ST0ComboBox.SelectedIndex = (int)this.output6Button.status;
                            }
                            else this.directRegisterForm.y6Y7_ST1ComboBox.SelectedIndex = (int)this.output6Button.status;
                            break;

                    case 1: if (this.directRegisterForm.pLL3OutputStateDefinition001ComboBox.SelectedIndex == 0)
                            {
                                this.directRegisterForm.y6Y7_ST0ComboBox.SelectedIndex = (int)this.output6Button.status;
                            }
                            else this.directRegisterForm.y6Y7_ST1ComboBox.SelectedIndex = (int)this.output6Button.status;
                            break;

                    case 2: if (this.directRegisterForm.pLL3OutputStateDefinition010ComboBox.SelectedIndex == 0)
                            {
                                this.directRegisterForm.y6Y7_ST0ComboBox.SelectedIndex = (int)this.output6Button.status;
                            }
                            else this.directRegisterForm.y6Y7_ST1ComboBox.SelectedIndex = (int)this.output6Button.status;
                            break;

                    case 3: if (this.directRegisterForm.pLL3OutputStateDefinition011ComboBox.SelectedIndex == 0)
                            {
                                this.directRegisterForm.y6Y7_ST0ComboBox.SelectedIndex = (int)this.output6Button.status;
                            }
                            else this.directRegisterForm.y6Y7_ST1ComboBox.SelectedIndex = (int)this.output6Button.status;
                            break;

                    case 4: if (this.directRegisterForm.pLL3OutputStateDefinition100ComboBox.SelectedIndex == 0)
                            {
                                this.directRegisterForm.y6Y7_ST0ComboBox.SelectedIndex = (int)this.output6Button.status;
                            }
                            else this.directRegisterForm.y6Y7_ST1ComboBox.SelectedIndex = (int)this.output6Button.status;
                            break;

                    case 5: if (this.directRegisterForm.pLL3OutputStateDefinition101ComboBox.SelectedIndex == 0)
                            {
                                this.directRegisterForm.y6Y7_ST0ComboBox.SelectedIndex = (int)this.output6Button.status;
                            }
                            else this.directRegisterForm.y6Y7_ST1ComboBox.SelectedIndex = (int)this.output6Button.status;
                            break;

                    case 6: if (this.directRegisterForm.pLL3OutputStateDefinition110ComboBox.SelectedIndex == 0)
                            {
                                this.directRegisterForm.y6Y7_ST0ComboBox.SelectedIndex = (int)this.output6Button.status;
                            }
                            else this.directRegisterForm.y6Y7_ST1ComboBox.SelectedIndex = (int)this.output6Button.status;
                            break;

                    case 7: if (this.directRegisterForm.pLL3OutputStateDefinition111ComboBox.SelectedIndex == 0)
                            {
                                this.directRegisterForm.y6Y7_ST0ComboBox.SelectedIndex = (int)this.output6Button.status;
                            }
                            else this.directRegisterForm.y6Y7_ST1ComboBox.SelectedIndex = (int)this.output6Button.status;
                            break;

                    default: break;
            }
        }
        /// <summary>
        /// Mirror of output6Button_Click, started from output 7. Output 6 takes output 7's status
        /// and the same power-down and state-combo logic follows.
        /// </summary>
        private void output7Button_Click(object sender, EventArgs e)
        {
            // After this call, output6Button.status is what the switch below writes, the same as
            // in the output-6 handler.
            this.output6Button.ChangeStatus(this.output7Button.status);
            if (this.output7Button.status == 0)
            {
                this.flagValidationPLL4 = 1;
                this.RefreshOutputs();
                this.pLL3GroupBox.Enabled = false;
                this.pLL3GroupBox.Text = "PLL 3 Power Down";
                if (this.powerDownActive)
                {
                    this.output6Button.Enabled = false;
                    this.output7Button.Enabled = false;
                }
                else
                {
                    this.output6Button.Enabled = true;
                    this.output7Button.Enabled = true;
                }
            }
            else
            {
                this.flagValidationPLL4 = 0;
                this.RefreshOutputs();
            }
            // The same mapping from ControlComboBox to state definition as in output6Button_Click.
            // Both handlers write the same y6Y7 combos.
            switch (ControlComboBox.SelectedIndex)
            {
                case 0: if (this.directRegisterForm.pLL3OutputStateDefinition000ComboBox.SelectedIndex == 0)
                    {
                        this.directRegisterForm.y6Y7_ST0ComboBox.SelectedIndex = (int)this.output6Button.status;
                    }
                    else this.directRegisterForm.y6Y7_ST1ComboBox.SelectedIndex = (int)this.output6Button.status;
                    break;

                case 1: if (this.directRegisterForm.pLL3OutputStateDefinition001ComboBox.SelectedIndex == 0)
                    {
                        this.directRegisterForm.y6Y7_ST0ComboBox.SelectedIndex = (int)this.output6Button.status;
                    }
                    else this.directRegisterForm.y6Y7_ST1ComboBox.SelectedIndex = (int)this.output6Button.status;
                    break;

                case 2: if (this.directRegisterForm.pLL3OutputStateDefinition010ComboBox.SelectedIndex == 0)
                    {
                        this.directRegisterForm.y6Y7_ST0ComboBox.SelectedIndex = (int)this.output6Button.status;
                    }
                    else this.directRegisterForm.y6Y7_ST1ComboBox.SelectedIndex = (int)this.output6Button.status;
                    break;

                case 3: if (this.directRegisterForm.pLL3OutputStateDefinition011ComboBox.SelectedIndex == 0)
                    {
                        this.directRegisterForm.y6Y7_ST0ComboBox.SelectedIndex = (int)this.output6Button.status;
                    }
                    else this.directRegisterForm.y6Y7_ST1ComboBox.SelectedIndex = (int)this.output6Button.status;
                    break;

                case 4: if (this.directRegisterForm.pLL3OutputStateDefinition100ComboBox.SelectedIndex == 0)
                    {
                        this.directRegisterForm.y6Y7_ST0ComboBox.SelectedIndex = (int)this.output6Button.status;
                    }
                    else this.directRegisterForm.y6Y7_ST1ComboBox.SelectedIndex = (int)this.output6Button.status;
                    break;

                case 5: if (this.directRegisterForm.pLL3OutputStateDefinition101ComboBox.SelectedIndex == 0)
                    {
                        this.directRegisterForm.y6Y7_ST0ComboBox.SelectedIndex = (int)this.output6Button.status;
                    }
                    else this.directRegisterForm.y6Y7_ST1ComboBox.SelectedIndex = (int)this.output6Button.status;
                    break;

                case 6: if (this.directRegisterForm.pLL3OutputStateDefinition110ComboBox.SelectedIndex == 0)
                    {
                        this.directRegisterForm.y6Y7_ST0ComboBox.SelectedIndex = (int)this.output6Button.status;
                    }
                    else this.directRegisterForm.y6Y7_ST1ComboBox.SelectedIndex = (int)this.output6Button.status;
                    break;

                case 7: if (this.directRegisterForm.pLL3OutputStateDefinition111ComboBox.SelectedIndex == 0)
                    {
                        this.directRegisterForm.y6Y7_ST0ComboBox.SelectedIndex = (int)this.output6Button.status;
                    }
                    else this.directRegisterForm.y6Y7_ST1ComboBox.SelectedIndex = (int)this.output6Button.status;
                    break;

                default: break;
            }
        }
        /// <summary>
        /// The mux button's status index is copied straight into directRegisterForm's m6 combo,
        /// then outputs are recomputed.
        /// </summary>
        public void divider6MuxButton_Click(object sender, EventArgs e)
        {
            this.directRegisterForm.m6ComboBox.SelectedIndex = (int)this.divider6MuxButton.status;
            RefreshOutputs();
        }
        /// <summary>
        /// Same as divider6MuxButton_Click, for divider 7 and the m7 combo.
        /// </summary>
        public void divider7MuxButton_Click(object sender, EventArgs e)
        {
            this.directRegisterForm.m7ComboBox.SelectedIndex = (int)this.divider7MuxButton.status;
            RefreshOutputs();
        }
        /// <summary>
        /// Case k stores the choice in the pLL3OutputStateDefinition combo with suffix k in binary.
        /// The output button handlers later read that combo to choose ST0 or ST1.
        /// </summary>
        private void sTx3ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (ControlComboBox.SelectedIndex)
            {
                case 0: this.directRegisterForm.pLL3OutputStateDefinition000ComboBox.SelectedIndex = this.sTx3ComboBox.SelectedIndex; break;
                case 1: this.directRegisterForm.pLL3OutputStateDefinition001ComboBox.SelectedIndex = this.sTx3ComboBox.SelectedIndex; break;
                case 2: this.directRegisterForm.pLL3OutputStateDefinition010ComboBox.SelectedIndex = this.sTx3ComboBox.SelectedIndex; break;
                case 3: this.directRegisterForm.pLL3OutputStateDefinition011ComboBox.SelectedIndex = this.sTx3ComboBox.SelectedIndex; break;
                case 4: this.directRegisterForm.pLL3OutputStateDefinition100ComboBox.SelectedIndex = this.sTx3ComboBox.SelectedIndex; break;
                case 5: this.directRegisterForm.pLL3OutputStateDefinition101ComboBox.SelectedIndex = this.sTx3ComboBox.SelectedIndex; break;
                case 6: this.directRegisterForm.pLL3OutputStateDefinition110ComboBox.SelectedIndex = this.sTx3ComboBox.SelectedIndex; break;
                case 7: this.directRegisterForm.pLL3OutputStateDefinition111ComboBox.SelectedIndex = this.sTx3ComboBox.SelectedIndex; break;
                default: break;
            }
        }
        /// <summary>
        /// Runs the wizard's integer check on each edit, but only when a wizard form exists.
        /// </summary>
        private void pDiv6TextBox_TextChanged(object sender, EventArgs e)
        {
            if(Program.wizardForm != null)
                Program.wizardForm.ValidateIntegerTextBox(this.pDiv6TextBox);
        }
        /// <summary>
        /// Commits Pdiv6 when focus leaves: an empty box falls back to lastPdiv6, and a value
        /// outside 0–127 is reported and reverted. The value is then mirrored and written into bits
        /// 6..0 of register 54. Unlike the KeyPress version it has no try/catch, so a conversion
        /// error reaches the caller.
        /// </summary>
        private void pDiv6TextBox_Leave(object sender, EventArgs e)
        {
            if (this.pDiv6TextBox.Text == "") this.pDiv6TextBox.Text = lastPdiv6;
            // The test accepts 0, although the message text names 1 as the lower bound.
            if (Convert.ToDouble(this.pDiv6TextBox.Text) < 0 || Convert.ToDouble(this.pDiv6TextBox.Text) > 127)
            {
                MessageBox.Show("Pdiv6 value out of range (1 - 127)");
                this.pDiv6TextBox.Text = lastPdiv6;
            }
            else this.lastPdiv6 = this.pDiv6TextBox.Text;
            this.directRegisterForm.pDiv6TextBox.Text = this.pDiv6TextBox.Text;


            DevSelectForm.memory.ReadRegisterFromMemory(54, ref this.registerValue0);
            // Bit 7 of register 54 is kept, and the divider fills bits 6..0. Example: reg54 =
            // 0x85, text "10" → 0x80 | 10 = 0x8A.
            this.registerValue0 = ((this.registerValue0 & 0x80) | Convert.ToUInt32(this.pDiv6TextBox.Text));
            DevSelectForm.memory.WriteRegisterToMemory(54, this.registerValue0);
            this.bitViewerForm.RefreshAllBits();
            // The board copy changes only with live update on. Either way the bit viewer has
            // already been refreshed from memory.
            if (this.lifeUpdateCheckBox.Checked)
            {
                DevSelectForm.memory.WriteRegisterToEVM(54, this.registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            }
            this.RefreshOutputs();
        }
        /// <summary>
        /// Enter ('\r') commits Pdiv6 the same way Leave does. Here any exception is swallowed, and
        /// other keys do nothing.
        /// </summary>
        private void pDiv6TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    if (this.pDiv6TextBox.Text == "") this.pDiv6TextBox.Text = lastPdiv6;
                    if (Convert.ToDouble(this.pDiv6TextBox.Text) < 0 || Convert.ToDouble(this.pDiv6TextBox.Text) > 127)
                    {
                        MessageBox.Show("Pdiv6 value out of range (1 - 127)");
                        this.pDiv6TextBox.Text = lastPdiv6;
                    }
                    else this.lastPdiv6 = this.pDiv6TextBox.Text;
                    this.directRegisterForm.pDiv6TextBox.Text = this.pDiv6TextBox.Text;

                    DevSelectForm.memory.ReadRegisterFromMemory(54, ref this.registerValue0);
                    this.registerValue0 = ((this.registerValue0 & 0x80) | Convert.ToUInt32(this.pDiv6TextBox.Text));
                    DevSelectForm.memory.WriteRegisterToMemory(54, this.registerValue0);
                    this.bitViewerForm.RefreshAllBits();
                    if (this.lifeUpdateCheckBox.Checked)
                    {
                        DevSelectForm.memory.WriteRegisterToEVM(54, this.registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    }
                    this.RefreshOutputs();
                }
            }
            catch
            { 
            }
        }
        /// <summary>
        /// Same integer check as pDiv6TextBox_TextChanged, for Pdiv7.
        /// </summary>
        private void pDiv7TextBox_TextChanged(object sender, EventArgs e)
        {
            if (Program.wizardForm != null)
                Program.wizardForm.ValidateIntegerTextBox(this.pDiv7TextBox);
        }
        /// <summary>
        /// Same commit steps as pDiv6TextBox_Leave, using lastPdiv7 and register 55.
        /// </summary>
        private void pDiv7TextBox_Leave(object sender, EventArgs e)
        {
            if (this.pDiv7TextBox.Text == "") this.pDiv7TextBox.Text = lastPdiv7;
            if (Convert.ToDouble(this.pDiv7TextBox.Text) < 0 || Convert.ToDouble(this.pDiv7TextBox.Text) > 127)
            {
                MessageBox.Show("Pdiv7 value out of range (1 - 127)");
                this.pDiv7TextBox.Text = lastPdiv7;
            }
            else this.lastPdiv7 = this.pDiv7TextBox.Text;
            this.directRegisterForm.pDiv7TextBox.Text = this.pDiv7TextBox.Text;

            DevSelectForm.memory.ReadRegisterFromMemory(55, ref this.registerValue0);
            // Bit 7 of register 55 is kept and the divider fills bits 6..0, e.g. reg55 = 0x00,
            // text "127" → 0x7F.
            this.registerValue0 =  ((this.registerValue0 & 0x80) | Convert.ToUInt32(this.pDiv7TextBox.Text));
            DevSelectForm.memory.WriteRegisterToMemory(55, this.registerValue0);
            this.bitViewerForm.RefreshAllBits();
            if (this.lifeUpdateCheckBox.Checked)
            {
                DevSelectForm.memory.WriteRegisterToEVM(55, this.registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            }
            this.RefreshOutputs();
        }

        #endregion
    }
}
