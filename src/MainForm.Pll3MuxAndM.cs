/*
 * Handles the PLL3 controls on the main form: the Pdiv7 divider box, the PLL3 mux power button,
 * and the M3 and N3 divider boxes. Each handler checks typed text against fixed ranges and
 * restores the last accepted value (lastPdiv7, lastM3) when it rejects input. Accepted values are
 * packed into register fields in DevSelectForm.memory using read-modify-write masks, then the bit
 * viewer is refreshed. When lifeUpdateCheckBox is checked, the same value is also sent to the
 * board through the current device's ftHandle. Shared flags (fileOpenFlag, flagfVco, flagNandM,
 * humanClick, humanFvcoClick) decide which update paths run, and RefreshOutputs recomputes the
 * outputs once a change settles.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace CDCE949Project
{
    public partial class MainForm : Form
    {
        #region Pdiv7TextBox events handlers
        /// <summary>
        /// Applies a Pdiv7 entry only when Enter is pressed; other keys pass through untouched. Any
        /// conversion failure, such as letters in the box, throws into the empty catch, so the box
        /// keeps the bad text and no register is written.
        /// </summary>
        private void pDiv7TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (Char)Keys.Enter)
                {
                    // An empty box falls back to the last accepted value, so the conversions below
                    // always have something to parse.
                    if (pDiv7TextBox.Text == "") pDiv7TextBox.Text = lastPdiv7;
                    // Accepts 0 to 127 inclusive, which is exactly the seven low bits the register
                    // write below leaves free for the divider.
                    if (Convert.ToDouble(pDiv7TextBox.Text) < 0 || Convert.ToDouble(pDiv7TextBox.Text) > 127) // valid range 0-127
                    {
                        // Rejected input is put back to lastPdiv7 and execution still continues
                        // below, so the register is rewritten with the previous accepted value.
                        MessageBox.Show("Pdiv7 value out of range (1 - 127)");
                        pDiv7TextBox.Text = lastPdiv7;
                    }
                    else
                        lastPdiv7 = pDiv7TextBox.Text;
                    
                    // Keeps the direct-register window's copy of this field in step with the main
                    // form.
                    directRegisterForm.pDiv7TextBox.Text = pDiv7TextBox.Text;

                    // Register 55 is read first so that its bit 7 survives the update; only the
                    // low seven bits are replaced.
                    DevSelectForm.memory.ReadRegisterFromMemory(55, ref registerValue0); // take memory register value
                    // Mask 0x0080 keeps bit 7 and the divider fills bits 6..0. Example: a stored
                    // 0xC5 with an entry of 20 gives (0xC5 & 0x80) | 0x14 = 0x94.
                    registerValue0 = (registerValue0 & 0x0080) | (Convert.ToUInt32(pDiv7TextBox.Text));
                    DevSelectForm.memory.WriteRegisterToMemory(55, registerValue0); // write new register value to memory
                    // The memory copy is written before the refresh, so the bit viewer shows the
                    // new bits.
                    bitViewerForm.RefreshAllBits();

                    // The board is written only while live update is checked; otherwise the change
                    // stays in the memory copy. The handle is picked by deviceIndex.
                    if (lifeUpdateCheckBox.Checked)
                    {
                        DevSelectForm.memory.WriteRegisterToEVM(55, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    }

                    // Recomputes the output frequencies from the updated divider.
                    RefreshOutputs();
                }
            }
            catch
            {
            }
        }
        #endregion

        #region pLL3MuxButton events handlers
        /// <summary>
        /// Switches PLL3 between running and powered down according to pLL3MuxButton.status, and
        /// mirrors that status into the direct-register mux combo as an index.
        /// </summary>
        public void pLL3MuxButton_Click(object sender, EventArgs e)
        {
            // The whole handler does nothing while fileOpenFlag is set, or while
            // flagValidationPLL1 or flagValidationPLL4 equals 1.
            if (flagValidationPLL1 != 1)
                if (fileOpenFlag == false)
                    if (flagValidationPLL4 != 1)
                    {
                        //Munx Buttons Box
                        directRegisterForm.mUX3ComboBox.SelectedIndex = (int)pLL3MuxButton.status;

                        //PLL 3 Box
                        if (pLL3MuxButton.status == MuxButton.UP)
                        {
                            // Below 8 MHz input, the user gets a choice. OK forces Fin to 8 and
                            // reruns FinTextBox_Leave so dependent values are recomputed. Cancel
                            // turns the button back to DOWN.
                            if (Convert.ToDouble(Program.mainForm.FinTextBox.Text) < 8)   //PLL1 input min value (8MHz)
                            {

                                // The message text is built from the current FinTextBox value
                                // before any change is made.
                                if (MessageBox.Show("Fin = " + FinTextBox.Text + "Mhz, is out of range. \nPress OK to recalculate this setup with the nearest input frequency valid.", "Message",
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                                {
                                    // Setting the text alone does not recompute anything; the
                                    // explicit Leave call that follows does.
                                    Program.mainForm.FinTextBox.Text = "8";
                                    FinTextBox_Leave(Program.mainForm.FinTextBox, e);
                                }
                                else
                                {
                                    // Setting DOWN here makes the re-check below skip enabling
                                    // PLL3. The combo is resynced because it was already set from
                                    // the UP status above.
                                    pLL3MuxButton.status = MuxButton.DOWN;
                                    directRegisterForm.mUX3ComboBox.SelectedIndex = (int)pLL3MuxButton.status;
                                }      
                            }

                            // Tested again because the Fin prompt above may have just changed the
                            // status.
                            if (pLL3MuxButton.status == MuxButton.UP)
                            {
                                pLL3GroupBox.Enabled = true;
                                pLL3GroupBox.Text = "PLL 3";
                                // RefreshOutputs runs here, before fVCO3TextBox is read below, and
                                // runs once more at the end of the handler.
                                RefreshOutputs();
                                if (Program.mainForm.validationCheckBox.Checked)
                                {
                                    // With validation on, a VCO outside 80-230 MHz is clamped to
                                    // the nearer bound, and fVCO3TextBox_Leave is called to redo
                                    // the dividers. For example, 240 becomes 230 and 60 becomes
                                    // 80.
                                    if (Convert.ToDouble(fVCO3TextBox.Text) < 80)
                                    {
                                        MessageBox.Show("Fvco = " + fVCO3TextBox.Text + "Mhz, is out of range (80Mhz - 230Mhz) \nM, N, P, R and Q will be modified to calculate Fvco = 80Mhz.");
                                        fVCO3TextBox.Text = "80";
                                        // humanFvcoClick is raised only for the duration of the
                                        // fVCO3TextBox_Leave call.
                                        humanFvcoClick = true;
                                        fVCO3TextBox_Leave(fVCO3TextBox, e);
                                    }
                                    else if (Convert.ToDouble(fVCO3TextBox.Text) > 230)
                                    {
                                        MessageBox.Show("Fvco = " + fVCO3TextBox.Text + "Mhz, is out of range (80Mhz - 230Mhz) \nM, N, P, R and Q will be modified to calculate Fvco = 230Mhz.");
                                        fVCO3TextBox.Text = "230";
                                        humanFvcoClick = true;
                                        fVCO3TextBox_Leave(fVCO3TextBox, e);
                                    }
                                    // Lowered after the check whether or not either clamp ran, so
                                    // the flag never stays raised past this handler.
                                    humanFvcoClick = false;     //Putting flag down
                                }
                            }
                        }
                        else if (pLL3MuxButton.status == MuxButton.DOWN)
                        {
                            // A disabled group box disables all its child controls, so PLL3 fields
                            // cannot be edited while the PLL is powered down.
                            pLL3GroupBox.Enabled = false;
                            pLL3GroupBox.Text = "PLL 3 Power Down";
                        }

                        // Runs for both the UP and DOWN paths, so outputs reflect the final mux
                        // state.
                        RefreshOutputs();
                    }
        }
        #endregion

        #region m3TextBox events handlers
        /// <summary>
        /// Runs the wizard form's integer check on every keystroke. The check is skipped when no
        /// wizard form exists.
        /// </summary>
        private void m3TextBox_TextChanged(object sender, EventArgs e)
        {
            //validates m3 value on the file
            if (Program.wizardForm != null)
                Program.wizardForm.ValidateIntegerTextBox(m3TextBox);
        }

        /// <summary>
        /// Commits a new M3 when focus leaves the box. It checks M and the resulting VCO, derives
        /// P, Q and R, packs N, R, Q, P and the VCO range into one of two register sets, then
        /// updates the VCO display and range combo.
        /// </summary>
        private void m3TextBox_Leave(object sender, EventArgs e)
        {
            // TempM is a double, so TempN / TempM below is a floating-point division. With two
            // uints, 24 / 5 would truncate to 4 instead of giving 4.8.
            uint TempN = 0;
            uint TempP = 0;
            uint TempQ = 0;
            uint TempR = 0;
            double TempM = 0;

            try
            {
            // Nothing happens while the form is hidden, and that includes leaving humanClick
            // unchanged.
            if (this.Visible)
            {
                // Text of "NaN" is treated like an empty box and replaced with the last accepted
                // M3.
                if (m3TextBox.Text == "" || m3TextBox.Text == "NaN")// try to avoid exception arror
                    m3TextBox.Text = lastM3;              // recover last m3 value
                else
                    if (m3TextBox.Text != lastM3)
                    {
                        // M must lie in 1 to 511 while validation is checked. Unchecking
                        // validation skips this test and the VCO test below.
                        if ((Convert.ToDouble(m3TextBox.Text) >= 1 && Convert.ToDouble(m3TextBox.Text) <= 511) || !Program.mainForm.validationCheckBox.Checked)    // M valid
                        {
                            // Candidate VCO = Fin * N3 / M3. For example, Fin 25, N 24 and M 4
                            // give 150. A non-numeric Fin or N throws into the empty catch, which
                            // also skips the humanClick reset.
                            tempFVCO = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n3TextBox.Text) / Convert.ToDouble(m3TextBox.Text));
                            if ((tempFVCO >= 80 && tempFVCO <= 230) || !Program.mainForm.validationCheckBox.Checked) // Fvco valid
                            {
                                // Registers are updated only when flagfVco is 0. flagNandM is held
                                // at 1 while they are written and is cleared afterwards.
                                if (flagfVco == 0)
                                {
                                    flagNandM = 1;

                                    if (Program.wizardForm != null)
                                    {
                                        TempM = Convert.ToDouble(m3TextBox.Text);
                                        TempN = Convert.ToUInt32(n3TextBox.Text);
                                        // The calculator derives P, Q and R from N and M and
                                        // returns them through the ref arguments.
                                        CalculatorForm.calculateP_Q_RAndFvco(TempN, TempM, ref TempP, ref TempQ, ref TempR);

                                        // While fileOpenFlag is set, no register, box or combo on
                                        // this path is changed.
                                        if (fileOpenFlag == false)
                                        {
                                            // Whichever PLL3 group box on the direct-register form
                                            // is drawn in RoyalBlue picks the register set: set 0
                                            // at 0x38-0x3B, set 1 at 0x3C-0x3F. If neither is
                                            // RoyalBlue, no register is written, but the VCO box
                                            // below is still updated.
                                            if (directRegisterForm.pLL3_0GroupBox.ForeColor == Color.RoyalBlue)
                                            {
                                                directRegisterForm.pLL3R0TextBox.Text = Convert.ToString(TempR);
                                                directRegisterForm.pLL3P0TextBox.Text = Convert.ToString(TempP);
                                                directRegisterForm.pLL3Q0TextBox.Text = Convert.ToString(TempQ);
                                                DevSelectForm.memory.ReadRegisterFromMemory(0x38, ref registerValue0); // take memory register value
                                                // The whole register becomes N bits 11..4, and the
                                                // value just read is discarded. Example: N 300
                                                // (0x12C) gives 0x12.
                                                registerValue0 = (TempN & 0xFF0) >> 4;
                                                DevSelectForm.memory.WriteRegisterToMemory(0x38, registerValue0); // write new register value to memory
                                                bitViewerForm.RefreshAllBits();

                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(0x38, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                DevSelectForm.memory.ReadRegisterFromMemory(0x39, ref registerValue0); // take memory register value
                                                // The high nibble gets N bits 3..0 and the next line
                                                // fills the low nibble with R bits 8..5. Example: N
                                                // 0x12C and R 37 (0x25) give 0xC1.
                                                registerValue0 = (registerValue0 & 0x000F) | ((TempN & 0x000F) << 4);
                                                registerValue0 = (registerValue0 & 0x00F0) | ((TempR & 0x1E0) >> 5);
                                                DevSelectForm.memory.WriteRegisterToMemory(0x39, registerValue0); // write new register value to memory
                                                bitViewerForm.RefreshAllBits();

                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(0x39, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                DevSelectForm.memory.ReadRegisterFromMemory(0x3A, ref registerValue0); // take memory register value
                                                // R bits 4..0 go to bits 7..3 and Q bits 5..3 go to
                                                // bits 2..0. Example: R 37 and Q 13 give (5 << 3) |
                                                // 1 = 0x29.
                                                registerValue0 = (registerValue0 & 0x0007) | ((TempR & 0x1F) << 3);
                                                registerValue0 = (registerValue0 & 0x00F8) | ((TempQ & 0x0038) >> 3);
                                                DevSelectForm.memory.WriteRegisterToMemory(0x3A, registerValue0); // write new register value to memory
                                                bitViewerForm.RefreshAllBits();

                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(0x3A, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                DevSelectForm.memory.ReadRegisterFromMemory(0x3B, ref registerValue0); // take memory register value
                                                // Q bits 2..0 go to bits 7..5, P goes to bits 4..2,
                                                // and the VCO range index goes to bits 1..0.
                                                // Example: Q 13, P 2 and index 2 give 0xA0 | 0x08 |
                                                // 0x02 = 0xAA.
                                                registerValue0 = (registerValue0 & 0x001F) | ((TempQ & 0x0007) << 5);
                                                registerValue0 = (registerValue0 & 0x00E3) | (TempP << 2);
                                                registerValue0 = (registerValue0 & 0x00FC) | (uint)fvco13ComboBox.SelectedIndex;
                                                DevSelectForm.memory.WriteRegisterToMemory(0x3B, registerValue0); // write new register value to memory
                                                bitViewerForm.RefreshAllBits();

                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(0x3B, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }
                                            }
                                            else if (directRegisterForm.pLL3_1GroupBox.ForeColor == Color.RoyalBlue)
                                            {
                                                // Set 1 uses exactly the set-0 bit layout, moved to
                                                // registers 0x3C-0x3F, and fills the set-1 R, P and
                                                // Q boxes.
                                                directRegisterForm.pLL3R1TextBox.Text = Convert.ToString(TempR);
                                                directRegisterForm.pLL3P1TextBox.Text = Convert.ToString(TempP);
                                                directRegisterForm.pLL3Q1TextBox.Text = Convert.ToString(TempQ);
                                                DevSelectForm.memory.ReadRegisterFromMemory(0x3C, ref registerValue0); // take memory register value
                                                // Like 0x38 for set 0, this register is fully
                                                // replaced by N bits 11..4.
                                                registerValue0 = (TempN & 0xFF0) >> 4;
                                                DevSelectForm.memory.WriteRegisterToMemory(0x3C, registerValue0); // write new register value to memory
                                                bitViewerForm.RefreshAllBits();

                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(0x3C, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                // Same nibble split as 0x39: N bits 3..0 high, then
                                                // R bits 8..5 low.
                                                DevSelectForm.memory.ReadRegisterFromMemory(0x3D, ref registerValue0); //take memory register value
                                                registerValue0 = (registerValue0 & 0x000F) | ((TempN & 0x000F) << 4);
                                                registerValue0 = (registerValue0 & 0x00F0) | ((TempR & 0x1E0) >> 5);
                                                DevSelectForm.memory.WriteRegisterToMemory(0x3D, registerValue0); // write new register value to memory
                                                bitViewerForm.RefreshAllBits();

                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(0x3D, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                // Same layout as 0x3A: R bits 4..0 in bits 7..3, Q
                                                // bits 5..3 in bits 2..0.
                                                DevSelectForm.memory.ReadRegisterFromMemory(0x3E, ref registerValue0); // take memory register value
                                                registerValue0 = (registerValue0 & 0x0007) | ((TempR & 0x1F) << 3);
                                                registerValue0 = (registerValue0 & 0x00F8) | ((TempQ & 0x0038) >> 3);
                                                DevSelectForm.memory.WriteRegisterToMemory(0x3E, registerValue0); // write new register value to memory
                                                bitViewerForm.RefreshAllBits();

                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(0x3E, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                // Same layout as 0x3B: Q bits 2..0, then P, then the
                                                // range index from the combo.
                                                DevSelectForm.memory.ReadRegisterFromMemory(0x3F, ref registerValue0); // take memory register value
                                                registerValue0 = (registerValue0 & 0x001F) | ((TempQ & 0x0007) << 5);
                                                registerValue0 = (registerValue0 & 0x00E3) | (TempP << 2);
                                                registerValue0 = (registerValue0 & 0x00FC) | (uint)fvco13ComboBox.SelectedIndex;
                                                DevSelectForm.memory.WriteRegisterToMemory(0x3F, registerValue0); // write new register value to memory
                                                bitViewerForm.RefreshAllBits();

                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(0x3F, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }
                                            }

                                            // The displayed VCO is recomputed from TempN and
                                            // TempM, the same quotient as tempFVCO above.
                                            fVCO3TextBox.Text = Convert.ToString(Convert.ToDouble(FinTextBox.Text) * (TempN / TempM));
                                            lastFVCO3 = fVCO3TextBox.Text;
                                            // lastM3 advances only on this path. When wizardForm
                                            // is null or fileOpenFlag is set, later checks still
                                            // compare against, and revert to, the older value.
                                            lastM3 = m3TextBox.Text;
                                            // Range bands: below 125 gives 0, 125 to under 150
                                            // gives 1, 150 to under 175 gives 2, and 175 or more
                                            // gives 3. Example: 150 selects index 2.
                                            if (Convert.ToDouble(FinTextBox.Text) * (TempN / TempM) < 125)
                                                fvco13ComboBox.SelectedIndex = 0;
                                            else if (Convert.ToDouble(FinTextBox.Text) * (TempN / TempM) >= 125 & Convert.ToDouble(FinTextBox.Text) * (TempN / TempM) < 150)
                                                fvco13ComboBox.SelectedIndex = 1;
                                            else if (Convert.ToDouble(FinTextBox.Text) * (TempN / TempM) >= 150 & Convert.ToDouble(FinTextBox.Text) * (TempN / TempM) < 175)
                                                fvco13ComboBox.SelectedIndex = 2;
                                            else if (Convert.ToDouble(FinTextBox.Text) * (TempN / TempM) >= 175)
                                                fvco13ComboBox.SelectedIndex = 3;

                                            // Recomputes the outputs once registers and display
                                            // agree with the new M.
                                            RefreshOutputs();
                                        }
                                    }
                                }
                                // Cleared on every accepted-VCO path, including when flagfVco
                                // blocked the update.
                                flagNandM = 0;
                            }
                            else
                            {
                                // A rejected VCO reverts M and leaves every register and the VCO
                                // box untouched.
                                MessageBox.Show("FVCO3 = " + tempFVCO + ", value is out of range (80MHz - 230 MHz)");
                                m3TextBox.Text = lastM3;
                            }
                        }
                        else 
                        {
                        // M outside 1 to 511 is reported and reverted before any VCO is computed.
                        MessageBox.Show("M3 = " + m3TextBox.Text + ", value is out of range (1 - 511).");
                        m3TextBox.Text = lastM3;
                        }
                    }
            // Cleared after any Leave on a visible form that did not throw, whether or not the
            // value was accepted.
            humanClick = false;
            }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Enter-key counterpart of m3TextBox_Leave, with the same range checks, flags and register
        /// layout, so a change to one must be mirrored in the other. Unlike Leave, it runs even
        /// when the form is hidden and leaves humanClick set to true.
        /// </summary>
        private void m3TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            uint TempN = 0;
            uint TempP = 0;
            uint TempQ = 0;
            uint TempR = 0;
            double TempM = 0;

            // humanClick is set to true right before it is tested, so the test below always
            // passes.
            humanClick = true;
            try
            {
                if (humanClick)
                {
                    // Only Enter commits; every other key is left for normal text entry and for
                    // the TextChanged integer check.
                    if (e.KeyChar == (Char)Keys.Enter)
                    {

                    // An empty or "NaN" box is restored from lastM3, and nothing else runs for
                    // this keypress.
                    if (m3TextBox.Text == "" || m3TextBox.Text == "NaN") m3TextBox.Text = lastM3;             // try to avoid exception arror, if text is empty recover last m3 value

                    else
                        if (m3TextBox.Text != lastM3)
                        {
                            // Same 1 to 511 limit as on Leave, again bypassed when validation is
                            // unchecked.
                            if ((Convert.ToDouble(m3TextBox.Text) >= 1 && Convert.ToDouble(m3TextBox.Text) <= 511) || !Program.mainForm.validationCheckBox.Checked)         // M valid
                            {
                                // Same candidate VCO as on Leave: Fin * N3 / M3, tested against 80
                                // to 230 MHz.
                                tempFVCO = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n3TextBox.Text) / Convert.ToDouble(m3TextBox.Text));
                                if ((tempFVCO >= 80 && tempFVCO <= 230) || !Program.mainForm.validationCheckBox.Checked) // Fvco valid
                                {
                                    if (flagfVco == 0)
                                    {
                                        // flagNandM is held at 1 through the register writes and
                                        // cleared after the block.
                                        flagNandM = 1;
                                        if (Program.wizardForm != null)
                                        {
                                            TempM = Convert.ToDouble(m3TextBox.Text);
                                            TempN = Convert.ToUInt32(n3TextBox.Text);
                                            // P, Q and R come back through the ref arguments for
                                            // the register packing below.
                                            CalculatorForm.calculateP_Q_RAndFvco(TempN, TempM, ref TempP, ref TempQ, ref TempR);

                                            if (fileOpenFlag == false)
                                            {
                                                // The RoyalBlue group box selects set 0 (0x38-0x3B)
                                                // or set 1 (0x3C-0x3F), exactly as in the Leave
                                                // handler.
                                                if (directRegisterForm.pLL3_0GroupBox.ForeColor == Color.RoyalBlue)
                                                {
                                                    directRegisterForm.pLL3R0TextBox.Text = Convert.ToString(TempR);
                                                    directRegisterForm.pLL3P0TextBox.Text = Convert.ToString(TempP);
                                                    directRegisterForm.pLL3Q0TextBox.Text = Convert.ToString(TempQ);
                                                    DevSelectForm.memory.ReadRegisterFromMemory(0x38, ref registerValue0); // take memory register value
                                                    // Register 0x38 is fully replaced by N bits 11..4.
                                                    registerValue0 = (TempN & 0xFF0) >> 4;
                                                    DevSelectForm.memory.WriteRegisterToMemory(0x38, registerValue0); // write new register value to memory
                                                    bitViewerForm.RefreshAllBits();

                                                    if (lifeUpdateCheckBox.Checked)
                                                    {
                                                        DevSelectForm.memory.WriteRegisterToEVM(0x38, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                    }

                                                    DevSelectForm.memory.ReadRegisterFromMemory(0x39, ref registerValue0); // take memory register value
                                                    // N low nibble goes to bits 7..4 and R bits 8..5 go
                                                    // to bits 3..0.
                                                    registerValue0 = (registerValue0 & 0x000F) | ((TempN & 0x000F) << 4);
                                                    registerValue0 = (registerValue0 & 0x00F0) | ((TempR & 0x1E0) >> 5);
                                                    DevSelectForm.memory.WriteRegisterToMemory(0x39, registerValue0); // write new register value to memory
                                                    bitViewerForm.RefreshAllBits();

                                                    if (lifeUpdateCheckBox.Checked)
                                                    {
                                                        DevSelectForm.memory.WriteRegisterToEVM(0x39, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                    }

                                                    DevSelectForm.memory.ReadRegisterFromMemory(0x3A, ref registerValue0); // take memory register value
                                                    // R bits 4..0 go to bits 7..3 and Q bits 5..3 go to
                                                    // bits 2..0.
                                                    registerValue0 = (registerValue0 & 0x0007) | ((TempR & 0x1F) << 3);
                                                    registerValue0 = (registerValue0 & 0x00F8) | ((TempQ & 0x0038) >> 3);
                                                    DevSelectForm.memory.WriteRegisterToMemory(0x3A, registerValue0); // write new register value to memory
                                                    bitViewerForm.RefreshAllBits();

                                                    if (lifeUpdateCheckBox.Checked)
                                                    {
                                                        DevSelectForm.memory.WriteRegisterToEVM(0x3A, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                    }

                                                    DevSelectForm.memory.ReadRegisterFromMemory(0x3B, ref registerValue0); // take memory register value
                                                    // Q bits 2..0, P and the combo's range index fill
                                                    // bits 7..5, 4..2 and 1..0.
                                                    registerValue0 = (registerValue0 & 0x001F) | ((TempQ & 0x0007) << 5);
                                                    registerValue0 = (registerValue0 & 0x00E3) | (TempP << 2);
                                                    registerValue0 = (registerValue0 & 0x00FC) | (uint)fvco13ComboBox.SelectedIndex;
                                                    DevSelectForm.memory.WriteRegisterToMemory(0x3B, registerValue0); // write new register value to memory
                                                    bitViewerForm.RefreshAllBits();

                                                    if (lifeUpdateCheckBox.Checked)
                                                    {
                                                        DevSelectForm.memory.WriteRegisterToEVM(0x3B, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                    }
                                                }
                                                else if (directRegisterForm.pLL3_1GroupBox.ForeColor == Color.RoyalBlue)
                                                {
                                                    // Set 1 repeats this layout in registers 0x3C-0x3F
                                                    // and fills the set-1 R, P and Q boxes.
                                                    directRegisterForm.pLL3R1TextBox.Text = Convert.ToString(TempR);
                                                    directRegisterForm.pLL3P1TextBox.Text = Convert.ToString(TempP);
                                                    directRegisterForm.pLL3Q1TextBox.Text = Convert.ToString(TempQ);
                                                    DevSelectForm.memory.ReadRegisterFromMemory(0x3C, ref registerValue0); // take memory register value
                                                    registerValue0 = (TempN & 0xFF0) >> 4;
                                                    DevSelectForm.memory.WriteRegisterToMemory(0x3C, registerValue0); // write new register value to memory
                                                    bitViewerForm.RefreshAllBits();

                                                    if (lifeUpdateCheckBox.Checked)
                                                    {
                                                        DevSelectForm.memory.WriteRegisterToEVM(0x3C, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                    }

                                                    DevSelectForm.memory.ReadRegisterFromMemory(0x3D, ref registerValue0); //take memory register value
                                                    registerValue0 = (registerValue0 & 0x000F) | ((TempN & 0x000F) << 4);
                                                    registerValue0 = (registerValue0 & 0x00F0) | ((TempR & 0x1E0) >> 5);
                                                    DevSelectForm.memory.WriteRegisterToMemory(0x3D, registerValue0); // write new register value to memory
                                                    bitViewerForm.RefreshAllBits();

                                                    if (lifeUpdateCheckBox.Checked)
                                                    {
                                                        DevSelectForm.memory.WriteRegisterToEVM(0x3D, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                    }

                                                    DevSelectForm.memory.ReadRegisterFromMemory(0x3E, ref registerValue0); // take memory register value
                                                    registerValue0 = (registerValue0 & 0x0007) | ((TempR & 0x1F) << 3);
                                                    registerValue0 = (registerValue0 & 0x00F8) | ((TempQ & 0x0038) >> 3);
                                                    DevSelectForm.memory.WriteRegisterToMemory(0x3E, registerValue0); // write new register value to memory
                                                    bitViewerForm.RefreshAllBits();

                                                    if (lifeUpdateCheckBox.Checked)
                                                    {
                                                        DevSelectForm.memory.WriteRegisterToEVM(0x3E, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                    }

                                                    DevSelectForm.memory.ReadRegisterFromMemory(0x3F, ref registerValue0); // take memory register value
                                                    registerValue0 = (registerValue0 & 0x001F) | ((TempQ & 0x0007) << 5);
                                                    registerValue0 = (registerValue0 & 0x00E3) | (TempP << 2);
                                                    registerValue0 = (registerValue0 & 0x00FC) | (uint)fvco13ComboBox.SelectedIndex;
                                                    DevSelectForm.memory.WriteRegisterToMemory(0x3F, registerValue0); // write new register value to memory
                                                    bitViewerForm.RefreshAllBits();

                                                    if (lifeUpdateCheckBox.Checked)
                                                    {
                                                        DevSelectForm.memory.WriteRegisterToEVM(0x3F, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                    }
                                                }

                                                // The display, lastFVCO3 and lastM3 are updated only
                                                // when fileOpenFlag is clear and a wizard form
                                                // exists.
                                                fVCO3TextBox.Text = Convert.ToString(Convert.ToDouble(FinTextBox.Text) * (TempN / TempM));
                                                lastFVCO3 = fVCO3TextBox.Text;
                                                lastM3 = m3TextBox.Text;
                                                // Same VCO range bands as the Leave handler: under
                                                // 125, 125 to 150, 150 to 175, and 175 and up map to
                                                // indexes 0 to 3.
                                                if (Convert.ToDouble(FinTextBox.Text) * (TempN / TempM) < 125)
                                                    fvco13ComboBox.SelectedIndex = 0;
                                                else if (Convert.ToDouble(FinTextBox.Text) * (TempN / TempM) >= 125 & Convert.ToDouble(FinTextBox.Text) * (TempN / TempM) < 150)
                                                    fvco13ComboBox.SelectedIndex = 1;
                                                else if (Convert.ToDouble(FinTextBox.Text) * (TempN / TempM) >= 150 & Convert.ToDouble(FinTextBox.Text) * (TempN / TempM) < 175)
                                                    fvco13ComboBox.SelectedIndex = 2;
                                                else if (Convert.ToDouble(FinTextBox.Text) * (TempN / TempM) >= 175)
                                                    fvco13ComboBox.SelectedIndex = 3;

                                                RefreshOutputs();
                                            }
                                        }
                                    }
                                    // Cleared after an accepted VCO whether or not the register
                                    // block ran.
                                    flagNandM = 0;
                                }
                                else
                                {
                                    // The VCO is out of range, so M is reverted and no register
                                    // changes.
                                    MessageBox.Show("FVCO3 = " + tempFVCO + ", value is out of range (80MHz - 230 MHz)");
                                    m3TextBox.Text = lastM3;
                                }
                            }
                            else
                            {
                                // M is out of range, so the message is shown and M is reverted.
                                MessageBox.Show("M3 = " + m3TextBox.Text + ", value is out of range (1 - 511).");
                                m3TextBox.Text = lastM3;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region n3TextBox events handlers
        /// <summary>
        /// Applies the same integer check as the M3 box on every change. This handler only
        /// validates; it writes no register.
        /// </summary>
        private void n3TextBox_TextChanged(object sender, EventArgs e)
        {
            //validates n3 value on the file
            if (Program.wizardForm != null)
                Program.wizardForm.ValidateIntegerTextBox(n3TextBox);
        }
        #endregion
    }
}
