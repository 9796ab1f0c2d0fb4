/*
 * Handles user edits in the main window for the PLL3 frequency set, its spread-spectrum choice,
 * the PLL4 outputs 8 and 9, their divider mux buttons, their state definition and the output 8 and
 * 9 P dividers. Each handler mirrors the chosen value into the matching control on
 * directRegisterForm. Where a handler touches register bits, it reads the current byte from
 * DevSelectForm.memory, replaces only its own bit field and writes the byte back. It then redraws
 * bitViewerForm and, when lifeUpdateCheckBox is checked, also sends the byte to the device through
 * WriteRegisterToEVM. The PLL3 handler decodes N, R, Q and P from four packed registers and
 * derives M and the VCO frequency; it can offer to pull an out-of-range VCO to 80 or 230 and
 * repack the new values. Most handlers end with RefreshOutputs so the displayed outputs follow the
 * new settings, and the form fields registerValue0 and registerValue1 serve as scratch bytes
 * between each read and write.
 */
using System;
using System.Windows.Forms;

namespace CDCE949Project
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Runs whenever the PLL3 set selection changes, including when SelectSetWithoutPrompt
        /// switches it from inside this same handler. It shows the chosen set's N, M and Fvco and,
        /// when validation applies, can rewrite all four of that set's registers.
        /// </summary>
        private void pLL3ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The empty catch at the end swallows every exception from this block. A non-numeric
            // FinTextBox or an invalid combo index ends the handler where it stands, keeps any
            // register writes and text updates already made and skips RefreshOutputs.
            try
            {
                // numerator and denominator hold the two halves of the M formula below. M, N, R, P
                // and Q are the PLL3 divider fields, filled either from registers or from the
                // calculator.
                long numerator = 0;
                long denominator = 0;
                UInt32 M = 0;
                UInt32 N = 0;
                UInt32 R = 0;
                UInt32 P = 0;
                UInt32 Q = 0;


                //Update direct register ComboBox
                switch (ControlComboBox.SelectedIndex)
                {
                    // ControlComboBox picks which of eight control states is being edited, with
                    // its index 0-7 written in binary (000-111) in each combo's name. Only that
                    // state's frequency-selection combo receives the set index, and an index
                    // outside 0-7 updates none.
                    case 0: directRegisterForm.pLL3FrequencySelection000ComboBox.SelectedIndex = pLL3ComboBox.SelectedIndex;
                        break;
                    case 1: directRegisterForm.pLL3FrequencySelection001ComboBox.SelectedIndex = pLL3ComboBox.SelectedIndex;
                        break;
                    case 2: directRegisterForm.pLL3FrequencySelection010ComboBox.SelectedIndex = pLL3ComboBox.SelectedIndex;
                        break;
                    case 3: directRegisterForm.pLL3FrequencySelection011ComboBox.SelectedIndex = pLL3ComboBox.SelectedIndex;
                        break;
                    case 4: directRegisterForm.pLL3FrequencySelection100ComboBox.SelectedIndex = pLL3ComboBox.SelectedIndex;
                        break;
                    case 5: directRegisterForm.pLL3FrequencySelection101ComboBox.SelectedIndex = pLL3ComboBox.SelectedIndex;
                        break;
                    case 6: directRegisterForm.pLL3FrequencySelection110ComboBox.SelectedIndex = pLL3ComboBox.SelectedIndex;
                        break;
                    case 7: directRegisterForm.pLL3FrequencySelection111ComboBox.SelectedIndex = pLL3ComboBox.SelectedIndex;
                        break;

                }
                

                //If user is using configuration 0
                if (pLL3ComboBox.SelectedIndex == 0)
                {
                    // Set 0 packs its fields in registers 0x38-0x3B. N is 12 bits: all eight bits
                    // of 0x38 become N bits 11:4 and the top nibble of 0x39 becomes bits 3:0. For
                    // example, 0x38=0x06 and 0x39=0x4A give N = 0x60 | 0x4 = 100.
                    DevSelectForm.memory.ReadRegisterFromMemory(0x38, ref registerValue0);
                    DevSelectForm.memory.ReadRegisterFromMemory(0x39, ref registerValue1);
                    N = (registerValue0 << 4) | (registerValue1 & 0xF0) >> 4;

                    // R is 9 bits: the low nibble of 0x39 gives bits 8:5 and the top five bits of
                    // 0x3A give bits 4:0. 0x3A can overwrite registerValue0 only here, after N has
                    // used the 0x38 byte, while registerValue1 still holds 0x39.
                    DevSelectForm.memory.ReadRegisterFromMemory(0x3A, ref registerValue0);
                    R = ((registerValue1 & 0x0F) << 5) | (registerValue0 & 0xF8) >> 3;

                    // Q is 6 bits: the low three bits of 0x3A give bits 5:3 and the top three bits
                    // of 0x3B give bits 2:0. P is the 3-bit field at bits 4:2 of 0x3B, so it
                    // ranges 0-7.
                    DevSelectForm.memory.ReadRegisterFromMemory(0x3B, ref registerValue1);
                    Q = (((registerValue0 & 0x07) << 3)) | ((registerValue1 & 0xE0) >> 5);
                    P = ((registerValue1 & 0x1C) >> 2);

                    // M is derived as (N·2^P − R)/Q. For example, N=100, P=2, R=20 and Q=10 give
                    // (400−20)/10 = 38. Convert.ToInt64 rounds the double numerator to the nearest
                    // integer first.
                    numerator = Convert.ToInt64(N * Math.Pow(2, Convert.ToDouble(P)) - R);
                    denominator = Q;
                    // The division is truncated toward zero, so N=100, P=1, R=0, Q=3 gives 66. The
                    // check that follows compares Fvco = Fin·N/M with the 80-230 window. It
                    // prompts only when Fvco is out of range, wizardForm exists and is not
                    // generating, validationCheckBox is checked, no file is being opened and no
                    // PLL selection switch is in progress.
                    M = (UInt32)Math.Truncate((double)numerator / (double)denominator);

                    //PLL3 => fvco(3) = FIN*n(3)/m(3)
                    if ((Convert.ToDouble(FinTextBox.Text) * Convert.ToDouble(N) / Convert.ToDouble(M) < 80 || Convert.ToDouble(FinTextBox.Text) * Convert.ToDouble(N) / Convert.ToDouble(M) > 230) && Program.wizardForm != null && !Program.wizardForm.generateButtonFlag && Program.mainForm.validationCheckBox.Checked && !fileOpenFlag && !pLLSelectionSwitchFlag)
                    {
                        //Validation
                        if (MessageBox.Show("The following values generates an Fvco out of range (80MHz - 230MHz). \n \nN = " + N + ". \nR = " + R + ". \nP = " + P + ". \nQ = " + Q + ". \nFvco = " + Convert.ToDouble(FinTextBox.Text) * Convert.ToDouble(N) / Convert.ToDouble(M) + ". \n \nWould you like to modify N, M, P, and Q to generate the nearest valid Fvco?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            //Calculate new correct values
                            double corrected_Fvco = 0;
                            // The corrected target is the window edge on the side Fvco fell out:
                            // below 80 it snaps to 80, and above 230 it snaps to 230.
                            if (Convert.ToDouble(FinTextBox.Text) * Convert.ToDouble(N) / Convert.ToDouble(M) < 80)
                                corrected_Fvco = 80;
                            else
                                corrected_Fvco = 230;

                            // calculateNAndM returns the new N and M through its ref arguments for
                            // the given Fin and target. The displayed Fvco is then the target
                            // itself, not a value recomputed from the returned N and M.
                            CalculatorForm.calculateNAndM(Convert.ToDouble(FinTextBox.Text), corrected_Fvco, ref N, ref M);

                            fVCO3TextBox.Text = corrected_Fvco.ToString();
                            n3TextBox.Text = N.ToString();
                            m3TextBox.Text = M.ToString();
                            // The set-0 N box on directRegisterForm mirrors the new N so both
                            // windows agree.
                            directRegisterForm.pLL3N0TextBox.Text = n3TextBox.Text;

                            //Update N0 bits according to N value

                            DevSelectForm.memory.ReadRegisterFromMemory(0x38, ref registerValue0);
                            // N bits 11:4 replace all of 0x38 rather than merging with the byte
                            // just read, since N owns every bit of that register. N is parsed back
                            // from n3TextBox, which was set from N.ToString() just above.
                            registerValue0 = (((UInt32)Convert.ToUInt32(Program.mainForm.n3TextBox.Text) & 0x0FF0) >> 4);
                            DevSelectForm.memory.WriteRegisterToMemory(0x38, registerValue0);
                            // Every register update here follows this order: store to memory,
                            // redraw bitViewerForm from memory, then, only with live update on,
                            // push the same byte to the device at ftHandle[deviceIndex].
                            bitViewerForm.RefreshAllBits();
                            if (lifeUpdateCheckBox.Checked)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(0x38, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }
                            DevSelectForm.memory.ReadRegisterFromMemory(0x39, ref registerValue0);
                            // N bits 3:0 go into the top nibble of 0x39 while the low nibble,
                            // which holds R bits 8:5, is kept. For example, N=100 puts 0x4 in the
                            // top nibble.
                            registerValue0 = ((registerValue0 & 0x0F) | (((UInt32)Convert.ToUInt32(Program.mainForm.n3TextBox.Text) & 0x0F) << 4));
                            DevSelectForm.memory.WriteRegisterToMemory(0x39, registerValue0);
                            Program.mainForm.bitViewerForm.RefreshAllBits();
                            if (lifeUpdateCheckBox.Checked)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(0x39, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }

                            //Update R0, Q0 and P0 bits according to R, P and Q values
                            CalculatorForm.calculateP_Q_RAndFvco(N, M, ref P, ref Q, ref R);

                            // The call on the line above fills P, Q and R from the new N and M
                            // through ref arguments. These values are mirrored into the set-0 R, P
                            // and Q boxes of directRegisterForm before being packed into the
                            // registers.
                            Program.mainForm.directRegisterForm.pLL3R0TextBox.Text = Convert.ToString(R);
                            Program.mainForm.directRegisterForm.pLL3P0TextBox.Text = Convert.ToString(P);
                            Program.mainForm.directRegisterForm.pLL3Q0TextBox.Text = Convert.ToString(Q);

                            DevSelectForm.memory.ReadRegisterFromMemory(0x38, ref registerValue0);
                            // All four registers are now repacked with the new fields. 0x38
                            // receives the same N bits 11:4 as the first write above.
                            registerValue0 = ((N & 0x0FF0) >> 4);
                            DevSelectForm.memory.WriteRegisterToMemory(0x38, registerValue0);
                            bitViewerForm.RefreshAllBits();
                            if (lifeUpdateCheckBox.Checked)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(0x38, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }
                            DevSelectForm.memory.ReadRegisterFromMemory(0x39, ref registerValue0);
                            // 0x39 is built in two passes. First, N bits 3:0 enter the top nibble;
                            // then the low nibble is replaced by R bits 8:5 (mask 480 = 0x1E0,
                            // shifted down by 5). For example, R=320 puts 0xA in the low nibble.
                            registerValue0 = ((registerValue0 & 0x0F) | ((N & 0x0F) << 4));
                            registerValue0 = (((registerValue0 & 0xF0) | ((R & 480) >> 5)));
                            DevSelectForm.memory.WriteRegisterToMemory(0x39, registerValue0);
                            bitViewerForm.RefreshAllBits();
                            if (lifeUpdateCheckBox.Checked)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(0x39, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }
                            DevSelectForm.memory.ReadRegisterFromMemory(0x3A, ref registerValue0);
                            // 0x3A takes R bits 4:0 in bits 7:3 (mask 31), then Q bits 5:3 in bits
                            // 2:0 (mask 56 = 0x38, shifted down by 3). Between them they cover all
                            // eight bits of the register.
                            registerValue0 = ((registerValue0 & 0x07) | ((R & 31) << 3));
                            registerValue0 = (((registerValue0 & 0xF8) | ((Q & 56) >> 3)));
                            DevSelectForm.memory.WriteRegisterToMemory(0x3A, registerValue0);
                            bitViewerForm.RefreshAllBits();
                            if (lifeUpdateCheckBox.Checked)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(0x3A, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }
                            DevSelectForm.memory.ReadRegisterFromMemory(0x3B, ref registerValue0);
                            // 0x3B takes Q bits 2:0 in bits 7:5, then P in bits 4:2, then the
                            // fvco13ComboBox index in bits 1:0. P and the combo index are OR-ed in
                            // unmasked, so only values 0-7 and 0-3 stay inside their fields.
                            registerValue0 = ((registerValue0 & 0x1F) | ((Q & 7) << 5));
                            registerValue0 = (((registerValue0 & 0xE3) | (P << 2)));
                            registerValue0 = (((registerValue0 & 0xFC) | ((UInt32)fvco13ComboBox.SelectedIndex)));
                            DevSelectForm.memory.WriteRegisterToMemory(0x3B, registerValue0);
                            bitViewerForm.RefreshAllBits();
                            if (lifeUpdateCheckBox.Checked)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(0x3B, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }
                            //Update forms
                            lastFVCO3 = fVCO3TextBox.Text;
                            // lastFVCO3, lastM3 and lastN3 change only on this corrected path. The
                            // display-only path below leaves them as they were.
                            lastM3 = m3TextBox.Text;
                            lastN3 = n3TextBox.Text;

                            // The saved N, P, Q and R copies on directRegisterForm are kept per
                            // set: index 0 stores the set-0 boxes and any other index stores the
                            // set-1 boxes. Inside this branch the index is 0.
                            if (Program.mainForm.pLL3ComboBox.SelectedIndex == 0)
                            {
                                Program.mainForm.directRegisterForm.lastN3_0 = Program.mainForm.directRegisterForm.pLL3N0TextBox.Text;
                                Program.mainForm.directRegisterForm.lastP3_0 = Program.mainForm.directRegisterForm.pLL3P0TextBox.Text;
                                Program.mainForm.directRegisterForm.lastQ3_0 = Program.mainForm.directRegisterForm.pLL3Q0TextBox.Text;
                                Program.mainForm.directRegisterForm.lastR3_0 = Program.mainForm.directRegisterForm.pLL3R0TextBox.Text;
                            }
                            else
                            {
                                Program.mainForm.directRegisterForm.lastN3_1 = Program.mainForm.directRegisterForm.pLL3N1TextBox.Text;
                                Program.mainForm.directRegisterForm.lastP3_1 = Program.mainForm.directRegisterForm.pLL3P1TextBox.Text;
                                Program.mainForm.directRegisterForm.lastQ3_1 = Program.mainForm.directRegisterForm.pLL3Q1TextBox.Text;
                                Program.mainForm.directRegisterForm.lastR3_1 = Program.mainForm.directRegisterForm.pLL3R1TextBox.Text;
                            }


                        }
                        else
                        {
                            // When the user declines the correction, selection switches to the
                            // other configuration. That re-enters this handler and shows that
                            // configuration without a further prompt.
                            SelectSetWithoutPrompt(pLL3ComboBox, 1);

                        }
                    }
                    else
                    {
                        // When no prompt applies, the values read from the registers are only
                        // displayed and nothing is written back. For example, with validation off,
                        // Fin=25, N=100 and M=38 show Fvco ≈ 65.79.
                        m3TextBox.Text = Convert.ToString(M);
                        n3TextBox.Text = Convert.ToString(N);
                        fVCO3TextBox.Text = Convert.ToString(Convert.ToDouble(FinTextBox.Text) * Convert.ToDouble(N) / Convert.ToDouble(M));

                        DevSelectForm.memory.ReadRegisterFromMemory(0x3B, ref registerValue0);
                        // The low two bits of 0x3B select the fvco13ComboBox entry, giving an
                        // index from 0 to 3.
                        fvco13ComboBox.SelectedIndex = ((int)registerValue0 & 0x3);

                    }
                }
                //If user is in configuration 1
                else if (pLL3ComboBox.SelectedIndex == 1)
                {
                    // Set 1 uses the same field layout as set 0, moved to registers 0x3C-0x3F. N,
                    // R, Q and P are decoded the same way.
                    DevSelectForm.memory.ReadRegisterFromMemory(0x3C, ref registerValue0);
                    DevSelectForm.memory.ReadRegisterFromMemory(0x3D, ref registerValue1);
                    N = (registerValue0 << 4) | (registerValue1 & 0xF0) >> 4;

                    DevSelectForm.memory.ReadRegisterFromMemory(0x3E, ref registerValue0);
                    R = ((registerValue1 & 0x0F) << 5) | (registerValue0 & 0xF8) >> 3;

                    DevSelectForm.memory.ReadRegisterFromMemory(0x3F, ref registerValue1);
                    Q = (((registerValue0 & 0x07) << 3)) | ((registerValue1 & 0xE0) >> 5);
                    P = ((registerValue1 & 0x1C) >> 2);

                    // Same M formula as set 0: (N·2^P − R)/Q, truncated toward zero, and the same
                    // validation conditions follow.
                    numerator = Convert.ToInt64(N * Math.Pow(2, Convert.ToDouble(P)) - R);
                    denominator = Q;
                    M = (UInt32)Math.Truncate((double)numerator / (double)denominator);


                    //PLL3 => fvco(3) = FIN*n(3)/m(3)
                    if ((Convert.ToDouble(FinTextBox.Text) * Convert.ToDouble(N) / Convert.ToDouble(M) < 80 || Convert.ToDouble(FinTextBox.Text) * Convert.ToDouble(N) / Convert.ToDouble(M) > 230) && Program.wizardForm != null && !Program.wizardForm.generateButtonFlag && Program.mainForm.validationCheckBox.Checked && !fileOpenFlag && !pLLSelectionSwitchFlag)
                    {
                        //Validation
                        if (MessageBox.Show("The following values generates an Fvco out of range (80MHz - 230MHz). \n \nN = " + N + ". \nR = " + R + ". \nP = " + P + ". \nQ = " + Q + ". \nFvco = " + Convert.ToDouble(FinTextBox.Text) * Convert.ToDouble(N) / Convert.ToDouble(M) + ". \n \nWould you like to modify N, M, P, and Q to generate the nearest valid Fvco?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            //Calculate new correct values
                            double corrected_Fvco = 0;
                            if (Convert.ToDouble(FinTextBox.Text) * Convert.ToDouble(N) / Convert.ToDouble(M) < 80)
                                corrected_Fvco = 80;
                            else
                                corrected_Fvco = 230;

                            // The set-1 correction follows the set-0 path step for step, but
                            // writes 0x3C-0x3F and the set-1 boxes on directRegisterForm.
                            CalculatorForm.calculateNAndM(Convert.ToDouble(FinTextBox.Text), corrected_Fvco, ref N, ref M);

                            fVCO3TextBox.Text = corrected_Fvco.ToString();
                            n3TextBox.Text = N.ToString();
                            m3TextBox.Text = M.ToString();
                            // The set-1 N box on directRegisterForm mirrors the new N.
                            directRegisterForm.pLL3N1TextBox.Text = n3TextBox.Text;

                            //Update N1 bits according to N value

                            DevSelectForm.memory.ReadRegisterFromMemory(0x3C, ref registerValue0);
                            // N bits 11:4 fill all of 0x3C; N bits 3:0 then go into the top nibble
                            // of 0x3D below.
                            registerValue0 = (((UInt32)Convert.ToUInt32(Program.mainForm.n3TextBox.Text) & 0x0FF0) >> 4);
                            DevSelectForm.memory.WriteRegisterToMemory(0x3C, registerValue0);
                            bitViewerForm.RefreshAllBits();
                            if (lifeUpdateCheckBox.Checked)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(0x3C, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }
                            DevSelectForm.memory.ReadRegisterFromMemory(0x3D, ref registerValue0);
                            registerValue0 = ((registerValue0 & 0x0F) | (((UInt32)Convert.ToUInt32(Program.mainForm.n3TextBox.Text) & 0x0F) << 4));
                            DevSelectForm.memory.WriteRegisterToMemory(0x3D, registerValue0);
                            Program.mainForm.bitViewerForm.RefreshAllBits();
                            if (lifeUpdateCheckBox.Checked)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(0x3D, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }

                            //Update R1, Q1 and P1 bits according to R, P and Q values
                            CalculatorForm.calculateP_Q_RAndFvco(N, M, ref P, ref Q, ref R);

                            // The recomputed R, P and Q go to the set-1 boxes. The packing that
                            // follows matches the set-0 layout byte for byte, four registers
                            // higher.
                            Program.mainForm.directRegisterForm.pLL3R1TextBox.Text = Convert.ToString(R);
                            Program.mainForm.directRegisterForm.pLL3P1TextBox.Text = Convert.ToString(P);
                            Program.mainForm.directRegisterForm.pLL3Q1TextBox.Text = Convert.ToString(Q);

                            DevSelectForm.memory.ReadRegisterFromMemory(0x3C, ref registerValue0);
                            registerValue0 = ((N & 0x0FF0) >> 4);
                            DevSelectForm.memory.WriteRegisterToMemory(0x3C, registerValue0);
                            bitViewerForm.RefreshAllBits();
                            if (lifeUpdateCheckBox.Checked)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(0x3C, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }
                            DevSelectForm.memory.ReadRegisterFromMemory(0x3D, ref registerValue0);
                            registerValue0 = ((registerValue0 & 0x0F) | ((N & 0x0F) << 4));
                            // As for set 0, the low nibble of 0x3D is replaced by R bits 8:5 after
                            // N bits 3:0 fill the top nibble.
                            registerValue0 = (((registerValue0 & 0xF0) | ((R & 480) >> 5)));
                            DevSelectForm.memory.WriteRegisterToMemory(0x3D, registerValue0);
                            bitViewerForm.RefreshAllBits();
                            if (lifeUpdateCheckBox.Checked)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(0x3D, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }
                            DevSelectForm.memory.ReadRegisterFromMemory(0x3E, ref registerValue0);
                            registerValue0 = ((registerValue0 & 0x07) | ((R & 31) << 3));
                            registerValue0 = (((registerValue0 & 0xF8) | ((Q & 56) >> 3)));
                            DevSelectForm.memory.WriteRegisterToMemory(0x3E, registerValue0);
                            bitViewerForm.RefreshAllBits();
                            if (lifeUpdateCheckBox.Checked)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(0x3E, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }
                            DevSelectForm.memory.ReadRegisterFromMemory(0x3F, ref registerValue0);
                            registerValue0 = ((registerValue0 & 0x1F) | ((Q & 7) << 5));
                            registerValue0 = (((registerValue0 & 0xE3) | (P << 2)));
                            // Bits 1:0 of 0x3F take the same fvco13ComboBox index that set 0 uses,
                            // so whichever set is written gets that combo's current choice.
                            registerValue0 = (((registerValue0 & 0xFC) | ((UInt32)fvco13ComboBox.SelectedIndex)));
                            DevSelectForm.memory.WriteRegisterToMemory(0x3F, registerValue0);
                            bitViewerForm.RefreshAllBits();
                            if (lifeUpdateCheckBox.Checked)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(0x3F, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }
                            //Update forms
                            lastFVCO3 = fVCO3TextBox.Text;
                            lastM3 = m3TextBox.Text;
                            lastN3 = n3TextBox.Text;

                            // Inside the set-1 branch the index is 1, so the else path stores the
                            // set-1 copies.
                            if (Program.mainForm.pLL3ComboBox.SelectedIndex == 0)
                            {
                                Program.mainForm.directRegisterForm.lastN3_0 = Program.mainForm.directRegisterForm.pLL3N0TextBox.Text;
                                Program.mainForm.directRegisterForm.lastP3_0 = Program.mainForm.directRegisterForm.pLL3P0TextBox.Text;
                                Program.mainForm.directRegisterForm.lastQ3_0 = Program.mainForm.directRegisterForm.pLL3Q0TextBox.Text;
                                Program.mainForm.directRegisterForm.lastR3_0 = Program.mainForm.directRegisterForm.pLL3R0TextBox.Text;
                            }
                            else
                            {
                                Program.mainForm.directRegisterForm.lastN3_1 = Program.mainForm.directRegisterForm.pLL3N1TextBox.Text;
                                Program.mainForm.directRegisterForm.lastP3_1 = Program.mainForm.directRegisterForm.pLL3P1TextBox.Text;
                                Program.mainForm.directRegisterForm.lastQ3_1 = Program.mainForm.directRegisterForm.pLL3Q1TextBox.Text;
                                Program.mainForm.directRegisterForm.lastR3_1 = Program.mainForm.directRegisterForm.pLL3R1TextBox.Text;
                            }


                        }
                        else
                        {
                            // Declining switches to configuration 0, which runs this handler again
                            // and shows it without a further prompt.
                            SelectSetWithoutPrompt(pLL3ComboBox, 0);
                        }
                    }

                    else
                    {
                        // Display-only path for set 1; bits 1:0 of 0x3F then pick the
                        // fvco13ComboBox entry.
                        m3TextBox.Text = Convert.ToString(M);
                        n3TextBox.Text = Convert.ToString(N);
                        fVCO3TextBox.Text = Convert.ToString(Convert.ToDouble(FinTextBox.Text) * Convert.ToDouble(N) / Convert.ToDouble(M));
                        DevSelectForm.memory.ReadRegisterFromMemory(0x3F, ref registerValue0);
                        fvco13ComboBox.SelectedIndex = ((int)registerValue0 & 0x3);

                    }
                }
                // Output frequencies are recomputed for each path that finishes without an
                // exception, including after a declined prompt has switched sets.
                RefreshOutputs();
            }
            catch { }
        }

        private void sSC3ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This handler writes no register itself. It only sets the index of sSC3DComboBox and
            // then refreshes the outputs.
            directRegisterForm.sSC3DComboBox.SelectedIndex = sSC3ComboBox.SelectedIndex;

            RefreshOutputs();
        }

        //PLL4 group
        public void output8Button_Click(object sender, EventArgs e)
        {
            // Outputs 8 and 9 act as a pair: the clicked button's status is copied onto the other
            // before anything else is decided.
            output9Button.ChangeStatus(output8Button.status);

            // Status 0 powers the pair down. flagValidationPLL5 is set to 1 before RefreshOutputs
            // so the refresh sees it, and then the PLL4 group box is disabled and retitled.
            if (output8Button.status == 0)
            {
                flagValidationPLL5 = 1;
                RefreshOutputs();
                
                pLL4GroupBox.Enabled = false;
                pLL4GroupBox.Text = "PLL 4 Power Down";

                //Power down group
                if (powerDownActive)
                {
                    // With powerDownActive set, both output buttons are locked as well. Otherwise
                    // they stay clickable while the PLL4 group itself is disabled.
                    output8Button.Enabled = false;
                    output9Button.Enabled = false;
                }
                else
                {
                    output8Button.Enabled = true;
                    output9Button.Enabled = true;
                }

                
            }
            else
            {
                // Any nonzero status clears flagValidationPLL5 and refreshes. This path does not
                // change the group box's enabled state or caption.
                flagValidationPLL5 = 0;
                RefreshOutputs();
            }

            // The status goes to one of two combos. The current control state's PLL4 output state
            // definition chooses y8Y9_ST0 when it is 0 and y8Y9_ST1 otherwise. For example, with
            // ControlComboBox at 2 and pLL4OutputStateDefinition010 at 1, the status goes to
            // y8Y9_ST1.
            switch(ControlComboBox.SelectedIndex)
            {
                case 0:
                    {
                        if (directRegisterForm.pLL4OutputStateDefinition000ComboBox.SelectedIndex == 0)
                        {
                            // The button status is used directly as the combo index, so it must be
                            // a valid item index of that combo.
                            directRegisterForm.y8Y9_ST0ComboBox.SelectedIndex = (int)output8Button.status;
                        }
                        else
                            directRegisterForm.y8Y9_ST1ComboBox.SelectedIndex = (int)output8Button.status;
                    }
                    break;
                case 1:
                    {
                        if (directRegisterForm.pLL4OutputStateDefinition001ComboBox.SelectedIndex == 0)
                        {
                            directRegisterForm.y8Y9_ST0ComboBox.SelectedIndex = (int)output8Button.status;
                        }
                        else
                            directRegisterForm.y8Y9_ST1ComboBox.SelectedIndex = (int)output8Button.status;
                    }
                    break;
                case 2:
                    {
                        if (directRegisterForm.pLL4OutputStateDefinition010ComboBox.SelectedIndex == 0)
                        {
                            directRegisterForm.y8Y9_ST0ComboBox.SelectedIndex = (int)output8Button.status;
                        }
                        else
                            directRegisterForm.y8Y9_ST1ComboBox.SelectedIndex = (int)output8Button.status;
                    }
                    break;
                case 3:
                    {
                        if (directRegisterForm.pLL4OutputStateDefinition011ComboBox.SelectedIndex == 0)
                        {
                            directRegisterForm.y8Y9_ST0ComboBox.SelectedIndex = (int)output8Button.status;
                        }
                        else
                            directRegisterForm.y8Y9_ST1ComboBox.SelectedIndex = (int)output8Button.status;
                    }
                    break;
                case 4:
                    {
                        if (directRegisterForm.pLL4OutputStateDefinition100ComboBox.SelectedIndex == 0)
                        {
                            directRegisterForm.y8Y9_ST0ComboBox.SelectedIndex = (int)output8Button.status;
                        }
                        else
                            directRegisterForm.y8Y9_ST1ComboBox.SelectedIndex = (int)output8Button.status;
                    }
                    break;
                case 5:
                    {
                        if (directRegisterForm.pLL4OutputStateDefinition101ComboBox.SelectedIndex == 0)
                        {
                            directRegisterForm.y8Y9_ST0ComboBox.SelectedIndex = (int)output8Button.status;
                        }
                        else
                            directRegisterForm.y8Y9_ST1ComboBox.SelectedIndex = (int)output8Button.status;
                    }
                    break;
                case 6:
                    {
                        if (directRegisterForm.pLL4OutputStateDefinition110ComboBox.SelectedIndex == 0)
                        {
                            directRegisterForm.y8Y9_ST0ComboBox.SelectedIndex = (int)output8Button.status;
                        }
                        else
                            directRegisterForm.y8Y9_ST1ComboBox.SelectedIndex = (int)output8Button.status;
                    }
                    break;
                case 7:
                    {
                        if (directRegisterForm.pLL4OutputStateDefinition111ComboBox.SelectedIndex == 0)
                        {
                            directRegisterForm.y8Y9_ST0ComboBox.SelectedIndex = (int)output8Button.status;
                        }
                        else
                            directRegisterForm.y8Y9_ST1ComboBox.SelectedIndex = (int)output8Button.status;
                    }
                    break;
            }
        }

        private void output9Button_Click(object sender, EventArgs e)
        {
            // This mirrors output8Button_Click but copies output 9's status onto output 8.
            output8Button.ChangeStatus(output9Button.status);

            // Power-down is decided from output 9's own status, which the line above has just
            // passed to output 8.
            if (output9Button.status == 0)
            {
                flagValidationPLL5 = 1;
                RefreshOutputs();


                pLL4GroupBox.Enabled = false;
                pLL4GroupBox.Text = "PLL 4 Power Down";

                //Power down group
                if (powerDownActive)
                {
                    output8Button.Enabled = false;
                    output9Button.Enabled = false;
                }
                else
                {
                    output8Button.Enabled = true;
                    output9Button.Enabled = true;
                }
                

            }
            else
            {
                flagValidationPLL5 = 0;
                RefreshOutputs();
            }

            // The y8Y9 combos are set from output8Button.status, read after ChangeStatus received
            // output 9's status, so either click stores the pair's status.
            switch (ControlComboBox.SelectedIndex)
            {
                case 0:
                    {
                        if (directRegisterForm.pLL4OutputStateDefinition000ComboBox.SelectedIndex == 0)
                        {
                            directRegisterForm.y8Y9_ST0ComboBox.SelectedIndex = (int)output8Button.status;
                        }
                        else
                            directRegisterForm.y8Y9_ST1ComboBox.SelectedIndex = (int)output8Button.status;
                    }
                    break;
                case 1:
                    {
                        if (directRegisterForm.pLL4OutputStateDefinition001ComboBox.SelectedIndex == 0)
                        {
                            directRegisterForm.y8Y9_ST0ComboBox.SelectedIndex = (int)output8Button.status;
                        }
                        else
                            directRegisterForm.y8Y9_ST1ComboBox.SelectedIndex = (int)output8Button.status;
                    }
                    break;
                case 2:
                    {
                        if (directRegisterForm.pLL4OutputStateDefinition010ComboBox.SelectedIndex == 0)
                        {
                            directRegisterForm.y8Y9_ST0ComboBox.SelectedIndex = (int)output8Button.status;
                        }
                        else
                            directRegisterForm.y8Y9_ST1ComboBox.SelectedIndex = (int)output8Button.status;
                    }
                    break;
                case 3:
                    {
                        if (directRegisterForm.pLL4OutputStateDefinition011ComboBox.SelectedIndex == 0)
                        {
                            directRegisterForm.y8Y9_ST0ComboBox.SelectedIndex = (int)output8Button.status;
                        }
                        else
                            directRegisterForm.y8Y9_ST1ComboBox.SelectedIndex = (int)output8Button.status;
                    }
                    break;
                case 4:
                    {
                        if (directRegisterForm.pLL4OutputStateDefinition100ComboBox.SelectedIndex == 0)
                        {
                            directRegisterForm.y8Y9_ST0ComboBox.SelectedIndex = (int)output8Button.status;
                        }
                        else
                            directRegisterForm.y8Y9_ST1ComboBox.SelectedIndex = (int)output8Button.status;
                    }
                    break;
                case 5:
                    {
                        if (directRegisterForm.pLL4OutputStateDefinition101ComboBox.SelectedIndex == 0)
                        {
                            directRegisterForm.y8Y9_ST0ComboBox.SelectedIndex = (int)output8Button.status;
                        }
                        else
                            directRegisterForm.y8Y9_ST1ComboBox.SelectedIndex = (int)output8Button.status;
                    }
                    break;
                case 6:
                    {
                        if (directRegisterForm.pLL4OutputStateDefinition110ComboBox.SelectedIndex == 0)
                        {
                            directRegisterForm.y8Y9_ST0ComboBox.SelectedIndex = (int)output8Button.status;
                        }
                        else
                            directRegisterForm.y8Y9_ST1ComboBox.SelectedIndex = (int)output8Button.status;
                    }
                    break;
                case 7:
                    {
                        if (directRegisterForm.pLL4OutputStateDefinition111ComboBox.SelectedIndex == 0)
                        {
                            directRegisterForm.y8Y9_ST0ComboBox.SelectedIndex = (int)output8Button.status;
                        }
                        else
                            directRegisterForm.y8Y9_ST1ComboBox.SelectedIndex = (int)output8Button.status;
                    }
                    break;
            }
        }

        public void divider8MuxButton_Click(object sender, EventArgs e)
        {
            // The mux button's status becomes the m8ComboBox index on directRegisterForm, and the
            // outputs are then recomputed for the new mux setting.
            directRegisterForm.m8ComboBox.SelectedIndex = (int)divider8MuxButton.status;
            RefreshOutputs();
        }

        public void divider9MuxButton_Click(object sender, EventArgs e)
        {
            // Same as for output 8: the status sets the m9ComboBox index, and the outputs are then
            // recomputed.
            directRegisterForm.m9ComboBox.SelectedIndex = (int)divider9MuxButton.status;
            RefreshOutputs();
        }
        private void sTx4ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mirrors the PLL4 state-definition choice into the combo for the current control
            // state (000-111 by ControlComboBox index). The output 8 and 9 handlers read those
            // combos to choose ST0 or ST1. This handler does not call RefreshOutputs.
            switch (ControlComboBox.SelectedIndex)
            {
                case 0:
                    {
                        directRegisterForm.pLL4OutputStateDefinition000ComboBox.SelectedIndex = sTx4ComboBox.SelectedIndex;
                    }
                    break;
                case 1:
                    {
                        directRegisterForm.pLL4OutputStateDefinition001ComboBox.SelectedIndex = sTx4ComboBox.SelectedIndex;
                    }
                    break;
                case 2:
                    {
                        directRegisterForm.pLL4OutputStateDefinition010ComboBox.SelectedIndex = sTx4ComboBox.SelectedIndex;
                    }
                    break;
                case 3:
                    {
                        directRegisterForm.pLL4OutputStateDefinition011ComboBox.SelectedIndex = sTx4ComboBox.SelectedIndex;
                    }
                    break;
                case 4:
                    {
                        directRegisterForm.pLL4OutputStateDefinition100ComboBox.SelectedIndex = sTx4ComboBox.SelectedIndex;
                    }
                    break;
                case 5:
                    {
                        directRegisterForm.pLL4OutputStateDefinition101ComboBox.SelectedIndex = sTx4ComboBox.SelectedIndex;
                    }
                    break;
                case 6:
                    {
                        directRegisterForm.pLL4OutputStateDefinition110ComboBox.SelectedIndex = sTx4ComboBox.SelectedIndex;
                    }
                    break;
                case 7:
                    {
                        directRegisterForm.pLL4OutputStateDefinition111ComboBox.SelectedIndex = sTx4ComboBox.SelectedIndex;
                    }
                    break;
            }
        }

        //Outputs group
        private void pDiv8TextBox_TextChanged(object sender, EventArgs e)
        {
            // Integer checking is delegated to wizardForm and skipped until that form exists.
            if (Program.wizardForm != null)
                Program.wizardForm.ValidateIntegerTextBox(pDiv8TextBox);
        }

        private void pDiv8TextBox_Leave(object sender, EventArgs e)
        {
            // An emptied box falls back to lastPdiv8 before parsing, so the range check never sees
            // an empty string.
            if (pDiv8TextBox.Text == "")
                pDiv8TextBox.Text = lastPdiv8;

            //Validating if Output 8 value is out of range (PDiv value)
            if (Convert.ToDouble(pDiv8TextBox.Text) < 0 || Convert.ToDouble(pDiv8TextBox.Text) > 127)
            {
                // Accepted values run from 0 to 127, which fit the seven bits stored below.
                // Anything else shows a message and restores lastPdiv8, and only an accepted value
                // replaces lastPdiv8.
                MessageBox.Show("Pdiv8 value out of range (1 - 127)");
                pDiv8TextBox.Text = lastPdiv8;
            }
            else
                lastPdiv8 = pDiv8TextBox.Text;

            // The direct-register box mirrors the final text, whether it was accepted or restored.
            directRegisterForm.pDiv8TextBox.Text = pDiv8TextBox.Text;
            
            DevSelectForm.memory.ReadRegisterFromMemory(0x46, ref registerValue0);
            // Register 0x46 keeps its bit 7 and takes the divider in bits 6:0. For example, 0x80
            // with Pdiv8 = 5 becomes 0x85.
            registerValue0 = ((registerValue0 & (0x80)) | (Convert.ToUInt32(pDiv8TextBox.Text)));
            DevSelectForm.memory.WriteRegisterToMemory(0x46, registerValue0);
            bitViewerForm.RefreshAllBits();
            if (lifeUpdateCheckBox.Checked)
            {
                DevSelectForm.memory.WriteRegisterToEVM(0x46, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            }
            // Outputs are refreshed after the write so the displayed frequencies use the new
            // divider.
            RefreshOutputs();
        }

        /// <summary>
        /// Enter (character code 13) applies the same steps as leaving the box; other keys do
        /// nothing here.
        /// </summary>
        private void pDiv8TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The empty catch discards any parse or write failure on Enter. The Leave handler has
            // no such block, so the same failure there propagates.
            try
            {
                if (e.KeyChar == 13)
                {
                    if (pDiv8TextBox.Text == "")
                        pDiv8TextBox.Text = lastPdiv8;

                    //Validating if Output 8 value is out of range (PDiv value)
                    if (Convert.ToDouble(pDiv8TextBox.Text) < 0 || Convert.ToDouble(pDiv8TextBox.Text) > 127)
                    {
                        MessageBox.Show("Pdiv8 value out of range (1 - 127)");
                        pDiv8TextBox.Text = lastPdiv8;
                    }
                    else
                        lastPdiv8 = pDiv8TextBox.Text;

                    directRegisterForm.pDiv8TextBox.Text = pDiv8TextBox.Text;

                    // Same 0x46 packing as on Leave: bit 7 is kept and the divider goes in bits
                    // 6:0.
                    DevSelectForm.memory.ReadRegisterFromMemory(0x46, ref registerValue0);
                    registerValue0 = ((registerValue0 & (0x80)) | (Convert.ToUInt32(pDiv8TextBox.Text)));
                    DevSelectForm.memory.WriteRegisterToMemory(0x46, registerValue0);
                    bitViewerForm.RefreshAllBits();
                    if (lifeUpdateCheckBox.Checked)
                    {
                        DevSelectForm.memory.WriteRegisterToEVM(0x46, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    }
                    RefreshOutputs();
                }
            }
            catch {}

        }

        private void pDiv9TextBox_TextChanged(object sender, EventArgs e)
        {
            // Integer checking for the output 9 divider runs only when wizardForm exists.
            if (Program.wizardForm != null)
                Program.wizardForm.ValidateIntegerTextBox(pDiv9TextBox);
        }

        /// <summary>
        /// Output 9 counterpart of pDiv8TextBox_Leave, using lastPdiv9 and register 0x47 with the
        /// same rules.
        /// </summary>
        private void pDiv9TextBox_Leave(object sender, EventArgs e)
        {
            // Empty text falls back to lastPdiv9 before any parsing.
            if (pDiv9TextBox.Text == "")
                pDiv9TextBox.Text = lastPdiv9;

            //Validating if Output 9 value is out of range (PDiv value)
            if (Convert.ToDouble(pDiv9TextBox.Text) < 0 || Convert.ToDouble(pDiv9TextBox.Text) > 127)
            {
                // Values outside 0-127 restore lastPdiv9 after the message; values in range
                // replace it.
                MessageBox.Show("Pdiv9 value out of range (1 - 127)");
                pDiv9TextBox.Text = lastPdiv9;
            }
            else
                lastPdiv9 = pDiv9TextBox.Text;

            // The direct-register box receives the final text, whether it was accepted or
            // restored.
            directRegisterForm.pDiv9TextBox.Text = pDiv9TextBox.Text;

            DevSelectForm.memory.ReadRegisterFromMemory(0x47, ref registerValue0);
            // Bit 7 of 0x47 is kept and bits 6:0 take the divider. For example, 0x00 with Pdiv9 =
            // 127 becomes 0x7F.
            registerValue0 = ((registerValue0 & (0x80)) | (Convert.ToUInt32(pDiv9TextBox.Text)));
            DevSelectForm.memory.WriteRegisterToMemory(0x47, registerValue0);
            bitViewerForm.RefreshAllBits();
            if (lifeUpdateCheckBox.Checked)
            {
                DevSelectForm.memory.WriteRegisterToEVM(0x47, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            }
            // The refresh makes output 9's frequency reflect the stored divider.
            RefreshOutputs();
        }
    }
}
