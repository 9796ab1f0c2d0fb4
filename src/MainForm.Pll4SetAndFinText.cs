/*
 * Handles the PLL4 controls of the main form. It decodes the N, R, Q and P-field bitfields of the
 * selected divider set from four register bytes (0x48–0x4B for set 0, 0x4C–0x4F for set 1),
 * derives the divider held in p, and shows Fvco = Fin·n/p. When Fvco falls outside 80–230 and
 * validation is active, the user is asked whether to move to the nearest bound; on yes,
 * CalculatorForm recomputes the dividers, which are packed back into register memory, the bit
 * viewer and optionally the EVM. On no, SelectSetWithoutPrompt switches sets, and the shared flag
 * stops the re-raised handler from prompting again.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Management;

namespace CDCE949Project
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Read only by pLL4ComboBox_SelectedIndexChanged as the last term of its prompt condition;
        /// it is true only while SelectSetWithoutPrompt is assigning SelectedIndex, so every other
        /// selection change can still prompt.
        /// </summary>
        private bool pLLSelectionSwitchFlag = false;

        /// <summary>
        /// Selects the other N/P/Q/R set of a PLL after its correction was declined. The set's
        /// handler then shows it without asking again.
        /// </summary>
        private void SelectSetWithoutPrompt(ComboBox setComboBox, int set)
        {
            // The flag must be raised before the assignment, because setting SelectedIndex to a
            // different value raises SelectedIndexChanged synchronously inside the setter, and the
            // handler checks the flag during that call.
            pLLSelectionSwitchFlag = true;
            // If the combo box already shows this index, no event is raised and nothing is
            // redisplayed.
            setComboBox.SelectedIndex = set;
            // Lowered after the handler returns so later user selections are validated again; the
            // handler catches all exceptions, so control always gets back here.
            pLLSelectionSwitchFlag = false;
        }
        /// <summary>
        /// Atualiza os campos que mostram as frequencias de saida
        /// </summary>
        private void pLL4ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The empty catch at the end ends the handler silently on any exception, for example
            // when FinTextBox does not hold a number, and RefreshOutputs is then skipped.
            try
            {
                // Utilizadas nas chamadas calculateP_Q_RAndFvco e calculateNAndM
                uint n;
                uint m;
                uint p;
                uint q;
                uint r;

                // Mirrors the chosen set into the direct-register form's combo box for the control
                // state picked in ControlComboBox; indexes 0–7 map to the boxes suffixed 000 to
                // 111, and any other index mirrors nothing.
                switch (ControlComboBox.SelectedIndex)
                {
                    case 0: directRegisterForm.pLL4FrequencySelection000ComboBox.SelectedIndex = pLL4ComboBox.SelectedIndex; break;
                    case 1: directRegisterForm.pLL4FrequencySelection001ComboBox.SelectedIndex = pLL4ComboBox.SelectedIndex; break;
                    case 2: directRegisterForm.pLL4FrequencySelection010ComboBox.SelectedIndex = pLL4ComboBox.SelectedIndex; break;
                    case 3: directRegisterForm.pLL4FrequencySelection011ComboBox.SelectedIndex = pLL4ComboBox.SelectedIndex; break;
                    case 4: directRegisterForm.pLL4FrequencySelection100ComboBox.SelectedIndex = pLL4ComboBox.SelectedIndex; break;
                    case 5: directRegisterForm.pLL4FrequencySelection101ComboBox.SelectedIndex = pLL4ComboBox.SelectedIndex; break;
                    case 6: directRegisterForm.pLL4FrequencySelection110ComboBox.SelectedIndex = pLL4ComboBox.SelectedIndex; break;
                    case 7: directRegisterForm.pLL4FrequencySelection111ComboBox.SelectedIndex = pLL4ComboBox.SelectedIndex; break;
                }
                
                // Set 0 uses registers 0x48–0x4B. Set 1 below uses 0x4C–0x4F with the same bit
                // layout. Any other index, such as -1, only mirrors and refreshes outputs.
                if (pLL4ComboBox.SelectedIndex == 0)
                {                    
                    // COPIA OS VALORES N E M DOS REGS PARA AS VARIAVEIS
                    DevSelectForm.memory.ReadRegisterFromMemory(0x48, ref registerValue0);
                    DevSelectForm.memory.ReadRegisterFromMemory(0x49, ref registerValue1);

                    // n is 12 bits: all 8 bits of 0x48 followed by the upper nibble of 0x49.
                    // Example: 0x48 = 0x0C and 0x49 = 0x80 give 0xC0 + 8 = 200.
                    n = (registerValue0 << 4) + ((registerValue1 & 0xF0) >> 4);

                    DevSelectForm.memory.ReadRegisterFromMemory(0x4A, ref registerValue0);

                    // r is 9 bits: the low nibble of 0x49 as bits 8–5 and the top five bits of
                    // 0x4A as bits 4–0. registerValue0 now holds 0x4A, and its low three bits are
                    // still needed for q.
                    r = ((registerValue1 & 0xF) << 5) + ((registerValue0 & 0xF8) >> 3);

                    DevSelectForm.memory.ReadRegisterFromMemory(0x4B, ref registerValue1);

                    // q is 6 bits: the low three bits of 0x4A on top of the top three bits of
                    // 0x4B.
                    q = ((registerValue0 & 0x7) << 3) + ((registerValue1 & 0xE0) >> 5);

                    // m is the 3-bit field in bits 4–2 of 0x4B, so it ranges 0–7; bits 1–0 of the
                    // same byte hold the value mirrored by fvco14ComboBox.
                    m = (registerValue1 & 0x1C) >> 2;

                    // p = trunc((n·2^m − r)/q). Example: n = 200, m = 1, r = 0, q = 4 gives 400/4
                    // = 100. With Fin = 50, Fvco = 50·200/100 = 100, which is in range. With m = 0
                    // instead, p = 50 and Fvco = 200. A fraction such as 50.25 truncates to 50.
                    p = (uint)Math.Truncate((n * Math.Pow(2.0, (double)m) - r) / q);

                    // Se estiver fora dos limites e o flag estiver aberto
                    if ((Convert.ToDouble(this.FinTextBox.Text) * n / p < 80 || Convert.ToDouble(this.FinTextBox.Text) * n / p > 230)
                        && (Program.wizardForm != null) && !Program.wizardForm.generateButtonFlag
                        && (Program.mainForm.validationCheckBox.Checked && !fileOpenFlag) && !pLLSelectionSwitchFlag)
                    {
                        // Lanca mensagem
                        if (MessageBox.Show("The following values generates an Fvco out of range (80MHz - 230MHz). \n \n" +
                                               "N = " + n + ". \n" +
                                               "R = " + r + ". \n" +
                                               "P = " + m + ". \n" +
                                               "Q = " + q + ". \n" +
                                               "Fvco = " + Convert.ToDouble(this.FinTextBox.Text) * n / p + ". \n" +
                                               " \n" +
                                               "Would you like to modify N, M, P, and Q to generate the nearest valid Fvco?",
                                               "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // Nova frequencia
                            double value = 0;

                            // Verifica se a frequencia solicitada esta abaixo de 80 ou acima de 230 para escolher a menor ou a maior
                            if (Convert.ToDouble(this.FinTextBox.Text) * n / p < 80)
                                value = 80;
                            else
                                value = 230;

                            // Calcula a nova frequencia
                            CalculatorForm.calculateNAndM(Convert.ToDouble(this.FinTextBox.Text), value, ref n, ref p);

                            // The displayed Fvco is the target bound itself (80 or 230), not
                            // recomputed from the new n and p.
                            this.fVCO4TextBox.Text = Convert.ToString(value);
                            this.n4TextBox.Text = Convert.ToString(n);
                            this.m4TextBox.Text = Convert.ToString(p);

                            // Only the N box of set 0 on the direct-register form is updated here;
                            // R, P and Q follow once calculateP_Q_RAndFvco has produced them.
                            this.directRegisterForm.pLL4N0TextBox.Text = this.n4TextBox.Text;

                            DevSelectForm.memory.ReadRegisterFromMemory(0x48, ref registerValue0);

                            // Bits 11–4 of the new n go into 0x48. The read just before is
                            // overwritten, since the whole byte belongs to n.
                            registerValue0 = Convert.ToUInt32(this.n4TextBox.Text) >> 4 & 0xFF;

                            DevSelectForm.memory.WriteRegisterToMemory(0x48, registerValue0);

                            // Every register write below is followed by a bit-viewer refresh, so
                            // the viewer always reflects register memory after each step.
                            bitViewerForm.RefreshAllBits();

                            if (lifeUpdateCheckBox.Checked == true)
                            {
                                // Sent to the hardware only when live update is checked; the
                                // handle comes from the device selected by deviceIndex. Otherwise
                                // only the in-memory copy changes.
                                DevSelectForm.memory.WriteRegisterToEVM(0x48, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }

                            DevSelectForm.memory.ReadRegisterFromMemory(0x49, ref registerValue0);

                            // Keeps the low nibble of 0x49, which holds r bits 8–5, and puts n
                            // bits 3–0 in the upper nibble. Example: n = 200 (0xC8) with 0x49 =
                            // 0x35 gives 0x05 + 0x80 = 0x85.
                            registerValue0 = (registerValue0 & 0xF) + ((Convert.ToUInt32(this.n4TextBox.Text) & 0xF) << 4);

                            DevSelectForm.memory.WriteRegisterToMemory(0x49, registerValue0);

                            Program.mainForm.bitViewerForm.RefreshAllBits();

                            if (lifeUpdateCheckBox.Checked == true)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(0x49, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }

                            // Fills m, q and r through ref parameters from the new n and p. These
                            // values overwrite the ones decoded from the registers and are packed
                            // into 0x48–0x4B below.
                            CalculatorForm.calculateP_Q_RAndFvco(n, p, ref m, ref q, ref r);

                            this.directRegisterForm.pLL4R0TextBox.Text = Convert.ToString(r);
                            this.directRegisterForm.pLL4P0TextBox.Text = Convert.ToString(m);
                            this.directRegisterForm.pLL4Q0TextBox.Text = Convert.ToString(q);

                            DevSelectForm.memory.ReadRegisterFromMemory(0x48, ref registerValue0);

                            // Same bits 11–4 of n as written earlier. They are written again so
                            // the byte is taken from the variable n after the divider recompute.
                            registerValue0 = (n & 0xFF0) >> 4;

                            DevSelectForm.memory.WriteRegisterToMemory(0x48, registerValue0);

                            bitViewerForm.RefreshAllBits();

                            if (lifeUpdateCheckBox.Checked == true)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(0x48, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }

                            DevSelectForm.memory.ReadRegisterFromMemory(0x49, ref registerValue0);

                            // The first step keeps the low nibble and sets n bits 3–0 on top. The
                            // next line then keeps that upper nibble and replaces the low nibble
                            // with r bits 8–5.
                            registerValue0 = ((registerValue0 & 0xF) + ((n & 0xF) << 4));

                            // Example: r = 0x1A3 gives (0x1A0 >> 5) = 0xD for the low nibble of
                            // 0x49.
                            registerValue0 = ((registerValue0 & 0xF0) + ((r & 0x1E0) >> 5));

                            DevSelectForm.memory.WriteRegisterToMemory(0x49, registerValue0);

                            bitViewerForm.RefreshAllBits();

                            if (lifeUpdateCheckBox.Checked == true)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(0x49, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }


                            DevSelectForm.memory.ReadRegisterFromMemory(0x4A, ref registerValue0);

                            // The top five bits of 0x4A take r bits 4–0, and its low three bits
                            // are kept. Example: r = 0x1A3 puts 3 << 3 = 0x18 in bits 7–3.
                            registerValue0 = (registerValue0 & 0x7) + ((r & 0x1f) << 3);

                            // The low three bits of 0x4A are replaced by q bits 5–3, matching the
                            // decode at the q step, so decoding these bytes returns the same q.
                            registerValue0 = (registerValue0 & 0xF8) + ((q & 0x38) >> 3);

                            DevSelectForm.memory.WriteRegisterToMemory(0x4A, registerValue0);

                            bitViewerForm.RefreshAllBits();

                            if (lifeUpdateCheckBox.Checked == true)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(0x4A, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }

                            DevSelectForm.memory.ReadRegisterFromMemory(0x4B, ref registerValue0);

                            // The top three bits of 0x4B take q bits 2–0, and the remaining five
                            // bits are kept.
                            registerValue0 = (registerValue0 & 0x1F) + ((q & 0x7) << 5);

                            // Mask 0xE3 clears bits 4–2 before m is placed there, the same field
                            // that the m decode reads.
                            registerValue0 = (registerValue0 & 0xE3) + (m << 2);

                            // Bits 1–0 come from fvco14ComboBox's selected index. The display-only
                            // path reads these same bits back into that combo box.
                            registerValue0 = (registerValue0 & 0xFC) + (uint)this.fvco14ComboBox.SelectedIndex;

                            DevSelectForm.memory.WriteRegisterToMemory(0x4B, registerValue0);

                            bitViewerForm.RefreshAllBits();

                            if (lifeUpdateCheckBox.Checked == true)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(0x4B, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }

                            // Records the accepted values as the last known good Fvco, M and N of
                            // PLL4 for use elsewhere in the form.
                            this.lastFVCO4 = this.fVCO4TextBox.Text;
                            this.lastM4 = this.m4TextBox.Text;
                            this.lastN4 = this.n4TextBox.Text;

                            // Tests the combo box on Program.mainForm, not this form. The chosen
                            // branch decides whether the set-0 or set-1 text boxes of the
                            // direct-register form are saved as last values.
                            if (Program.mainForm.pLL4ComboBox.SelectedIndex == 0)
                            {
                                this.directRegisterForm.lastN4_0 = this.directRegisterForm.pLL4N0TextBox.Text;
                                this.directRegisterForm.lastP4_0 = this.directRegisterForm.pLL4P0TextBox.Text;
                                this.directRegisterForm.lastQ4_0 = this.directRegisterForm.pLL4Q0TextBox.Text;
                                this.directRegisterForm.lastR4_0 = this.directRegisterForm.pLL4R0TextBox.Text;
                            }
                            else
                            {
                                this.directRegisterForm.lastN4_1 = this.directRegisterForm.pLL4N1TextBox.Text;
                                this.directRegisterForm.lastP4_1 = this.directRegisterForm.pLL4P1TextBox.Text;
                                this.directRegisterForm.lastQ4_1 = this.directRegisterForm.pLL4Q1TextBox.Text;
                                this.directRegisterForm.lastR4_1 = this.directRegisterForm.pLL4R1TextBox.Text;
                            }
                        }
                        else
                        {
                            // When the user declines the correction, the selection switches to the
                            // other divider set. Changing SelectedIndex raises this handler again,
                            // so that set is decoded and shown without a further prompt.
                            SelectSetWithoutPrompt(this.pLL4ComboBox, 1);
                        }
                    }
                    else
                    {
                        // When the dividers are in range, or validation is off, or the wizard is
                        // absent or generating, or a file is being opened, or the selection is
                        // being switched after a decline, the values are only
                        // displayed and nothing is written.
                        this.m4TextBox.Text = Convert.ToString((int)p);
                        // In this path n and p come straight from the registers, so the display
                        // matches the device memory exactly.
                        this.n4TextBox.Text = Convert.ToString(n);
                        
                        // Fvco is recomputed from Fin and the decoded dividers. Example: Fin = 50,
                        // n = 200, p = 100 shows 100.
                        this.fVCO4TextBox.Text = Convert.ToString(Convert.ToDouble(this.FinTextBox.Text) * n / p);

                        DevSelectForm.memory.ReadRegisterFromMemory(0x4B, ref registerValue0);

                        // Restores fvco14ComboBox from bits 1–0 of 0x4B. This is the reverse of
                        // the packing done when correcting.
                        this.fvco14ComboBox.SelectedIndex = (int)registerValue0 & 0x3;
                    }
                }
                else if (pLL4ComboBox.SelectedIndex == 1)
                {                    
                    // COPIA OS VALORES N E M DOS REGS PARA AS VARIAVEIS
                    DevSelectForm.memory.ReadRegisterFromMemory(0x4C, ref registerValue0);
                    DevSelectForm.memory.ReadRegisterFromMemory(0x4D, ref registerValue1);

                    // Same layout as set 0: 0x4C supplies n bits 11–4 and the upper nibble of 0x4D
                    // supplies bits 3–0. The r, q and m decodes below mirror those of set 0.
                    n = (registerValue0 << 4) + ((registerValue1 & 0xF0) >> 4);

                    DevSelectForm.memory.ReadRegisterFromMemory(0x4E, ref registerValue0);

                    r = ((registerValue1 & 0xF) << 5) + ((registerValue0 & 0xF8) >> 3);

                    DevSelectForm.memory.ReadRegisterFromMemory(0x4F, ref registerValue1);

                    q = ((registerValue0 & 0x7) << 3) + ((registerValue1 & 0xE0) >> 5);

                    m = (registerValue1 & 0x1C) >> 2;

                    // Same formula as set 0. The prompt condition below is the same, including the
                    // switch flag that suppresses re-prompting after a decline on set 0.
                    p = (uint)Math.Truncate((n * Math.Pow(2.0, (double)m) - r) / q);

                    // Se estiver fora dos limites e o flag estiver aberto
                    if ((Convert.ToDouble(this.FinTextBox.Text) * n / p < 80 || Convert.ToDouble(this.FinTextBox.Text) * n / p > 230)
                        && (Program.wizardForm != null) && !Program.wizardForm.generateButtonFlag
                        && (Program.mainForm.validationCheckBox.Checked && !fileOpenFlag) && !pLLSelectionSwitchFlag)
                    {
                        // Lanca mensagem
                        if (MessageBox.Show("The following values generates an Fvco out of range (80MHz - 230MHz). \n \n" +
                                               "N = " + n + ". \n" +
                                               "R = " + r + ". \n" +
                                               "P = " + m + ". \n" +
                                               "Q = " + q + ". \n" +
                                               "Fvco = " + Convert.ToDouble(this.FinTextBox.Text) * n / p + ". \n" +
                                               " \n" +
                                               "Would you like to modify N, M, P, and Q to generate the nearest valid Fvco?",
                                               "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // Nova frequencia
                            double value = 0;

                            // Verifica se a frequencia solicitada esta abaixo de 80 ou acima de 230 para escolher a menor ou a maior
                            if (Convert.ToDouble(this.FinTextBox.Text) * n / p < 80)
                                value = 80;
                            else
                                value = 230;

                            // Calcula a nova frequencia
                            CalculatorForm.calculateNAndM(Convert.ToDouble(this.FinTextBox.Text), value, ref n, ref p);

                            // As for set 0, the bound chosen is shown as Fvco. The new n and p
                            // fill the N and M boxes, and N is copied to the set-1 box of the
                            // direct-register form.
                            this.fVCO4TextBox.Text = Convert.ToString(value);
                            this.n4TextBox.Text = Convert.ToString(n);
                            this.m4TextBox.Text = Convert.ToString(p);

                            // Set 1 writes to the N1 box; set 0 wrote to N0.
                            this.directRegisterForm.pLL4N1TextBox.Text = this.n4TextBox.Text;

                            DevSelectForm.memory.ReadRegisterFromMemory(0x4C, ref registerValue0);

                            registerValue0 = Convert.ToUInt32(this.n4TextBox.Text) >> 4 & 0xFF;

                            DevSelectForm.memory.WriteRegisterToMemory(0x4C, registerValue0);

                            bitViewerForm.RefreshAllBits();

                            if (lifeUpdateCheckBox.Checked == true)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(0x4C, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }

                            DevSelectForm.memory.ReadRegisterFromMemory(0x4D, ref registerValue0);

                            registerValue0 = (registerValue0 & 0xF) + ((Convert.ToUInt32(this.n4TextBox.Text) & 0xF) << 4);

                            DevSelectForm.memory.WriteRegisterToMemory(0x4D, registerValue0);

                            Program.mainForm.bitViewerForm.RefreshAllBits();

                            if (lifeUpdateCheckBox.Checked == true)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(0x4D, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }

                            // From here on, the packing into 0x4C–0x4F repeats the set-0 bitfield
                            // layout exactly, with registers offset by four.
                            CalculatorForm.calculateP_Q_RAndFvco(n, p, ref m, ref q, ref r);

                            this.directRegisterForm.pLL4R1TextBox.Text = Convert.ToString(r);
                            this.directRegisterForm.pLL4P1TextBox.Text = Convert.ToString(m);
                            this.directRegisterForm.pLL4Q1TextBox.Text = Convert.ToString(q);

                            DevSelectForm.memory.ReadRegisterFromMemory(0x4C, ref registerValue0);

                            registerValue0 = (n & 0xFF0) >> 4;

                            DevSelectForm.memory.WriteRegisterToMemory(0x4C, registerValue0);

                            bitViewerForm.RefreshAllBits();

                            if (lifeUpdateCheckBox.Checked == true)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(0x4C, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }

                            DevSelectForm.memory.ReadRegisterFromMemory(0x4D, ref registerValue0);

                            registerValue0 = ((registerValue0 & 0xF) + ((n & 0xF) << 4));

                            // Upper nibble of 0x4D: n bits 3–0. Lower nibble: r bits 8–5.
                            registerValue0 = ((registerValue0 & 0xF0) + ((r & 0x1E0) >> 5));

                            DevSelectForm.memory.WriteRegisterToMemory(0x4D, registerValue0);

                            bitViewerForm.RefreshAllBits();

                            if (lifeUpdateCheckBox.Checked == true)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(0x4D, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }


                            DevSelectForm.memory.ReadRegisterFromMemory(0x4E, ref registerValue0);

                            // 0x4E: r bits 4–0 in bits 7–3, then q bits 5–3 in bits 2–0.
                            registerValue0 = (registerValue0 & 0x7) + ((r & 0x1f) << 3);

                            registerValue0 = (registerValue0 & 0xF8) + ((q & 0x38) >> 3);

                            DevSelectForm.memory.WriteRegisterToMemory(0x4E, registerValue0);

                            bitViewerForm.RefreshAllBits();

                            if (lifeUpdateCheckBox.Checked == true)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(0x4E, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }

                            DevSelectForm.memory.ReadRegisterFromMemory(0x4F, ref registerValue0);

                            registerValue0 = (registerValue0 & 0x1F) + ((q & 0x7) << 5);

                            registerValue0 = (registerValue0 & 0xE3) + (m << 2);

                            // 0x4F: q bits 2–0 in bits 7–5, m in bits 4–2, and the fvco14ComboBox
                            // index in bits 1–0.
                            registerValue0 = (registerValue0 & 0xFC) + (uint)this.fvco14ComboBox.SelectedIndex;

                            DevSelectForm.memory.WriteRegisterToMemory(0x4F, registerValue0);

                            bitViewerForm.RefreshAllBits();

                            if (lifeUpdateCheckBox.Checked == true)
                            {
                                DevSelectForm.memory.WriteRegisterToEVM(0x4F, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }
                            
                            // Saves the last accepted values. The check below picks the set-0 or
                            // set-1 boxes of the direct-register form from the main form's current
                            // selection.
                            this.lastFVCO4 = this.fVCO4TextBox.Text;
                            this.lastM4 = this.m4TextBox.Text;
                            this.lastN4 = this.n4TextBox.Text;

                            // Uses the main form's current selection to choose the set-0 or set-1
                            // direct-register boxes whose N, P, Q and R text is saved.
                            if (Program.mainForm.pLL4ComboBox.SelectedIndex == 0)
                            {
                                this.directRegisterForm.lastN4_0 = this.directRegisterForm.pLL4N0TextBox.Text;
                                this.directRegisterForm.lastP4_0 = this.directRegisterForm.pLL4P0TextBox.Text;
                                this.directRegisterForm.lastQ4_0 = this.directRegisterForm.pLL4Q0TextBox.Text;
                                this.directRegisterForm.lastR4_0 = this.directRegisterForm.pLL4R0TextBox.Text;
                            }
                            else
                            {
                                this.directRegisterForm.lastN4_1 = this.directRegisterForm.pLL4N1TextBox.Text;
                                this.directRegisterForm.lastP4_1 = this.directRegisterForm.pLL4P1TextBox.Text;
                                this.directRegisterForm.lastQ4_1 = this.directRegisterForm.pLL4Q1TextBox.Text;
                                this.directRegisterForm.lastR4_1 = this.directRegisterForm.pLL4R1TextBox.Text;
                            }
                        }
                        else
                        {
                            // When the user declines, the selection switches back to set 0, which
                            // raises the handler again and shows that set without a further prompt.
                            SelectSetWithoutPrompt(this.pLL4ComboBox, 0);
                        }
                    }
                    else
                    {
                        // Display-only path for set 1. The Fvco shown is Fin·n/p from registers
                        // 0x4C–0x4F, and bits 1–0 of 0x4F are mirrored into fvco14ComboBox.
                        this.m4TextBox.Text = Convert.ToString((int)p);
                        this.n4TextBox.Text = Convert.ToString(n);

                        this.fVCO4TextBox.Text = Convert.ToString(Convert.ToDouble(this.FinTextBox.Text) * n / p);

                        // Reads 0x4F so its bits 1–0 can be shown in fvco14ComboBox, as the set-0
                        // path does with 0x4B.
                        DevSelectForm.memory.ReadRegisterFromMemory(0x4F, ref registerValue0);

                        this.fvco14ComboBox.SelectedIndex = (int)registerValue0 & 0x3;
                    }
                }

                // Runs after either set is handled, including after a decline. A re-raised handler
                // from SelectSetWithoutPrompt also runs its own refresh first.
                this.RefreshOutputs();
            }
            catch
            {
            }
        }

        ///<summary>
        /// MAINFORM, Acao na selecao da taxa (SSC) do PLL4
        /// EXECUTA: MainForm
        /// Retorno: void
        ///</summary>
        private void sSC4ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Mirrors the SSC selection into the direct-register form's combo box for PLL4, then
            // recomputes the displayed outputs.
            this.directRegisterForm.sSC4DComboBox.SelectedIndex = sSC4ComboBox.SelectedIndex;
            this.RefreshOutputs();
        }

        ///<summary>
        /// MAINFORM, Validacao do textbox de Fin
        /// EXECUTA: MainForm
        /// Retorno: void
        ///</summary>
        public void FinTextBox_TextChanged(object sender, System.EventArgs e)
        {
            // Validation happens only once the wizard form exists. Before that, any text is
            // accepted here, and a non-numeric Fin later makes the PLL4 handler end in its empty
            // catch.
            if (Program.wizardForm != null) Program.wizardForm.ValidateNumericTextBox(this.FinTextBox);
        }
    }
}
