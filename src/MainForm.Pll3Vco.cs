/*
 * Handles the user's PLL3 edits on the main form. When a VCO frequency is committed, by leaving
 * the box or pressing Enter, the two fVCO3 handlers run the same body. It checks the value, has
 * CalculatorForm pick N and M and then P, Q and R, and mirrors them into the direct-register form.
 * It then packs them into registers 56-59 or 60-63 of DevSelectForm.memory, redraws the bit viewer
 * and, with live update on, writes each register to the EVM as well. The lastFVCO3/lastN3/lastM3
 * fields and the direct-register form's last* fields hold the last accepted values, which every
 * rejection or exception rolls the VCO box back to. The SSC handler copies the chosen
 * spread-spectrum entry into one of eight direct-register combos.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;
using System.Management;

namespace CDCE949Project
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Runs when focus leaves the PLL3 VCO box, but only while the PLL3 group is enabled and
        /// its panel is visible. It turns the typed MHz value into N/M/P/Q/R, writes them into the
        /// register map and saves the result as the new rollback point.
        /// </summary>
        private void fVCO3TextBox_Leave(object sender, EventArgs e)
        {
            // Filled by calculateNAndM through ref; they stay 0 when the value already matches
            // Fin·N/M and no recalculation happens.
            uint N = 0;
            uint M = 0;

            // Filled by calculateP_Q_RAndFvco from N and M; note that the call passes them in the
            // order P, R, Q.
            uint P_0 = 0, Q_0 = 0, R_0 = 0;

            // Set here and tested straight away, so the inner humanFvcoClick check always passes
            // in this handler's own flow.
            humanFvcoClick = true;

            try
            {
                // Any parse failure further down (non-numeric text, an empty Fin, N or M box) ends
                // in the catch, which puts the last accepted VCO back; the other fields keep
                // whatever partial edits were already made.
                if (pLL3GroupBox.Enabled && Program.mainForm.pLL3Panel.Visible)
                {
                    // Cleared before any assignment to the box text below, and on every exit path,
                    // including the catch.
                    if (humanFvcoClick)
                    {
                        humanFvcoClick = false;

                        // An empty box or the text "NaN" is not parsed at all; it is simply
                        // replaced by the last accepted VCO.
                        if (fVCO3TextBox.Text == "" || fVCO3TextBox.Text == "NaN")
                            fVCO3TextBox.Text = lastFVCO3;

                        else
                        {
                            // With validation on, only 80-230 MHz passes, e.g. 160 goes on and 250
                            // goes to the out-of-range message below. With validationCheckBox
                            // cleared, any parseable number goes on.
                            if ((Convert.ToDouble(fVCO3TextBox.Text) >= 80 && Convert.ToDouble(fVCO3TextBox.Text) <= 230) || Program.mainForm.validationCheckBox.Checked == false)
                            {
                                // When flagNandM is non-zero, nothing is recalculated or written
                                // to registers, but the value is still saved as the last accepted
                                // one and the outputs are refreshed.
                                if (flagNandM == 0)
                                {
                                    // Raised for the duration of the recalculation and lowered
                                    // again after it, or in the catch if a parse fails.
                                    flagfVco = 1;
                                    // A plain string comparison against the VCO implied by the
                                    // current boxes. With Fin 25, N 24 and M 5, Fin·(N/M) is 120,
                                    // so typing "120" skips the recalculation. Typing "120.0"
                                    // differs as text and recalculates.
                                    if (fVCO3TextBox.Text != Convert.ToString(Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n3TextBox.Text) / Convert.ToDouble(m3TextBox.Text))))
                                    {
                                        // 4095 is the largest number the 12-bit N field packed
                                        // below can hold, so Fin·4095 is used as the ceiling. With
                                        // the 80-230 gate active, this only triggers for a very
                                        // small Fin, e.g. 0.05 MHz gives 204.75.
                                        if (Convert.ToDouble(fVCO3TextBox.Text) > (Convert.ToDouble(FinTextBox.Text) * 4095))
                                        {
                                            // The error shown is (requested − ceiling)/requested ×
                                            // 10^6, i.e. parts per million. For 220 against 204.75
                                            // it is 1e6·15.25/220 ≈ 69318.181818. Yes takes the
                                            // ceiling; No puts lastFVCO3 back, and the calculation
                                            // below then runs on that value.
                                            if (MessageBox.Show("FVCO = " + fVCO3TextBox.Text + "MHz, value can't be generated. \nThe highest value generable is " + Convert.ToDouble(FinTextBox.Text) * 4095 + "MHz \nwith an error of " + Math.Round(Math.Pow(10, 6) * (Convert.ToDouble(fVCO3TextBox.Text) - Convert.ToDouble(FinTextBox.Text) * 4095) / (Convert.ToDouble(fVCO3TextBox.Text)), 6) + ". \nWould you like to use this Value?.", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                fVCO3TextBox.Text = Convert.ToString(Convert.ToDouble(FinTextBox.Text) * 4095);
                                            else
                                                fVCO3TextBox.Text = lastFVCO3;
                                        }

                                        // N and M come back by ref for the text currently in the
                                        // box, which is the typed, capped or restored value.
                                        CalculatorForm.calculateNAndM(Convert.ToDouble(FinTextBox.Text), Convert.ToDouble(fVCO3TextBox.Text), ref N, ref M);

                                        // The achieved Fin·N/M is checked again whatever
                                        // validationCheckBox says. Below 80 the target becomes 81,
                                        // above 230 it becomes 229, and N and M are recalculated
                                        // once for that target, with no further check of the
                                        // result.
                                        if (Convert.ToDouble(FinTextBox.Text) * N / M < 80)
                                        {
                                            fVCO3TextBox.Text = "81";
                                            CalculatorForm.calculateNAndM(Convert.ToDouble(FinTextBox.Text), Convert.ToDouble(fVCO3TextBox.Text), ref N, ref M);
                                        }
                                        else if (Convert.ToDouble(FinTextBox.Text) * N / M > 230)
                                        {
                                            fVCO3TextBox.Text = "229";
                                            CalculatorForm.calculateNAndM(Convert.ToDouble(FinTextBox.Text), Convert.ToDouble(fVCO3TextBox.Text), ref N, ref M);
                                        }
                                        // The main-form N/M boxes now show the chosen pair;
                                        // lastN3/lastM3 are only updated further down.
                                        n3TextBox.Text = N.ToString();
                                        m3TextBox.Text = M.ToString();

                                        // The PLL3 register set to edit is picked by which
                                        // direct-register group box is drawn in RoyalBlue: set 0
                                        // uses registers 56-59, set 1 uses 60-63. If neither is,
                                        // no register or direct-register box is touched.
                                        if (directRegisterForm.pLL3_0GroupBox.ForeColor == Color.RoyalBlue)
                                        {
                                            directRegisterForm.pLL3N0TextBox.Text = n3TextBox.Text;
                                            // Register 56 holds only N bits 11-4, so the whole
                                            // byte read here is replaced.
                                            DevSelectForm.memory.ReadRegisterFromMemory(56, ref registerValue0);
                                            // Example: N = 24 (0x018) gives (0x018 & 0xFF0) >> 4 =
                                            // 0x01 for register 56.
                                            registerValue0 = (Convert.ToUInt32(n3TextBox.Text) & 0x0FF0) >> 4;
                                            DevSelectForm.memory.WriteRegisterToMemory(56, registerValue0);

                                            // Redraws the bit viewer after each memory write so it
                                            // matches the register map.
                                            bitViewerForm.RefreshAllBits();

                                            // Only with live update on is the byte also sent to
                                            // the board, through the handle of the currently
                                            // selected device.
                                            if (lifeUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(56, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            DevSelectForm.memory.ReadRegisterFromMemory(57, ref registerValue0);
                                            // The upper nibble takes N bits 3-0 and the lower
                                            // nibble keeps its old value, which is where Q bits
                                            // 8-5 go later. For N = 24 the upper nibble becomes
                                            // 0x8.
                                            registerValue0 = (registerValue0 & 0x0F) | ((Convert.ToUInt32(n3TextBox.Text) & 0x000F) << 4);
                                            DevSelectForm.memory.WriteRegisterToMemory(57, registerValue0);

                                            Program.mainForm.bitViewerForm.RefreshAllBits();

                                            if (lifeUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(57, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                        }
                                        else if (directRegisterForm.pLL3_1GroupBox.ForeColor == Color.RoyalBlue)
                                        {

                                            // Same N split as for set 0, moved to registers 60 and
                                            // 61.
                                            directRegisterForm.pLL3N1TextBox.Text = n3TextBox.Text;
                                            DevSelectForm.memory.ReadRegisterFromMemory(60, ref registerValue0);
                                            registerValue0 = (Convert.ToUInt32(n3TextBox.Text) & 0x0FF0) >> 4;
                                            DevSelectForm.memory.WriteRegisterToMemory(60, registerValue0);

                                            bitViewerForm.RefreshAllBits();

                                            if (lifeUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(60, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            DevSelectForm.memory.ReadRegisterFromMemory(61, ref registerValue0);
                                            registerValue0 = (registerValue0 & 0x0F) | ((Convert.ToUInt32(n3TextBox.Text) & 0x000F) << 4);
                                            DevSelectForm.memory.WriteRegisterToMemory(61, registerValue0);

                                            Program.mainForm.bitViewerForm.RefreshAllBits();

                                            if (lifeUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(61, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }
                                        }

                                        // P, Q and R are derived from the final N and M only,
                                        // after the N registers above have been written.
                                        CalculatorForm.calculateP_Q_RAndFvco(N, M, ref P_0, ref R_0, ref Q_0);

                                        if (directRegisterForm.pLL3_0GroupBox.ForeColor == Color.RoyalBlue)
                                        {
                                            // The value returned in Q_0 is shown in the R box and
                                            // R_0 in the Q box. This matches the packing below,
                                            // where Q_0 fills the 9-bit field over 57/58 and R_0
                                            // the 6-bit field over 58/59.
                                            directRegisterForm.pLL3R0TextBox.Text = Convert.ToString(Q_0);
                                            directRegisterForm.pLL3P0TextBox.Text = Convert.ToString(P_0);
                                            directRegisterForm.pLL3Q0TextBox.Text = Convert.ToString(R_0);

                                            DevSelectForm.memory.ReadRegisterFromMemory(56, ref registerValue0);
                                            // Rewrites N bits 11-4 in register 56 from the numeric
                                            // N, with the same result as the earlier write from
                                            // the N box.
                                            registerValue0 = (N & 0x0FF0) >> 4;
                                            DevSelectForm.memory.WriteRegisterToMemory(56, registerValue0);

                                            bitViewerForm.RefreshAllBits();

                                            if (lifeUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(56, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            DevSelectForm.memory.ReadRegisterFromMemory(57, ref registerValue0);
                                            // First step: the upper nibble is set to N bits 3-0
                                            // and the lower nibble is kept, ready for the next
                                            // step.
                                            registerValue0 = (registerValue0 & 0x0F) | ((N & 0x000F) << 4);
                                            // Then Q_0 bits 8-5 go into the lower nibble. Example:
                                            // Q_0 = 300 (0x12C) gives (0x120) >> 5 = 9.
                                            registerValue0 = (registerValue0 & (0xFF - 0x0F)) | ((Q_0 & 0x01E0) >> 5);
                                            DevSelectForm.memory.WriteRegisterToMemory(57, registerValue0);

                                            bitViewerForm.RefreshAllBits();

                                            if (lifeUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(57, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            DevSelectForm.memory.ReadRegisterFromMemory(58, ref registerValue0);
                                            // Q_0 bits 4-0 fill bits 7-3 of register 58; for Q_0 =
                                            // 300 that is 0x0C << 3 = 0x60.
                                            registerValue0 = (registerValue0 & 0x07) | ((Q_0 & 0x001F) << 3);
                                            // Shift binds tighter than & and |, so this is (reg &
                                            // 0xF8) | ((R_0 & 0x38) >> 3), putting R_0 bits 5-3 in
                                            // bits 2-0. For R_0 = 45 (0b101101) that adds 5.
                                            registerValue0 = registerValue0 & (0xFF - 0x07) | (R_0 & 0x0038) >> 3;
                                            DevSelectForm.memory.WriteRegisterToMemory(58, registerValue0);

                                            bitViewerForm.RefreshAllBits();

                                            if (lifeUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(58, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            DevSelectForm.memory.ReadRegisterFromMemory(59, ref registerValue0);
                                            // R_0 bits 2-0 go into bits 7-5; for R_0 = 45 that is
                                            // 5 << 5 = 0xA0. Bits 4-0 are replaced by the next two
                                            // steps.
                                            registerValue0 = ((registerValue0 & 0x1F) | ((R_0 & 0x0007) << 5));
                                            // P_0 goes into bits 4-2 after they are cleared by the
                                            // 0x1C mask; P_0 = 2 adds 0x08.
                                            registerValue0 = (registerValue0 & (0xFF - 0x1C)) | (P_0 << 2);
                                            // Bits 1-0 take the fvco13ComboBox index. With the
                                            // examples above and index 1, register 59 ends up as
                                            // 0xA0 | 0x08 | 0x01 = 0xA9.
                                            registerValue0 = registerValue0 & (0xFF - 0x03) | (uint)fvco13ComboBox.SelectedIndex;
                                            DevSelectForm.memory.WriteRegisterToMemory(59, registerValue0);

                                            bitViewerForm.RefreshAllBits();

                                            if (lifeUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(59, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }
                                        }
                                        else if (directRegisterForm.pLL3_1GroupBox.ForeColor == Color.RoyalBlue)
                                        {
                                            // Set 1 mirror, with the same Q_0→R box and R_0→Q box
                                            // assignment as set 0.
                                            directRegisterForm.pLL3R1TextBox.Text = Convert.ToString(Q_0);
                                            directRegisterForm.pLL3P1TextBox.Text = Convert.ToString(P_0);
                                            directRegisterForm.pLL3Q1TextBox.Text = Convert.ToString(R_0);

                                            DevSelectForm.memory.ReadRegisterFromMemory(60, ref registerValue0);
                                            // Registers 60-63 use exactly the layout of 56-59: N
                                            // in 60/61, Q across 61/62, R across 62/63, and P plus
                                            // the band index in 63.
                                            registerValue0 = (N & 0x0FF0) >> 4;
                                            DevSelectForm.memory.WriteRegisterToMemory(60, registerValue0);

                                            bitViewerForm.RefreshAllBits();

                                            if (lifeUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(60, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            DevSelectForm.memory.ReadRegisterFromMemory(61, ref registerValue0);
                                            // N bits 3-0 go into the upper nibble of 61; the mask
                                            // 0xFF − 0x0F on the next step keeps them while the
                                            // lower nibble takes Q_0 bits 8-5.
                                            registerValue0 = (registerValue0 & 0x0F) | ((N & 0x000F) << 4);
                                            registerValue0 = (registerValue0 & (0xFF - 0x0F)) | ((Q_0 & 0x01E0) >> 5);
                                            DevSelectForm.memory.WriteRegisterToMemory(61, registerValue0);

                                            bitViewerForm.RefreshAllBits();

                                            if (lifeUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(61, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            DevSelectForm.memory.ReadRegisterFromMemory(62, ref registerValue0);
                                            // Q_0 bits 4-0 go into bits 7-3 of register 62, then
                                            // R_0 bits 5-3 go into bits 2-0.
                                            registerValue0 = (registerValue0 & 0x07) | ((Q_0 & 0x001F) << 3);
                                            registerValue0 = (registerValue0 & (0xFF - 0x07)) | (R_0 & 0x0038) >> 3;
                                            DevSelectForm.memory.WriteRegisterToMemory(62, registerValue0);

                                            bitViewerForm.RefreshAllBits();

                                            if (lifeUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(62, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            DevSelectForm.memory.ReadRegisterFromMemory(63, ref registerValue0);
                                            // R_0 bits 2-0 go into bits 7-5, P_0 into bits 4-2 and
                                            // the band combo index into bits 1-0, so all eight
                                            // bits of register 63 are rewritten.
                                            registerValue0 = (registerValue0 & 0x1F) | ((R_0 & 0x0007) << 5);
                                            registerValue0 = (registerValue0 & (0xFF - 0x1C)) | (P_0 << 2);
                                            registerValue0 = (registerValue0 & (0xFF - 0x03)) | (uint)fvco13ComboBox.SelectedIndex;
                                            DevSelectForm.memory.WriteRegisterToMemory(63, registerValue0);

                                            bitViewerForm.RefreshAllBits();

                                            if (lifeUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(63, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }
                                        }
                                    }

                                    // The band index follows the final VCO text: below 125 gives
                                    // 0, 125-150 gives 1, 150-175 gives 2, and 175 or more gives
                                    // 3. For example, 160 selects index 2. This runs even when the
                                    // value matched Fin·N/M and no registers were written.
                                    if (Convert.ToDouble(fVCO3TextBox.Text) < 125)
                                        fvco13ComboBox.SelectedIndex = 0;
                                    else if (Convert.ToDouble(fVCO3TextBox.Text) >= 125 && Convert.ToDouble(fVCO3TextBox.Text) < 150)
                                        fvco13ComboBox.SelectedIndex = 1;
                                    else if (Convert.ToDouble(fVCO3TextBox.Text) >= 150 && Convert.ToDouble(fVCO3TextBox.Text) < 175)
                                        fvco13ComboBox.SelectedIndex = 2;
                                    else if (Convert.ToDouble(fVCO3TextBox.Text) >= 175)
                                        fvco13ComboBox.SelectedIndex = 3;
                                }

                                //Para que quede en la ultima posicion en la que el usuario estuvo
                                flagfVco = 0;
                                // From here on, these values are what any later rejection or
                                // exception restores; this also runs when flagNandM blocked the
                                // recalculation.
                                lastFVCO3 = fVCO3TextBox.Text;
                                lastM3 = m3TextBox.Text;
                                lastN3 = n3TextBox.Text;



                                // The snapshot side is picked by pLL3ComboBox index 0 versus
                                // anything else, not by the group-box colour used for the register
                                // writes above.
                                if (Program.mainForm.pLL3ComboBox.SelectedIndex == 0)
                                {
                                    directRegisterForm.lastN3_0 = directRegisterForm.pLL3N0TextBox.Text;
                                    directRegisterForm.lastP3_0 = directRegisterForm.pLL3P0TextBox.Text;
                                    directRegisterForm.lastQ3_0 = directRegisterForm.pLL3Q0TextBox.Text;
                                    directRegisterForm.lastR3_0 = directRegisterForm.pLL3R0TextBox.Text;
                                }
                                else
                                {
                                    directRegisterForm.lastN3_1 = directRegisterForm.pLL3N1TextBox.Text;
                                    directRegisterForm.lastP3_1 = directRegisterForm.pLL3P1TextBox.Text;
                                    directRegisterForm.lastQ3_1 = directRegisterForm.pLL3Q1TextBox.Text;
                                    directRegisterForm.lastR3_1 = directRegisterForm.pLL3R1TextBox.Text;
                                }

                                // Refreshed once, after all boxes, registers and snapshots are up
                                // to date.
                                this.RefreshOutputs();
                            }
                            else
                            {
                                // Reached only with validation on and a parseable value outside
                                // 80-230; the box goes back to the last accepted VCO and nothing
                                // else changes.
                                MessageBox.Show("FVCO = " + fVCO3TextBox.Text + ", value is out of range (80MHz - 230 MHz).");
                                fVCO3TextBox.Text = lastFVCO3;
                            }
                        }
                    }
                    // Clears the flag again on paths that skip the inner block, e.g. when the PLL3
                    // group is disabled or its panel is hidden.
                    humanFvcoClick = false;
                }
            }
            catch
            {
                // Any conversion failure lands here. The VCO text and both flags are reset, while
                // N/M boxes, direct-register boxes or registers already changed keep their new
                // values.
                fVCO3TextBox.Text = lastFVCO3;
                flagfVco = 0;
                humanFvcoClick = false;
            }
        }

        /// <summary>
        /// Applies the VCO box on Enter using the same body as the Leave handler, but without
        /// checking whether the PLL3 group is enabled or its panel is visible. The key press itself
        /// is not marked handled.
        /// </summary>
        private void fVCO3TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Hold the calculateNAndM results; they stay 0 when the typed value already matches
            // Fin·N/M.
            uint N = 0;
            uint M = 0;

            uint P_0 = 0, Q_0 = 0, R_0 = 0;

            // Set and then checked at once, so every key press enters the block; only the Enter
            // test decides whether any work is done.
            humanFvcoClick = true;

            try
            {
                if (humanFvcoClick)
                {
                    // Only Enter ('\r') commits; every other key just sets and clears
                    // humanFvcoClick and leaves the text as typed.
                    if (e.KeyChar == '\r')
                    {
                        if (fVCO3TextBox.Text == "" || fVCO3TextBox.Text == "NaN")
                            fVCO3TextBox.Text = lastFVCO3;

                        else
                        {
                            // Same 80-230 MHz gate as on Leave, bypassed when validationCheckBox
                            // is cleared.
                            if ((Convert.ToDouble(fVCO3TextBox.Text) >= 80 && Convert.ToDouble(fVCO3TextBox.Text) <= 230) || Program.mainForm.validationCheckBox.Checked == false)
                            {
                                if (flagNandM == 0)
                                {
                                    flagfVco = 1;
                                    // Skips all recalculation when the text equals Fin·(N/M)
                                    // formatted as a string, so an unchanged value writes no
                                    // registers.
                                    if (fVCO3TextBox.Text != Convert.ToString(Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n3TextBox.Text) / Convert.ToDouble(m3TextBox.Text))))
                                    {
                                        // Same Fin·4095 ceiling and Yes/No choice as on Leave; No
                                        // continues with lastFVCO3.
                                        if (Convert.ToDouble(fVCO3TextBox.Text) > (Convert.ToDouble(FinTextBox.Text) * 4095))
                                        {
                                            if (MessageBox.Show("FVCO = " + fVCO3TextBox.Text + "MHz, value can't be generated. \nThe highest value generable is " + Convert.ToDouble(FinTextBox.Text) * 4095 + "MHz \nwith an error of " + Math.Round(Math.Pow(10, 6) * (Convert.ToDouble(fVCO3TextBox.Text) - Convert.ToDouble(FinTextBox.Text) * 4095) / (Convert.ToDouble(fVCO3TextBox.Text)), 6) + ". \nWould you like to use this Value?.", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                fVCO3TextBox.Text = Convert.ToString(Convert.ToDouble(FinTextBox.Text) * 4095);
                                            else
                                                fVCO3TextBox.Text = lastFVCO3;
                                        }

                                        CalculatorForm.calculateNAndM(Convert.ToDouble(FinTextBox.Text), Convert.ToDouble(fVCO3TextBox.Text), ref N, ref M);

                                        // Same post-check: a result below 80 is retried with 81
                                        // and one above 230 with 229, each recalculated once.
                                        if (Convert.ToDouble(FinTextBox.Text) * N / M < 80)
                                        {
                                            fVCO3TextBox.Text = "81";
                                            CalculatorForm.calculateNAndM(Convert.ToDouble(FinTextBox.Text), Convert.ToDouble(fVCO3TextBox.Text), ref N, ref M);
                                        }
                                        else if (Convert.ToDouble(FinTextBox.Text) * N / M > 230)
                                        {
                                            fVCO3TextBox.Text = "229";
                                            CalculatorForm.calculateNAndM(Convert.ToDouble(FinTextBox.Text), Convert.ToDouble(fVCO3TextBox.Text), ref N, ref M);
                                        }
                                        n3TextBox.Text = N.ToString();
                                        m3TextBox.Text = M.ToString();

                                        // The RoyalBlue group box picks registers 56/57 or 60/61
                                        // for N, as on Leave.
                                        if (directRegisterForm.pLL3_0GroupBox.ForeColor == Color.RoyalBlue)
                                        {
                                            directRegisterForm.pLL3N0TextBox.Text = n3TextBox.Text;
                                            DevSelectForm.memory.ReadRegisterFromMemory(56, ref registerValue0);
                                            // Example: N = 4095 (0xFFF) gives 0xFF here and 0xF in
                                            // the upper nibble of register 57.
                                            registerValue0 = (Convert.ToUInt32(n3TextBox.Text) & 0x0FF0) >> 4;
                                            DevSelectForm.memory.WriteRegisterToMemory(56, registerValue0);

                                            bitViewerForm.RefreshAllBits();

                                            if (lifeUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(56, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            DevSelectForm.memory.ReadRegisterFromMemory(57, ref registerValue0);
                                            registerValue0 = (registerValue0 & 0x0F) | ((Convert.ToUInt32(n3TextBox.Text) & 0x000F) << 4);
                                            DevSelectForm.memory.WriteRegisterToMemory(57, registerValue0);

                                            Program.mainForm.bitViewerForm.RefreshAllBits();

                                            if (lifeUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(57, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                        }
                                        else if (directRegisterForm.pLL3_1GroupBox.ForeColor == Color.RoyalBlue)
                                        {

                                            directRegisterForm.pLL3N1TextBox.Text = n3TextBox.Text;
                                            DevSelectForm.memory.ReadRegisterFromMemory(60, ref registerValue0);
                                            registerValue0 = (Convert.ToUInt32(n3TextBox.Text) & 0x0FF0) >> 4;
                                            DevSelectForm.memory.WriteRegisterToMemory(60, registerValue0);

                                            bitViewerForm.RefreshAllBits();

                                            if (lifeUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(60, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            DevSelectForm.memory.ReadRegisterFromMemory(61, ref registerValue0);
                                            registerValue0 = (registerValue0 & 0x0F) | ((Convert.ToUInt32(n3TextBox.Text) & 0x000F) << 4);
                                            DevSelectForm.memory.WriteRegisterToMemory(61, registerValue0);

                                            Program.mainForm.bitViewerForm.RefreshAllBits();

                                            if (lifeUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(61, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }
                                        }

                                        // The order after N is the same as on Leave: derive P/Q/R,
                                        // mirror them into the direct-register boxes, then pack
                                        // them.
                                        CalculatorForm.calculateP_Q_RAndFvco(N, M, ref P_0, ref R_0, ref Q_0);

                                        if (directRegisterForm.pLL3_0GroupBox.ForeColor == Color.RoyalBlue)
                                        {
                                            directRegisterForm.pLL3R0TextBox.Text = Convert.ToString(Q_0);
                                            directRegisterForm.pLL3P0TextBox.Text = Convert.ToString(P_0);
                                            directRegisterForm.pLL3Q0TextBox.Text = Convert.ToString(R_0);

                                            DevSelectForm.memory.ReadRegisterFromMemory(56, ref registerValue0);
                                            registerValue0 = (N & 0x0FF0) >> 4;
                                            DevSelectForm.memory.WriteRegisterToMemory(56, registerValue0);

                                            bitViewerForm.RefreshAllBits();

                                            if (lifeUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(56, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            DevSelectForm.memory.ReadRegisterFromMemory(57, ref registerValue0);
                                            registerValue0 = (registerValue0 & 0x0F) | (((N & 0x000F)) << 4);
                                            // 0xF0 is the same mask as 0xFF − 0x0F on Leave: it
                                            // keeps N bits 3-0 while Q_0 bits 8-5 fill the lower
                                            // nibble.
                                            registerValue0 = (registerValue0 & 0xF0) | ((Q_0 & 0x01E0) >> 5);
                                            DevSelectForm.memory.WriteRegisterToMemory(57, registerValue0);

                                            bitViewerForm.RefreshAllBits();

                                            if (lifeUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(57, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            DevSelectForm.memory.ReadRegisterFromMemory(58, ref registerValue0);
                                            registerValue0 = (registerValue0 & 0x07) | ((Q_0 & 0x001F) << 3);
                                            // Parsed as (reg & 0xF8) | ((R_0 & 0x38) >> 3), the
                                            // same as the explicit parentheses used for register
                                            // 62 further down.
                                            registerValue0 = registerValue0 & (0xFF - 0x07) | (R_0 & 0x0038) >> 3;
                                            DevSelectForm.memory.WriteRegisterToMemory(58, registerValue0);

                                            bitViewerForm.RefreshAllBits();

                                            if (lifeUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(58, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            DevSelectForm.memory.ReadRegisterFromMemory(59, ref registerValue0);
                                            registerValue0 = ((registerValue0 & 0x1F) | ((R_0 & 0x0007) << 5));
                                            // P_0 fills bits 4-2 and the band index fills bits
                                            // 1-0, matching the Leave handler's register 59.
                                            registerValue0 = (registerValue0 & (0xFF - 0x1C)) | (P_0 << 2);
                                            registerValue0 = registerValue0 & (0xFF - 0x03) | (uint)fvco13ComboBox.SelectedIndex;
                                            DevSelectForm.memory.WriteRegisterToMemory(59, registerValue0);

                                            bitViewerForm.RefreshAllBits();

                                            if (lifeUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(59, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }
                                        }
                                        else if (directRegisterForm.pLL3_1GroupBox.ForeColor == Color.RoyalBlue)
                                        {
                                            directRegisterForm.pLL3R1TextBox.Text = Convert.ToString(Q_0);
                                            directRegisterForm.pLL3P1TextBox.Text = Convert.ToString(P_0);
                                            directRegisterForm.pLL3Q1TextBox.Text = Convert.ToString(R_0);

                                            DevSelectForm.memory.ReadRegisterFromMemory(60, ref registerValue0);
                                            registerValue0 = (N & 0x0FF0) >> 4;
                                            DevSelectForm.memory.WriteRegisterToMemory(60, registerValue0);

                                            bitViewerForm.RefreshAllBits();

                                            if (lifeUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(60, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            DevSelectForm.memory.ReadRegisterFromMemory(61, ref registerValue0);
                                            registerValue0 = (registerValue0 & 0x0F) | ((N & 0x000F) << 4);
                                            registerValue0 = (registerValue0 & 0xF0) | ((Q_0 & 0x01E0) >> 5);
                                            DevSelectForm.memory.WriteRegisterToMemory(61, registerValue0);

                                            bitViewerForm.RefreshAllBits();

                                            if (lifeUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(61, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            DevSelectForm.memory.ReadRegisterFromMemory(62, ref registerValue0);
                                            registerValue0 = (registerValue0 & 0x07) | ((Q_0 & 0x001F) << 3);
                                            // 0xF8 equals 0xFF − 0x07 and clears only bits 2-0 for
                                            // R_0 bits 5-3.
                                            registerValue0 = (registerValue0 & 0xF8) | ((R_0 & 0x0038) >> 3);
                                            DevSelectForm.memory.WriteRegisterToMemory(62, registerValue0);

                                            bitViewerForm.RefreshAllBits();

                                            if (lifeUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(62, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            DevSelectForm.memory.ReadRegisterFromMemory(63, ref registerValue0);
                                            registerValue0 = (registerValue0 & 0x1F) | ((R_0 & 0x0007) << 5);
                                            registerValue0 = (registerValue0 & (0xFF - 0x1C)) | (P_0 << 2);
                                            // Completes register 63 the same way as register 59:
                                            // bits 7-5 hold R, bits 4-2 hold P and bits 1-0 hold
                                            // the band index.
                                            registerValue0 = (registerValue0 & (0xFF - 0x03)) | (uint)fvco13ComboBox.SelectedIndex;
                                            DevSelectForm.memory.WriteRegisterToMemory(63, registerValue0);

                                            bitViewerForm.RefreshAllBits();

                                            if (lifeUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(63, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }
                                        }
                                    }

                                    // The band thresholds are 125/150/175 MHz, identical to the
                                    // Leave handler.
                                    if (Convert.ToDouble(fVCO3TextBox.Text) < 125)
                                        fvco13ComboBox.SelectedIndex = 0;
                                    else if (Convert.ToDouble(fVCO3TextBox.Text) >= 125 && Convert.ToDouble(fVCO3TextBox.Text) < 150)
                                        fvco13ComboBox.SelectedIndex = 1;
                                    else if (Convert.ToDouble(fVCO3TextBox.Text) >= 150 && Convert.ToDouble(fVCO3TextBox.Text) < 175)
                                        fvco13ComboBox.SelectedIndex = 2;
                                    else if (Convert.ToDouble(fVCO3TextBox.Text) >= 175)
                                        fvco13ComboBox.SelectedIndex = 3;
                                }

                                //Para que quede en la ultima posicion en la que el usuario estuvo
                                flagfVco = 0;
                                // These become the rollback values for the next failed or rejected
                                // edit.
                                lastFVCO3 = fVCO3TextBox.Text;
                                lastM3 = m3TextBox.Text;
                                lastN3 = n3TextBox.Text;



                                // As on Leave, pLL3ComboBox decides which direct-register snapshot
                                // (_0 or _1) is saved.
                                if (Program.mainForm.pLL3ComboBox.SelectedIndex == 0)
                                {
                                    directRegisterForm.lastN3_0 = directRegisterForm.pLL3N0TextBox.Text;
                                    directRegisterForm.lastP3_0 = directRegisterForm.pLL3P0TextBox.Text;
                                    directRegisterForm.lastQ3_0 = directRegisterForm.pLL3Q0TextBox.Text;
                                    directRegisterForm.lastR3_0 = directRegisterForm.pLL3R0TextBox.Text;
                                }
                                else
                                {
                                    directRegisterForm.lastN3_1 = directRegisterForm.pLL3N1TextBox.Text;
                                    directRegisterForm.lastP3_1 = directRegisterForm.pLL3P1TextBox.Text;
                                    directRegisterForm.lastQ3_1 = directRegisterForm.pLL3Q1TextBox.Text;
                                    directRegisterForm.lastR3_1 = directRegisterForm.pLL3R1TextBox.Text;
                                }

                                // Recomputes the output display from the updated PLL3 settings.
                                this.RefreshOutputs();
                            }
                            else
                            {
                                // An out-of-range value with validation on is reported and
                                // replaced by the last accepted VCO.
                                MessageBox.Show("FVCO = " + fVCO3TextBox.Text + ", value is out of range (80MHz - 230 MHz).");
                                fVCO3TextBox.Text = lastFVCO3;

                            }

                        }
                    }
                }
                // Clears the flag on every non-throwing path, whether or not the key was Enter.
                humanFvcoClick = false;
            }
            catch
            {
                // Restores the last accepted VCO text and clears both flags; earlier box or
                // register writes from this call are kept.
                fVCO3TextBox.Text = lastFVCO3;
                flagfVco = 0;
                humanFvcoClick = false;
            }
        }


        /// <summary>
        /// Stores the PLL3 SSC choice in the direct-register combo for the control slot chosen in
        /// ControlComboBox. Index n targets the combo whose suffix is n in three binary digits; for
        /// example, index 5 targets pLL3SSCSelection101ComboBox.
        /// </summary>
        private void sSC3_1DCComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any index outside 0-7, e.g. −1 with nothing selected, matches no case, so no
            // direct-register combo changes, but the outputs are still refreshed.
            switch (this.ControlComboBox.SelectedIndex)
            {
                case 0:
                    this.directRegisterForm.pLL3SSCSelection000ComboBox.SelectedIndex = this.sSC3_1DCComboBox.SelectedIndex;
                    break;
                case 1:
                    this.directRegisterForm.pLL3SSCSelection001ComboBox.SelectedIndex = this.sSC3_1DCComboBox.SelectedIndex;
                    break;
                case 2:
                    this.directRegisterForm.pLL3SSCSelection010ComboBox.SelectedIndex = this.sSC3_1DCComboBox.SelectedIndex;
                    break;
                case 3:
                    this.directRegisterForm.pLL3SSCSelection011ComboBox.SelectedIndex = this.sSC3_1DCComboBox.SelectedIndex;
                    break;
                case 4:
                    this.directRegisterForm.pLL3SSCSelection100ComboBox.SelectedIndex = this.sSC3_1DCComboBox.SelectedIndex;
                    break;
                case 5:
                    this.directRegisterForm.pLL3SSCSelection101ComboBox.SelectedIndex = this.sSC3_1DCComboBox.SelectedIndex;
                    break;
                case 6:
                    this.directRegisterForm.pLL3SSCSelection110ComboBox.SelectedIndex = this.sSC3_1DCComboBox.SelectedIndex;
                    break;
                case 7:
                    this.directRegisterForm.pLL3SSCSelection111ComboBox.SelectedIndex = this.sSC3_1DCComboBox.SelectedIndex;
                    break;
            }

            // Runs whether or not a case matched, so the outputs always reflect the new SSC
            // selection.
            this.RefreshOutputs();
        }
    }
}
