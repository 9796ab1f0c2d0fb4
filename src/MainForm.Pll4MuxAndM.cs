/*
 * Handles the PLL4 controls on the main form: the Pdiv9 entry, the PLL4 mux/power button, and the
 * M4 and N4 text boxes. Each accepted edit goes through the same steps. It is checked against its
 * range and falls back to the stored last* value when rejected. It is copied into the matching
 * control on directRegisterForm. It is merged into the register image through DevSelectForm.memory
 * with a read, mask and write. Then the bit viewer is redrawn, and the register is also sent to
 * the EVM when lifeUpdateCheckBox is ticked. The shared field registerValue0 is scratch space for
 * every read-modify-write, and flagNandM and humanClick are set while M4 changes are applied.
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
		private void pDiv9TextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
                if (e.KeyChar == '\r')
				{
                    // An empty box is treated as "no change" and gets the last accepted value
                    // back, so the register step below still has a number to parse.
                    if (pDiv9TextBox.Text == "")
                        pDiv9TextBox.Text = this.lastPdiv9;
                    // The test accepts 0 through 127. A rejected value is replaced by lastPdiv9,
                    // and the register is then written with that restored value. An accepted value
                    // becomes the new fallback.
                    if (Convert.ToDouble(pDiv9TextBox.Text) < 0 || Convert.ToDouble(pDiv9TextBox.Text) > 127)
                    {
                        System.Windows.Forms.MessageBox.Show("Pdiv9 value out of range (1 - 127)");
                        pDiv9TextBox.Text = this.lastPdiv9;
                    }
                    else
                       this.lastPdiv9 = this.pDiv9TextBox.Text;
                    // The direct register view mirrors the text even when it was just reverted, so
                    // both forms show the same value.
                    directRegisterForm.pDiv9TextBox.Text = pDiv9TextBox.Text;
                    // Register 71 holds Pdiv9 in its low seven bits. The register is read first so
                    // that bit 7 can be kept.
                    DevSelectForm.memory.ReadRegisterFromMemory(71, ref registerValue0);
                    // & binds tighter than |, so this is (old & 0x80) | value. Example: old 0x85
                    // and a new value of 10 give 0x80 | 0x0A = 0x8A, and the top bit survives.
                    registerValue0 = registerValue0 & 0x80 | Convert.ToUInt32(pDiv9TextBox.Text);
                    DevSelectForm.memory.WriteRegisterToMemory(71, registerValue0);
                    bitViewerForm.RefreshAllBits(); //If bit viewer is opened it is redraw
                    // The device itself is written only with live update on. Otherwise only the
                    // memory image changes, and the device gets it later by whatever path writes
                    // memory out.
                    if (lifeUpdateCheckBox.Checked)
                    {
                        DevSelectForm.memory.WriteRegisterToEVM(71, registerValue0,
                    ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    }
                    // Recomputes the output frequencies from the new divider.
                    RefreshOutputs();
                }
			}
			catch
			{}
		}
        /// <summary>
        /// Reacts to the PLL4 mux button using its current status (UP or DOWN). Nothing happens
        /// while flagValidationPLL1 or flagValidationPLL5 equals 1, or while fileOpenFlag is set.
        /// </summary>
        public void pLL4MuxButton_Click(object sender, EventArgs e)
        {
            // Without braces, the second if is the whole body of the first, so all three
            // conditions must hold together.
            if (flagValidationPLL1 != 1 && fileOpenFlag == false)
                if (flagValidationPLL5 != 1)
                {
                    // The status enum is cast straight to a combo index, so the MuxButton values
                    // and the combo item order in the direct register view must match.
                    directRegisterForm.mUX4ComboBox.SelectedIndex = (int)pLL4MuxButton.status;

                    if (pLL4MuxButton.status == MuxButton.UP)
                    {
                        // Below 8 MHz the user chooses between two outcomes. OK raises Fin to 8
                        // and recalculates the setup. Cancel pushes the button back to DOWN.
                        if (Convert.ToDouble(Program.mainForm.FinTextBox.Text) < 8)
                        {
                            if (MessageBox.Show("Fin = " + this.FinTextBox.Text + "Mhz, is out of range. \nPress OK to recalculate this setup with the nearest input frequency valid.",
                                "Message", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)//It recalculates all setup when Fin value is set
                            {
                                Program.mainForm.FinTextBox.Text = "8"; //We have to move N, M, P values to calculate the right frequency
                                // Calls the Fin leave handler directly so that the recalculation
                                // runs as if the user had left the Fin box.
                                FinTextBox_Leave(Program.mainForm.FinTextBox, e);
                            }
                            else
                            {
                                // The combo is updated again so the direct register view matches
                                // the reverted status.
                                pLL4MuxButton.status = MuxButton.DOWN;
                                directRegisterForm.mUX4ComboBox.SelectedIndex = (int)pLL4MuxButton.status;
                            }
                        }
                        if (pLL4MuxButton.status == MuxButton.UP) //There are two cases Fin < 8 for cancel or continuos
                        {
                            // Enabling the group box and retitling it are how the power-up state
                            // shows on the form.
                            pLL4GroupBox.Enabled = true;
                            pLL4GroupBox.Text = "PLL 4";
                            RefreshOutputs();

                            if (Program.mainForm.validationCheckBox.Checked)//If validation is selected the PLL4 recalculate M, N, P, R and Q values to place fvco into 80-230 MHz range
                            {
                                if (Convert.ToDouble(fVCO4TextBox.Text) < 80)
                                {
                                    System.Windows.Forms.MessageBox.Show("Fvco = " + this.fVCO4TextBox.Text + "Mhz, is out of range (80Mhz - 230Mhz) \nM, N, P, R and Q will be modified to calculate Fvco = 80Mhz.");
                                    this.fVCO4TextBox.Text = "80";
                                    // humanFvcoClick is raised only around the call to
                                    // fVCO4TextBox_Leave, so that handler treats the forced 80 or
                                    // 230 as a user entry. It is cleared straight after, whether
                                    // or not a clamp happened.
                                    humanFvcoClick = true;
                                    fVCO4TextBox_Leave(fVCO4TextBox, e);
                                }
                                else if (Convert.ToDouble(fVCO4TextBox.Text) > 230)
                                {
                                    System.Windows.Forms.MessageBox.Show("Fvco = " + this.fVCO4TextBox.Text + "Mhz, is out of range (80Mhz - 230Mhz) \nM, N, P, R and Q will be modified to calculate Fvco = 230Mhz.");
                                    this.fVCO4TextBox.Text = "230";
                                    humanFvcoClick = true;
                                    fVCO4TextBox_Leave(fVCO4TextBox, e);
                                }
                                humanFvcoClick = false;
                            }
                        }
                    }
                    else if (pLL4MuxButton.status == MuxButton.DOWN)
                    {
                        // Power-down only disables and retitles the group box here. Any register
                        // change for the mux comes through the direct register combo set above.
                        pLL4GroupBox.Enabled = false;
                        pLL4GroupBox.Text = "PLL 4 Power Down";
                    }
                    // Runs for both states, so outputs are recomputed after power-up, power-down
                    // or a cancelled Fin recalculation.
                    RefreshOutputs();
                }
        }
        /// <summary>
        /// Hands the text to the wizard's integer validator on every change. This is skipped while
        /// Program.wizardForm is null.
        /// </summary>
        private void m4TextBox_TextChanged(object sender, EventArgs e)
        {
            if (Program.wizardForm != null) Program.wizardForm.ValidateIntegerTextBox(this.m4TextBox);
        }
        /// <summary>
        /// Commits a new M4 when focus leaves the box and the form is visible. It shares its logic
        /// with m4TextBox_KeyPress, which does the same on Enter.
        /// </summary>
        private void m4TextBox_Leave(object sender, EventArgs e)
        {
            // The outputs of the divider calculation are held here. i holds N4 and j holds M4,
            // while k, n and m receive the values later written to the P, Q and R boxes.
            uint i = 0;	//Variables needed for register calculation
            uint k = 0;
            uint m = 0;
            uint n = 0;
            double j = 0;

            try
            {
                if (this.Visible)
                {
                    // Empty text or the string "NaN" restores lastM4. Text equal to lastM4 skips
                    // all the work, so leaving the box with no edit writes nothing.
                    if (m4TextBox.Text == "" || m4TextBox.Text == "NaN")
                        m4TextBox.Text = this.lastM4;
                    else if (m4TextBox.Text != lastM4)
                    {
                        // M4 must be in 1..511 only while validation is ticked. With validation
                        // off, any numeric value goes on, and M4 = 0 would make the Fvco division
                        // below produce infinity.
                        if ((Convert.ToDouble(m4TextBox.Text) >= 1 && Convert.ToDouble(m4TextBox.Text) <= 511) || !Program.mainForm.validationCheckBox.Checked)
                        {
                            // The prospective VCO frequency is Fin × N4 / M4. Example: Fin 25, N4
                            // 400, M4 100 gives 100 MHz.
                            tempFVCO = (Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n4TextBox.Text) / Convert.ToDouble(m4TextBox.Text)));
                            // With validation on, the new M4 is accepted only if Fvco lands in
                            // 80..230 MHz.
                            if ((tempFVCO >= 80 && tempFVCO <= 230) || !Program.mainForm.validationCheckBox.Checked)
                            {
                                // The update runs only while flagfVco is 0. flagNandM stays at 1
                                // for the length of the update and is cleared again after it.
                                if (this.flagfVco == 0)
                                {
                                    this.flagNandM = 1;
                                    // The registers are untouched while no wizard form exists.
                                    // flagNandM is still raised and cleared, and lastM4 is not
                                    // updated.
                                    if (Program.wizardForm != null)
                                    {
                                        j = Convert.ToDouble(m4TextBox.Text);
                                        i = Convert.ToUInt32(n4TextBox.Text);
                                        // Fills k, n and m from N4 and M4. This file shows only
                                        // their use: k becomes P, n becomes Q and m becomes R.
                                        CalculatorForm.calculateP_Q_RAndFvco(i, j, ref k, ref n, ref m);
                                        // With a file being opened, the register image and Fvco
                                        // display are left alone here.
                                        if (this.fileOpenFlag == false)
                                        {
                                            // Which of the two PLL4 register sets is updated
                                            // depends on which group box in the direct register
                                            // view is drawn in RoyalBlue. Set 0 uses registers
                                            // 72..75 and set 1 uses 76..79. If neither is blue, no
                                            // register is written, but Fvco and the range combo
                                            // below still update.
                                            if (this.directRegisterForm.pLL4_0GroupBox.ForeColor == System.Drawing.Color.RoyalBlue)
                                            {
                                                this.directRegisterForm.pLL4R0TextBox.Text = System.Convert.ToString(m);
                                                this.directRegisterForm.pLL4P0TextBox.Text = System.Convert.ToString(k);
                                                this.directRegisterForm.pLL4Q0TextBox.Text = System.Convert.ToString(n);
                                                DevSelectForm.memory.ReadRegisterFromMemory(72, ref this.registerValue0);
                                                // Register 72 takes all eight bits from N4 bits
                                                // 11..4, replacing the value just read. Example: N4
                                                // 400 = 0x190 gives 0x19.
                                                registerValue0 = (i & 0xFF0) >> 4;
                                                DevSelectForm.memory.WriteRegisterToMemory(72, this.registerValue0);
                                                this.bitViewerForm.RefreshAllBits();
                                                if (this.lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(72, this.registerValue0,
                                                    ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }
                                                DevSelectForm.memory.ReadRegisterFromMemory(73, ref this.registerValue0);
                                                // The first step puts N4 bits 3..0 into the high
                                                // nibble and keeps the low nibble. The next step
                                                // then replaces the low nibble with R bits 8..5.
                                                // Example: N4 400 and R 100 (0x64) give 0x0 in the
                                                // high nibble and 3 in the low nibble, so 0x03.
                                                registerValue0 = registerValue0 & 0x0F | (i & 0x0F) << 4;
                                                registerValue0 = registerValue0 & 0xF0 | (m & 0x1E0) >> 5;
                                                DevSelectForm.memory.WriteRegisterToMemory(73, this.registerValue0);
                                                this.bitViewerForm.RefreshAllBits();
                                                if (this.lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(73, this.registerValue0,
                                                    ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }
                                                DevSelectForm.memory.ReadRegisterFromMemory(74, ref this.registerValue0);
                                                // Register 74 gets R bits 4..0 in bits 7..3. Q bits
                                                // 5..3 then go into bits 2..0. Example: R 100 and Q
                                                // 10 give (4 << 3) | 1 = 0x21.
                                                registerValue0 = registerValue0 & 0x07 | (m & 0x1f) << 3;
                                                registerValue0 = registerValue0 & 0xF8 | (n & 0x38) >> 3;
                                                DevSelectForm.memory.WriteRegisterToMemory(74, this.registerValue0);
                                                this.bitViewerForm.RefreshAllBits();
                                                if (this.lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(74, this.registerValue0,
                                                    ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }
                                                DevSelectForm.memory.ReadRegisterFromMemory(75, ref this.registerValue0);
                                                // Register 75 gets Q bits 2..0 in bits 7..5, then P
                                                // in bits 4..2. P is shifted without a mask, so only
                                                // P values up to 7 stay inside that field. Example:
                                                // Q 10 and P 2 give 0x40 | 0x08.
                                                registerValue0 = registerValue0 & 0x1F | (n & 0x07) << 5;
                                                registerValue0 = registerValue0 & 0xE3 | k << 2;
                                                // The range index written here is the combo
                                                // selection from before this edit. The combo is
                                                // recomputed further down from the new Fvco, and its
                                                // change, passed on to the direct register view's
                                                // range combo, writes the new range into these bits.
                                                registerValue0 = registerValue0 & 0xFC | (uint)this.fvco14ComboBox.SelectedIndex;
                                                // Write order matters only within each register.
                                                // Every register is fully merged before it is stored
                                                // and mirrored.
                                                DevSelectForm.memory.WriteRegisterToMemory(75, this.registerValue0);
                                                this.bitViewerForm.RefreshAllBits();
                                                if (this.lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(75, this.registerValue0,
                                                    ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }
                                            }
                                            else if (this.directRegisterForm.pLL4_1GroupBox.ForeColor == System.Drawing.Color.RoyalBlue)
                                            {
                                                // Same packing as configuration 0, shifted to
                                                // registers 76..79 and the R1, P1 and Q1 boxes.
                                                this.directRegisterForm.pLL4R1TextBox.Text = System.Convert.ToString(m);
                                                this.directRegisterForm.pLL4P1TextBox.Text = System.Convert.ToString(k);
                                                this.directRegisterForm.pLL4Q1TextBox.Text = System.Convert.ToString(n);
                                                DevSelectForm.memory.ReadRegisterFromMemory(76, ref this.registerValue0);
                                                registerValue0 = (i & 0xFF0) >> 4;
                                                DevSelectForm.memory.WriteRegisterToMemory(76, this.registerValue0);
                                                this.bitViewerForm.RefreshAllBits();
                                                if (this.lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(76, this.registerValue0,
                                                    ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }
                                                DevSelectForm.memory.ReadRegisterFromMemory(77, ref this.registerValue0);
                                                registerValue0 = registerValue0 & 0x0F | (i & 0x0F) << 4;
                                                registerValue0 = registerValue0 & 0xF0 | (m & 0x1E0) >> 5;
                                                DevSelectForm.memory.WriteRegisterToMemory(77, this.registerValue0);
                                                this.bitViewerForm.RefreshAllBits();
                                                if (this.lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(77, this.registerValue0,
                                                    ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }
                                                DevSelectForm.memory.ReadRegisterFromMemory(78, ref this.registerValue0);
                                                registerValue0 = registerValue0 & 0x07 | (m & 0x1f) << 3;
                                                registerValue0 = registerValue0 & 0xF8 | (n & 0x38) >> 3;
                                                DevSelectForm.memory.WriteRegisterToMemory(78, this.registerValue0);
                                                this.bitViewerForm.RefreshAllBits();
                                                if (this.lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(78, this.registerValue0,
                                                    ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }
                                                DevSelectForm.memory.ReadRegisterFromMemory(79, ref this.registerValue0);
                                                registerValue0 = registerValue0 & 0x1F | (n & 0x07) << 5;
                                                registerValue0 = registerValue0 & 0xE3 | k << 2;
                                                // As in the configuration 0 branch, the range bits
                                                // written here come from the combo before it is
                                                // recomputed below.
                                                registerValue0 = registerValue0 & 0xFC | (uint)this.fvco14ComboBox.SelectedIndex;
                                                DevSelectForm.memory.WriteRegisterToMemory(79, this.registerValue0);
                                                this.bitViewerForm.RefreshAllBits();
                                                if (this.lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(79, this.registerValue0,
                                                    ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }
                                            }
                                            // Fvco is recomputed from N4 and M4 for display. It is
                                            // stored as the new fallback together with lastM4, so
                                            // later edits compare against this accepted pair.
                                            this.fVCO4TextBox.Text = Convert.ToString((Convert.ToDouble(this.FinTextBox.Text) * ((double)i / j)));
                                            this.lastFVCO4 = fVCO4TextBox.Text;
                                            this.lastM4 = m4TextBox.Text;
                                            // Chooses the VCO range index from the new Fvco: below
                                            // 125 gives 0, 125 to under 150 gives 1, 150 to under
                                            // 175 gives 2, and 175 or more gives 3. Example: 100
                                            // MHz selects 0 and 200 MHz selects 3.
                                            if (Convert.ToDouble(this.FinTextBox.Text) * ((double)i / j) < 125)
                                                this.fvco14ComboBox.SelectedIndex = 0;
                                            else if (Convert.ToDouble(this.FinTextBox.Text) * ((double)i / j) >= 125 & Convert.ToDouble(this.FinTextBox.Text) * ((double)i / j) < 150)
                                                this.fvco14ComboBox.SelectedIndex = 1;
                                            else if (Convert.ToDouble(this.FinTextBox.Text) * ((double)i / j) >= 150 & Convert.ToDouble(this.FinTextBox.Text) * ((double)i / j) < 175)
                                                this.fvco14ComboBox.SelectedIndex = 2;
                                            else if (Convert.ToDouble(this.FinTextBox.Text) * ((double)i / j) >= 175)
                                                this.fvco14ComboBox.SelectedIndex = 3;

                                            // Output frequencies are recomputed after the register
                                            // image and range combo are up to date.
                                            RefreshOutputs();
                                        }
                                    }
                                }
                                // Runs even when flagfVco blocked the update, so the flag never
                                // stays raised past this handler.
                                this.flagNandM = 0;
                            }
                            else
                            {
                                // The rejected Fvco is shown in the message, and M4 goes back to
                                // its last accepted value. No register is touched.
                                MessageBox.Show("FVCO4 = " + tempFVCO + ", value is out of range (80MHz - 230 MHz)");
                                m4TextBox.Text = this.lastM4;
                            }
                        }
                        else
                        {
                            MessageBox.Show("M4 = " + m4TextBox.Text + ", value is out of range (1 - 511).");
                            m4TextBox.Text = this.lastM4;
                        }
                    }
                    // Cleared whenever the form is visible, including when the edit was rejected
                    // or unchanged. This ends the flag set by m4TextBox_KeyPress.
                    humanClick = false;
                }
            }
            catch
            {}
        }
        /// <summary>
        /// Commits M4 when Enter is pressed, with the same checks and register packing as
        /// m4TextBox_Leave. Unlike that handler, it does not require the form to be visible.
        /// </summary>
        private void m4TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            uint i = 0; //Variables needed for register calculation
            uint k = 0;
            uint m = 0;
            uint n = 0;
            double j = 0;
            // Set just before it is tested, so the check below always passes here. The flag stays
            // true after this handler and is cleared by m4TextBox_Leave.
            humanClick = true;
            try
            {
                if (humanClick)
                {
                    if (e.KeyChar == '\r')
                    {
                        // Empty text, "NaN" or text equal to lastM4 leads to no register work, as
                        // in the leave handler.
                        if (m4TextBox.Text == "" || m4TextBox.Text == "NaN")
                            m4TextBox.Text = this.lastM4;
                        else if (m4TextBox.Text != lastM4)
                        {
                            if ((Convert.ToDouble(m4TextBox.Text) >= 1 && Convert.ToDouble(m4TextBox.Text) <= 511) || !Program.mainForm.validationCheckBox.Checked)
                            {
                                tempFVCO = (Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n4TextBox.Text) / Convert.ToDouble(m4TextBox.Text)));
                                if ((tempFVCO >= 80 && tempFVCO <= 230) || !Program.mainForm.validationCheckBox.Checked)
                                {
                                    if (this.flagfVco == 0)
                                    {
                                        this.flagNandM = 1;
                                        if (Program.wizardForm != null)
                                        {
                                            j = Convert.ToDouble(m4TextBox.Text);
                                            i = Convert.ToUInt32(n4TextBox.Text);
                                            // Same calculation as in the leave handler: k, n and m
                                            // come back holding the P, Q and R values for this N4
                                            // and M4.
                                            CalculatorForm.calculateP_Q_RAndFvco(i, j, ref k, ref n, ref m);
                                            if (this.fileOpenFlag == false)
                                            {
                                                // The set chosen is again set 0 if its group box is
                                                // RoyalBlue, otherwise set 1 if its group box is
                                                // RoyalBlue, otherwise neither.
                                                if (this.directRegisterForm.pLL4_0GroupBox.ForeColor == System.Drawing.Color.RoyalBlue)
                                                {
                                                    this.directRegisterForm.pLL4R0TextBox.Text = System.Convert.ToString(m);
                                                    this.directRegisterForm.pLL4P0TextBox.Text = System.Convert.ToString(k);
                                                    this.directRegisterForm.pLL4Q0TextBox.Text = System.Convert.ToString(n);
                                                    DevSelectForm.memory.ReadRegisterFromMemory(72, ref this.registerValue0);
                                                    registerValue0 = (i & 0xFF0) >> 4;
                                                    DevSelectForm.memory.WriteRegisterToMemory(72, this.registerValue0);
                                                    this.bitViewerForm.RefreshAllBits();
                                                    if (this.lifeUpdateCheckBox.Checked)
                                                    {
                                                        DevSelectForm.memory.WriteRegisterToEVM(72, this.registerValue0,
                                                        ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                    }
                                                    DevSelectForm.memory.ReadRegisterFromMemory(73, ref this.registerValue0);
                                                    registerValue0 = registerValue0 & 0x0F | (i & 0x0F) << 4;
                                                    registerValue0 = registerValue0 & 0xF0 | (m & 0x1E0) >> 5;
                                                    DevSelectForm.memory.WriteRegisterToMemory(73, this.registerValue0);
                                                    this.bitViewerForm.RefreshAllBits();
                                                    if (this.lifeUpdateCheckBox.Checked)
                                                    {
                                                        DevSelectForm.memory.WriteRegisterToEVM(73, this.registerValue0,
                                                        ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                    }
                                                    DevSelectForm.memory.ReadRegisterFromMemory(74, ref this.registerValue0);
                                                    registerValue0 = registerValue0 & 0x07 | (m & 0x1f) << 3;
                                                    registerValue0 = registerValue0 & 0xF8 | (n & 0x38) >> 3;
                                                    DevSelectForm.memory.WriteRegisterToMemory(74, this.registerValue0);
                                                    this.bitViewerForm.RefreshAllBits();
                                                    if (this.lifeUpdateCheckBox.Checked)
                                                    {
                                                        DevSelectForm.memory.WriteRegisterToEVM(74, this.registerValue0,
                                                        ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                    }
                                                    DevSelectForm.memory.ReadRegisterFromMemory(75, ref this.registerValue0);
                                                    registerValue0 = registerValue0 & 0x1F | (n & 0x07) << 5;
                                                    registerValue0 = registerValue0 & 0xE3 | k << 2;
                                                    // The range bits use the combo selection from before
                                                    // this edit, which is recomputed further down.
                                                    registerValue0 = registerValue0 & 0xFC | (uint)this.fvco14ComboBox.SelectedIndex;
                                                    DevSelectForm.memory.WriteRegisterToMemory(75, this.registerValue0);
                                                    this.bitViewerForm.RefreshAllBits();
                                                    if (this.lifeUpdateCheckBox.Checked)
                                                    {
                                                        DevSelectForm.memory.WriteRegisterToEVM(75, this.registerValue0,
                                                        ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                    }
                                                }
                                                else if (this.directRegisterForm.pLL4_1GroupBox.ForeColor == System.Drawing.Color.RoyalBlue)
                                                {
                                                    this.directRegisterForm.pLL4R1TextBox.Text = System.Convert.ToString(m);
                                                    this.directRegisterForm.pLL4P1TextBox.Text = System.Convert.ToString(k);
                                                    this.directRegisterForm.pLL4Q1TextBox.Text = System.Convert.ToString(n);
                                                    DevSelectForm.memory.ReadRegisterFromMemory(76, ref this.registerValue0);
                                                    registerValue0 = (i & 0xFF0) >> 4;
                                                    DevSelectForm.memory.WriteRegisterToMemory(76, this.registerValue0);
                                                    this.bitViewerForm.RefreshAllBits();
                                                    if (this.lifeUpdateCheckBox.Checked)
                                                    {
                                                        DevSelectForm.memory.WriteRegisterToEVM(76, this.registerValue0,
                                                        ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                    }
                                                    DevSelectForm.memory.ReadRegisterFromMemory(77, ref this.registerValue0);
                                                    registerValue0 = registerValue0 & 0x0F | (i & 0x0F) << 4;
                                                    registerValue0 = registerValue0 & 0xF0 | (m & 0x1E0) >> 5;
                                                    DevSelectForm.memory.WriteRegisterToMemory(77, this.registerValue0);
                                                    this.bitViewerForm.RefreshAllBits();
                                                    if (this.lifeUpdateCheckBox.Checked)
                                                    {
                                                        DevSelectForm.memory.WriteRegisterToEVM(77, this.registerValue0,
                                                        ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                    }
                                                    DevSelectForm.memory.ReadRegisterFromMemory(78, ref this.registerValue0);
                                                    registerValue0 = registerValue0 & 0x07 | (m & 0x1f) << 3;
                                                    registerValue0 = registerValue0 & 0xF8 | (n & 0x38) >> 3;
                                                    DevSelectForm.memory.WriteRegisterToMemory(78, this.registerValue0);
                                                    this.bitViewerForm.RefreshAllBits();
                                                    if (this.lifeUpdateCheckBox.Checked)
                                                    {
                                                        DevSelectForm.memory.WriteRegisterToEVM(78, this.registerValue0,
                                                        ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                    }
                                                    DevSelectForm.memory.ReadRegisterFromMemory(79, ref this.registerValue0);
                                                    registerValue0 = registerValue0 & 0x1F | (n & 0x07) << 5;
                                                    registerValue0 = registerValue0 & 0xE3 | k << 2;
                                                    registerValue0 = registerValue0 & 0xFC | (uint)this.fvco14ComboBox.SelectedIndex;
                                                    DevSelectForm.memory.WriteRegisterToMemory(79, this.registerValue0);
                                                    this.bitViewerForm.RefreshAllBits();
                                                    if (this.lifeUpdateCheckBox.Checked)
                                                    {
                                                        DevSelectForm.memory.WriteRegisterToEVM(79, this.registerValue0,
                                                        ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                    }
                                                }

                                                // Displays Fin × N4 / M4 and records both the Fvco
                                                // and the M4 value as the new fallbacks.
                                                this.fVCO4TextBox.Text = Convert.ToString((Convert.ToDouble(this.FinTextBox.Text) * ((double)i / j)));
                                                this.lastFVCO4 = fVCO4TextBox.Text;
                                                this.lastM4 = m4TextBox.Text;
                                                // Same range thresholds as the leave handler: 125,
                                                // 150 and 175 MHz split the four indices.
                                                if (Convert.ToDouble(this.FinTextBox.Text) * ((double)i / j) < 125)
                                                    this.fvco14ComboBox.SelectedIndex = 0;
                                                else if (Convert.ToDouble(this.FinTextBox.Text) * ((double)i / j) >= 125 & Convert.ToDouble(this.FinTextBox.Text) * ((double)i / j) < 150)
                                                    this.fvco14ComboBox.SelectedIndex = 1;
                                                else if (Convert.ToDouble(this.FinTextBox.Text) * ((double)i / j) >= 150 & Convert.ToDouble(this.FinTextBox.Text) * ((double)i / j) < 175)
                                                    this.fvco14ComboBox.SelectedIndex = 2;
                                                else if (Convert.ToDouble(this.FinTextBox.Text) * ((double)i / j) >= 175)
                                                    this.fvco14ComboBox.SelectedIndex = 3;

                                                RefreshOutputs();
                                            }
                                        }
                                    }
                                    // flagNandM returns to 0 on every path that got past both
                                    // range checks.
                                    this.flagNandM = 0;
                                }
                                else
                                {
                                    MessageBox.Show("FVCO4 = " + tempFVCO + ", value is out of range (80MHz - 230 MHz)");
                                    m4TextBox.Text = this.lastM4;
                                }
                            }
                            else
                            {
                                MessageBox.Show("M4 = " + m4TextBox.Text + ", value is out of range (1 - 511).");
                                m4TextBox.Text = this.lastM4;
                            }
                        }
                    }
                }
            }
            catch
            {}
        }
		
		/// <summary>
		/// Applies the wizard's integer check to N4 as it is typed. This is skipped while no wizard
		/// form exists.
		/// </summary>
		private void n4TextBox_TextChanged(object sender, EventArgs e)
		{
			if(Program.wizardForm != null) Program.wizardForm.ValidateIntegerTextBox(this.n4TextBox);
		}
	}
}
