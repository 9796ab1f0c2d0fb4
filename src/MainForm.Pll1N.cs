/*
 * Checks a new PLL1 N value typed into n1TextBox, either when the box loses focus or when Enter is
 * pressed, and spreads it into the register image held by DevSelectForm.memory. Both handlers test
 * N against 1..4095 and the VCO frequency Fin·N/M against 80..230. On failure they show a message
 * and restore lastN1. On success they write N and the derived P, Q and R into bit fields of
 * registers 24–27 or 28–31, depending on which register set is colored RoyalBlue on
 * directRegisterForm. After each register write they refresh the bit viewer and, when
 * lifeUpdateCheckBox is checked, send that register to the board; then they update the VCO text,
 * lastN1 and the band combo, whose change handler mirrors the band into directRegisterForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CDCE949Project
{
    public partial class MainForm : Form
    {
        #region "n1TextBox"

        #region "Leave"
        /// <summary>
        /// Runs when n1TextBox loses focus. It acts only while the form is visible, and writes
        /// registers only when the text differs from lastN1, so leaving the box again without an
        /// edit changes nothing.
        /// </summary>
        private void n1TextBox_Leave(object sender, EventArgs e)
        {
            try
            {
                if (this.Visible)
                {
                    #region

                    // Empty or "NaN" text is not treated as an error: the last accepted N is put
                    // back silently and nothing is written.
                    if ((n1TextBox.Text == "") || (n1TextBox.Text == "NaN")) n1TextBox.Text = lastN1;
                    else
                    {
                        // The range test uses the double value of the text, so it runs before any
                        // integer conversion of N further down.
                        if ((Convert.ToDouble(n1TextBox.Text) >= 1) && (Convert.ToDouble(n1TextBox.Text) <= 4095))
                        {
                            // tempFVCO is the VCO frequency for the proposed N, Fin·N/M; for
                            // example Fin 25, N 24 and M 4 give 150. It is kept in a field so the
                            // range message below can show it.
                            tempFVCO = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n1TextBox.Text) / Convert.ToDouble(m1TextBox.Text));
                            // When validationCheckBox on the main form is unchecked, the 80..230
                            // test is skipped and any N in 1..4095 goes on to be written.
                            if ((tempFVCO >= 80 && tempFVCO <= 230) || (!Program.mainForm.validationCheckBox.Checked))
                            {
                                // With no wizardForm, no register is written and lastN1 is not
                                // updated either.
                                if (Program.wizardForm != null)
                                {
                                    // lastN1 changes only after a successful write, so this
                                    // comparison is against the last accepted value, not the last
                                    // typed one.
                                    if (n1TextBox.Text != lastN1)
                                    {
                                        #region "PLL1 has n0, q0, r0"

                                        // The RoyalBlue fore color on directRegisterForm marks the
                                        // active PLL1 register set. Set 0 is tested first and wins
                                        // if both are colored. If neither is, no register is
                                        // written, but the VCO text, lastN1 and band below are
                                        // still updated.
                                        if (directRegisterForm.pLL1_0GroupBox.ForeColor == Color.RoyalBlue)
                                        {
                                            #region "Write n0"

                                            // Keeps directRegisterForm's N field and its
                                            // last-value copy in step with the main form.
                                            directRegisterForm.pLL1N0TextBox.Text = n1TextBox.Text;
                                            directRegisterForm.lastN1_0 = n1TextBox.Text;

                                            DevSelectForm.memory.ReadRegisterFromMemory(24, ref registerValue0);
                                            // Register 24 takes N bits 11..4 as its whole value,
                                            // and the value read just before plays no part in it.
                                            // For N 300 (0x12C) this stores 0x12.
                                            registerValue0 = (Convert.ToUInt32(n1TextBox.Text) & 0xFF0) >> 4;
                                            DevSelectForm.memory.WriteRegisterToMemory(24, registerValue0);

                                            // The bit viewer is refreshed after each memory write,
                                            // so it shows the image as it now stands.
                                            bitViewerForm.RefreshAllBits();

                                            // The board is written only when live update is on.
                                            // Otherwise only the memory image changes, and the
                                            // board keeps its old register value.
                                            if (lifeUpdateCheckBox.Checked)
                                            {
                                                // The register goes out through the handle of the
                                                // currently selected device, picked by deviceIndex.
                                                DevSelectForm.memory.WriteRegisterToEVM(24, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            DevSelectForm.memory.ReadRegisterFromMemory(25, ref registerValue0);
                                            // N bits 3..0 go to bits 7..4 of register 25, while
                                            // mask 0xF keeps bits 3..0, which the R write below
                                            // fills. For N 300 the upper nibble becomes 0xC.
                                            registerValue0 = (registerValue0 & 0xF) | ((Convert.ToUInt32(n1TextBox.Text)) & 0xF) << 4;
                                            DevSelectForm.memory.WriteRegisterToMemory(25, registerValue0);

                                            Program.mainForm.bitViewerForm.RefreshAllBits();

                                            if (lifeUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(25, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

                                            }

                                            #endregion

                                            #region "Write q0,r0"

                                            // i is the prescale P, k the quotient Q and m the
                                            // remainder R, chosen so that N·2^P = Q·M + R.
                                            UInt32 i, k, m;

                                            // P is 4 minus the whole part of log2(N/M), not below 0, so that
                                            // N·2^P/M falls near 16..31. For example, N 100 and M
                                            // 10 give log2(10) ≈ 3.32, so P = 1. N 150 and M 7
                                            // give log2(21.4) ≈ 4.42, so P = 0.
                                            i = (UInt32)Math.Max(0, 4 - (int)(Math.Log(((Convert.ToDouble(n1TextBox.Text) / Convert.ToDouble(m1TextBox.Text)))) / Math.Log(2)));
                                            // Q is the whole part of N·2^P/M. For N 100, M 10 and
                                            // P 1, 200/10 gives Q 20. For N 150, M 7 and P 0,
                                            // 150/7 ≈ 21.4 gives Q 21.
                                            k = (UInt32)(Convert.ToDouble(n1TextBox.Text) * Math.Pow(2, i) / Convert.ToDouble(m1TextBox.Text));
                                            // R is what remains of N·2^P after Q·M, so 0 ≤ R < M.
                                            // For N 150 and M 7, 150 − 147 gives R 3; for N 100
                                            // and M 10, R is 0.
                                            m = (UInt32)(Convert.ToDouble(n1TextBox.Text) * Math.Pow(2, i) - Convert.ToDouble(m1TextBox.Text) * k);

                                            // The computed fields are shown on directRegisterForm
                                            // and then read back from these text boxes by the
                                            // register writes below, so the registers get exactly
                                            // what is displayed.
                                            directRegisterForm.pLL1R0TextBox.Text = Convert.ToString(m);
                                            directRegisterForm.pLL1Q0TextBox.Text = Convert.ToString(k);
                                            directRegisterForm.pLL1P0TextBox.Text = Convert.ToString(i);

                                            // Stores the new P, Q and R as directRegisterForm's
                                            // last accepted values for set 0, next to lastN1_0 set
                                            // above.
                                            directRegisterForm.lastR1_0 = directRegisterForm.pLL1R0TextBox.Text;
                                            directRegisterForm.lastQ1_0 = directRegisterForm.pLL1Q0TextBox.Text;
                                            directRegisterForm.lastP1_0 = directRegisterForm.pLL1P0TextBox.Text;

                                            // Register 25 is read again so that the N nibble just
                                            // written to bits 7..4 survives the mask 0xF0.
                                            DevSelectForm.memory.ReadRegisterFromMemory(25, ref registerValue0);
                                            // R bits 8..5 go to bits 3..0 of register 25. For R
                                            // 300 (0x12C) that nibble is 0x9; for any R below 32
                                            // it is 0.
                                            registerValue0 = (registerValue0 & 0xF0) | ((Convert.ToUInt32(directRegisterForm.pLL1R0TextBox.Text) & 0x1E0) >> 5);
                                            DevSelectForm.memory.WriteRegisterToMemory(25, registerValue0);

                                            Program.mainForm.bitViewerForm.RefreshAllBits();

                                            if (lifeUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(25, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

                                            }

                                            DevSelectForm.memory.ReadRegisterFromMemory(26, ref registerValue0);
                                            // R bits 4..0 go to bits 7..3 of register 26, and bits
                                            // 2..0 are kept for Q. For R 3 this places 0x18.
                                            registerValue0 = (registerValue0 & 0x07) | ((Convert.ToUInt32(directRegisterForm.pLL1R0TextBox.Text) & 0x1F) << 3);
                                            DevSelectForm.memory.WriteRegisterToMemory(26, registerValue0);

                                            Program.mainForm.bitViewerForm.RefreshAllBits();

                                            if (lifeUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(26, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

                                            }

                                            // Register 26 is read again so that the R bits just
                                            // written to bits 7..3 survive the mask 0xF8.
                                            DevSelectForm.memory.ReadRegisterFromMemory(26, ref registerValue0);
                                            // Q bits 5..3 go to bits 2..0 of register 26. For Q 21
                                            // (0b010101) this is 0b010.
                                            registerValue0 = (registerValue0 & 0xF8) | ((Convert.ToUInt32(directRegisterForm.pLL1Q0TextBox.Text) & 0x38) >> 3);
                                            DevSelectForm.memory.WriteRegisterToMemory(26, registerValue0);

                                            Program.mainForm.bitViewerForm.RefreshAllBits();

                                            if (lifeUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(26, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

                                            }

                                            DevSelectForm.memory.ReadRegisterFromMemory(27, ref registerValue0);
                                            // Q bits 2..0 go to bits 7..5 of register 27, and bits
                                            // 4..0 are kept. For Q 21, 0b101 gives 0xA0 in the top
                                            // bits.
                                            registerValue0 = (registerValue0 & 0x1F) | ((Convert.ToUInt32(directRegisterForm.pLL1Q0TextBox.Text) & 0x07) << 5);
                                            DevSelectForm.memory.WriteRegisterToMemory(27, registerValue0);

                                            Program.mainForm.bitViewerForm.RefreshAllBits();

                                            if (lifeUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(27, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            // Register 27 is read again so that the Q bits just
                                            // placed in bits 7..5 are kept. For P 1, bits 4..2
                                            // become 0b001, adding 0x04.
                                            DevSelectForm.memory.ReadRegisterFromMemory(27, ref registerValue0);
                                            // Clearing with 0xE3 empties bits 4..2, and P bits
                                            // 2..0 are placed there. Bits 1..0 are kept.
                                            registerValue0 = (registerValue0 & 0xE3) | ((Convert.ToUInt32(directRegisterForm.pLL1P0TextBox.Text) & 0x07) << 2);
                                            DevSelectForm.memory.WriteRegisterToMemory(27, registerValue0);

                                            Program.mainForm.bitViewerForm.RefreshAllBits();

                                            if (lifeUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(27, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            #endregion

                                        }

                                        #endregion

                                        #region "PLL1 has n1, q1, r1"

                                        else if (directRegisterForm.pLL1_1GroupBox.ForeColor == Color.RoyalBlue)
                                        {
                                            #region "Write n1"

                                            // Set 1 uses the same layout as set 0, four registers
                                            // higher: N goes to 28 and 29, R to 29 and 30, Q to 30
                                            // and 31, and P to 31.
                                            directRegisterForm.pLL1N1TextBox.Text = n1TextBox.Text;
                                            directRegisterForm.lastN1_1 = n1TextBox.Text;

                                            DevSelectForm.memory.ReadRegisterFromMemory(28, ref registerValue0);
                                            // As with register 24, register 28 gets N bits 11..4
                                            // as its whole value; for N 4095 that is 0xFF.
                                            registerValue0 = (Convert.ToUInt32(n1TextBox.Text) & 0xFF0) >> 4;
                                            DevSelectForm.memory.WriteRegisterToMemory(28, registerValue0);

                                            bitViewerForm.RefreshAllBits();

                                            if (lifeUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(28, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

                                            }

                                            DevSelectForm.memory.ReadRegisterFromMemory(29, ref registerValue0);
                                            // N bits 3..0 go to bits 7..4 of register 29, and bits
                                            // 3..0 are left for R bits 8..5.
                                            registerValue0 = (registerValue0 & 0xF) | ((Convert.ToUInt32(n1TextBox.Text)) & 0xF) << 4;
                                            DevSelectForm.memory.WriteRegisterToMemory(29, registerValue0);

                                            Program.mainForm.bitViewerForm.RefreshAllBits();

                                            if (lifeUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(29, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

                                            }
                                            #endregion

                                            #region "Write q1,r1"

                                            UInt32 i, k, m;

                                            // P, Q and R are worked out as for set 0. When N/M is
                                            // below 1 the log is negative: for N 5 and M 10, log2
                                            // 0.5 is −1, so P is 5, Q is 160/10 = 16 and R is 0.
                                            i = (UInt32)Math.Max(0, 4 - (int)(Math.Log(((Convert.ToDouble(n1TextBox.Text) / Convert.ToDouble(m1TextBox.Text)))) / Math.Log(2)));
                                            k = (UInt32)(Convert.ToDouble(n1TextBox.Text) * Math.Pow(2, i) / Convert.ToDouble(m1TextBox.Text));
                                            m = (UInt32)(Convert.ToDouble(n1TextBox.Text) * Math.Pow(2, i) - Convert.ToDouble(m1TextBox.Text) * k);

                                            directRegisterForm.pLL1R1TextBox.Text = Convert.ToString(m);
                                            directRegisterForm.pLL1Q1TextBox.Text = Convert.ToString(k);
                                            directRegisterForm.pLL1P1TextBox.Text = Convert.ToString(i);

                                            directRegisterForm.lastR1_1 = directRegisterForm.pLL1R1TextBox.Text;
                                            directRegisterForm.lastQ1_1 = directRegisterForm.pLL1Q1TextBox.Text;
                                            directRegisterForm.lastP1_1 = directRegisterForm.pLL1P1TextBox.Text;


                                            DevSelectForm.memory.ReadRegisterFromMemory(29, ref registerValue0);
                                            // R bits 8..5 go to bits 3..0 of register 29, which
                                            // was read back so the N nibble written above stays in
                                            // bits 7..4.
                                            registerValue0 = (registerValue0 & 0xF0) | ((Convert.ToUInt32(directRegisterForm.pLL1R1TextBox.Text) & 0x1E0) >> 5);
                                            DevSelectForm.memory.WriteRegisterToMemory(29, registerValue0);

                                            Program.mainForm.bitViewerForm.RefreshAllBits();

                                            if (lifeUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(29, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

                                            }

                                            DevSelectForm.memory.ReadRegisterFromMemory(30, ref registerValue0);
                                            // R bits 4..0 go to bits 7..3 of register 30, and bits
                                            // 2..0 are kept for Q.
                                            registerValue0 = (registerValue0 & 0x07) | ((Convert.ToUInt32(directRegisterForm.pLL1R1TextBox.Text) & 0x1F) << 3);
                                            DevSelectForm.memory.WriteRegisterToMemory(30, registerValue0);

                                            Program.mainForm.bitViewerForm.RefreshAllBits();

                                            if (lifeUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(30, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

                                            }

                                            // Register 30 is read again so the R bits survive; Q
                                            // bits 5..3 then fill bits 2..0.
                                            DevSelectForm.memory.ReadRegisterFromMemory(30, ref registerValue0);
                                            registerValue0 = (registerValue0 & 0xF8) | ((Convert.ToUInt32(directRegisterForm.pLL1Q1TextBox.Text) & 0x38) >> 3);
                                            DevSelectForm.memory.WriteRegisterToMemory(30, registerValue0);

                                            Program.mainForm.bitViewerForm.RefreshAllBits();

                                            if (lifeUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(30, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

                                            }

                                            DevSelectForm.memory.ReadRegisterFromMemory(31, ref registerValue0);
                                            // Q bits 2..0 go to bits 7..5 of register 31, and the
                                            // lower five bits are kept for P and the bits below
                                            // it.
                                            registerValue0 = (registerValue0 & 0x1F) | ((Convert.ToUInt32(directRegisterForm.pLL1Q1TextBox.Text) & 0x07) << 5);
                                            DevSelectForm.memory.WriteRegisterToMemory(31, registerValue0);

                                            Program.mainForm.bitViewerForm.RefreshAllBits();

                                            if (lifeUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(31, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            // Register 31 is read again so the Q bits in 7..5 are
                                            // kept before P is placed.
                                            DevSelectForm.memory.ReadRegisterFromMemory(31, ref registerValue0);
                                            // P bits 2..0 are stored, in bits 4..2, and bits 1..0
                                            // are kept.
                                            registerValue0 = (registerValue0 & 0xE3) | ((Convert.ToUInt32(directRegisterForm.pLL1P1TextBox.Text) & 0x07) << 2);
                                            DevSelectForm.memory.WriteRegisterToMemory(31, registerValue0);

                                            Program.mainForm.bitViewerForm.RefreshAllBits();

                                            if (lifeUpdateCheckBox.Checked)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(31, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            #endregion

                                        }

                                    #endregion

                                        // The shown VCO frequency is recomputed from the accepted
                                        // N. Setting this text fires fVCO1TextBox_TextChanged,
                                        // which runs the wizard's numeric check on it.
                                        fVCO1TextBox.Text = Convert.ToString(Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n1TextBox.Text) / Convert.ToDouble(m1TextBox.Text)));
                                        lastFVCO1 = fVCO1TextBox.Text;
                                        // lastN1 is set only here, after the registers are
                                        // written. This N becomes the value restored on later bad
                                        // input and the baseline for the unchanged-text test.
                                        lastN1 = n1TextBox.Text;

                                        #region

                                        // Picks the VCO band index from Fin·N/M: below 125 gives
                                        // 0, 125 to under 150 gives 1, 150 to under 175 gives 2,
                                        // and 175 and up gives 3. Fin 25, N 24 and M 4 give 150,
                                        // so index 2. Changing the index fires
                                        // fvco11ComboBox_SelectedIndexChanged.
                                        if (Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n1TextBox.Text) / Convert.ToDouble(m1TextBox.Text)) < 125)
                                            fvco11ComboBox.SelectedIndex = 0;
                                        else if ((Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n1TextBox.Text) / Convert.ToDouble(m1TextBox.Text)) >= 125) & (Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n1TextBox.Text) / Convert.ToDouble(m1TextBox.Text)) < 150))
                                            fvco11ComboBox.SelectedIndex = 1;
                                        else if ((Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n1TextBox.Text) / Convert.ToDouble(m1TextBox.Text)) >= 150) & (Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n1TextBox.Text) / Convert.ToDouble(m1TextBox.Text)) < 175))
                                            fvco11ComboBox.SelectedIndex = 2;
                                        else if (Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n1TextBox.Text) / Convert.ToDouble(m1TextBox.Text)) >= 175)
                                            fvco11ComboBox.SelectedIndex = 3;
                                        // Runs after the VCO text, lastN1 and the band are all
                                        // set.
                                        RefreshOutputs();

                                        #endregion

                                    }
                                }

                            }
                            else
                            {
                                // The message shows the computed frequency. The text goes back to
                                // lastN1, so no register changes.
                                MessageBox.Show("FVCO1 = " + tempFVCO + ", value is out of range (80MHz - 230 MHz)");
                                n1TextBox.Text = lastN1;

                            }

                        }
                        else
                        {
                            // An N outside 1..4095, such as 0 or 5000, is reported and replaced
                            // with lastN1 before any VCO test runs.
                            MessageBox.Show("N1 = " + n1TextBox.Text + ", value is out of range (1 - 4095).");
                            n1TextBox.Text = lastN1;
                        }
                    }



                    // humanClick is cleared on every Leave while the form is visible, whichever
                    // branch ran, unless an exception ended the handler first. The Enter handler
                    // below does not touch it.
                    humanClick = false;
                    #endregion
                }
            }
            catch
            {
            }
        }
        #endregion


        #region "KeyPress"
        /// <summary>
        /// Pressing Enter in n1TextBox runs the same checks and register writes as leaving the box;
        /// every other key passes through with no action.
        /// </summary>
        private void n1TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // As in the Leave handler, any exception ends this handler with no message and leaves
            // the typed text in place.
            try
            {
                if (this.Visible)
                {
                    #region

                    // Key code 13 is the carriage return sent by Enter.
                    if (e.KeyChar == 13)
                    {



                        // Empty or "NaN" text is restored from lastN1, the same as on leave.
                        if ((n1TextBox.Text == "") || (n1TextBox.Text == "NaN")) n1TextBox.Text = lastN1;
                        else
                        {
                            // Same 1..4095 test on the double value as in the Leave handler.
                            if ((Convert.ToDouble(n1TextBox.Text) >= 1) && (Convert.ToDouble(n1TextBox.Text) <= 4095))
                            {
                                tempFVCO = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n1TextBox.Text) / Convert.ToDouble(m1TextBox.Text));
                                // Unlike the Leave handler, there is no validationCheckBox bypass
                                // here, so Enter always enforces the 80..230 range.
                                if ((tempFVCO >= 80 && tempFVCO <= 230))
                                {
                                    if (Program.wizardForm != null)
                                    {
                                        // Pressing Enter again on an unchanged N writes nothing.
                                        if (n1TextBox.Text != lastN1)
                                        {
                                            #region "PLL1 has n0, q0, r0"

                                            // Set 0 takes precedence over set 1, as on leave.
                                            if (directRegisterForm.pLL1_0GroupBox.ForeColor == Color.RoyalBlue)
                                            {
                                                #region "Write n0"

                                                directRegisterForm.pLL1N0TextBox.Text = n1TextBox.Text;
                                                directRegisterForm.lastN1_0 = n1TextBox.Text;

                                                DevSelectForm.memory.ReadRegisterFromMemory(24, ref registerValue0);
                                                // Register 24 gets N bits 11..4 as its whole value;
                                                // for example N 4095 gives 0xFF.
                                                registerValue0 = (Convert.ToUInt32(n1TextBox.Text) & 0xFF0) >> 4;
                                                DevSelectForm.memory.WriteRegisterToMemory(24, registerValue0);

                                                bitViewerForm.RefreshAllBits();

                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(24, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                DevSelectForm.memory.ReadRegisterFromMemory(25, ref registerValue0);
                                                // N bits 3..0 go to bits 7..4 of register 25,
                                                // keeping bits 3..0 for R.
                                                registerValue0 = (registerValue0 & 0xF) | ((Convert.ToUInt32(n1TextBox.Text)) & 0xF) << 4;
                                                DevSelectForm.memory.WriteRegisterToMemory(25, registerValue0);

                                                Program.mainForm.bitViewerForm.RefreshAllBits();

                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(25, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

                                                }

                                                #endregion

                                                #region "Write q0,r0"

                                                UInt32 i, k, m;

                                                // Same P rule as the Leave handler. For N 40 and M
                                                // 3, log2 13.3 ≈ 3.74 truncates to 3, so P is 1.
                                                i = (UInt32)Math.Max(0, 4 - (int)(Math.Log(((Convert.ToDouble(n1TextBox.Text) / Convert.ToDouble(m1TextBox.Text)))) / Math.Log(2)));
                                                // With that P, Q is 80/3 truncated, which is 26.
                                                k = (UInt32)(Convert.ToDouble(n1TextBox.Text) * Math.Pow(2, i) / Convert.ToDouble(m1TextBox.Text));
                                                // In the same example, R is 80 − 78 = 2.
                                                m = (UInt32)(Convert.ToDouble(n1TextBox.Text) * Math.Pow(2, i) - Convert.ToDouble(m1TextBox.Text) * k);

                                                directRegisterForm.pLL1R0TextBox.Text = Convert.ToString(m);
                                                directRegisterForm.pLL1Q0TextBox.Text = Convert.ToString(k);
                                                directRegisterForm.pLL1P0TextBox.Text = Convert.ToString(i);

                                                directRegisterForm.lastR1_0 = directRegisterForm.pLL1R0TextBox.Text;
                                                directRegisterForm.lastQ1_0 = directRegisterForm.pLL1Q0TextBox.Text;
                                                directRegisterForm.lastP1_0 = directRegisterForm.pLL1P0TextBox.Text;

                                                // Register 25 is read again so that N bits in 7..4
                                                // are kept; R is split across 25 (bits 8..5) and 26
                                                // (bits 4..0).
                                                DevSelectForm.memory.ReadRegisterFromMemory(25, ref registerValue0);
                                                registerValue0 = (registerValue0 & 0xF0) | ((Convert.ToUInt32(directRegisterForm.pLL1R0TextBox.Text) & 0x1E0) >> 5);
                                                DevSelectForm.memory.WriteRegisterToMemory(25, registerValue0);

                                                Program.mainForm.bitViewerForm.RefreshAllBits();

                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(25, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

                                                }

                                                DevSelectForm.memory.ReadRegisterFromMemory(26, ref registerValue0);
                                                // Register 26 bits 7..3 take R bits 4..0; for R 2
                                                // that is 0x10.
                                                registerValue0 = (registerValue0 & 0x07) | ((Convert.ToUInt32(directRegisterForm.pLL1R0TextBox.Text) & 0x1F) << 3);
                                                DevSelectForm.memory.WriteRegisterToMemory(26, registerValue0);

                                                Program.mainForm.bitViewerForm.RefreshAllBits();

                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(26, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

                                                }

                                                // Register 26 is read again so the R bits just
                                                // written are kept.
                                                DevSelectForm.memory.ReadRegisterFromMemory(26, ref registerValue0);
                                                // For Q 26 (0b011010), bits 5..3 are 0b011, placed
                                                // in register 26 bits 2..0.
                                                registerValue0 = (registerValue0 & 0xF8) | ((Convert.ToUInt32(directRegisterForm.pLL1Q0TextBox.Text) & 0x38) >> 3);
                                                DevSelectForm.memory.WriteRegisterToMemory(26, registerValue0);

                                                Program.mainForm.bitViewerForm.RefreshAllBits();

                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(26, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

                                                }

                                                DevSelectForm.memory.ReadRegisterFromMemory(27, ref registerValue0);
                                                // For Q 26, bits 2..0 are 0b010, placed in register
                                                // 27 bits 7..5 as 0x40.
                                                registerValue0 = (registerValue0 & 0x1F) | ((Convert.ToUInt32(directRegisterForm.pLL1Q0TextBox.Text) & 0x07) << 5);
                                                DevSelectForm.memory.WriteRegisterToMemory(27, registerValue0);

                                                Program.mainForm.bitViewerForm.RefreshAllBits();

                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(27, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                // Register 27 is read again so the Q bits in 7..5
                                                // survive the P write.
                                                DevSelectForm.memory.ReadRegisterFromMemory(27, ref registerValue0);
                                                // P bits 2..0 are stored, in bits 4..2 of
                                                // register 27.
                                                registerValue0 = (registerValue0 & 0xE3) | ((Convert.ToUInt32(directRegisterForm.pLL1P0TextBox.Text) & 0x07) << 2);
                                                DevSelectForm.memory.WriteRegisterToMemory(27, registerValue0);

                                                Program.mainForm.bitViewerForm.RefreshAllBits();

                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(27, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                #endregion

                                            }

                                            #endregion

                                            #region "PLL1 has n1, q1, r1"

                                            else if (directRegisterForm.pLL1_1GroupBox.ForeColor == Color.RoyalBlue)
                                            {
                                                #region "Write n1"

                                                // The second register set, registers 28–31, uses the
                                                // same layout as on leave.
                                                directRegisterForm.pLL1N1TextBox.Text = n1TextBox.Text;
                                                directRegisterForm.lastN1_1 = n1TextBox.Text;

                                                DevSelectForm.memory.ReadRegisterFromMemory(28, ref registerValue0);
                                                // Register 28 gets N bits 11..4 as its whole value.
                                                registerValue0 = (Convert.ToUInt32(n1TextBox.Text) & 0xFF0) >> 4;
                                                DevSelectForm.memory.WriteRegisterToMemory(28, registerValue0);

                                                bitViewerForm.RefreshAllBits();

                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(28, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

                                                }

                                                DevSelectForm.memory.ReadRegisterFromMemory(29, ref registerValue0);
                                                // N bits 3..0 go to bits 7..4 of register 29.
                                                registerValue0 = (registerValue0 & 0xF) | ((Convert.ToUInt32(n1TextBox.Text)) & 0xF) << 4;
                                                DevSelectForm.memory.WriteRegisterToMemory(29, registerValue0);

                                                Program.mainForm.bitViewerForm.RefreshAllBits();

                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(29, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

                                                }
                                                #endregion

                                                #region "Write q1,r1"

                                                UInt32 i, k, m;

                                                // P, Q and R are derived exactly as in the set-0
                                                // branch.
                                                i = (UInt32)Math.Max(0, 4 - (int)(Math.Log(((Convert.ToDouble(n1TextBox.Text) / Convert.ToDouble(m1TextBox.Text)))) / Math.Log(2)));
                                                k = (UInt32)(Convert.ToDouble(n1TextBox.Text) * Math.Pow(2, i) / Convert.ToDouble(m1TextBox.Text));
                                                m = (UInt32)(Convert.ToDouble(n1TextBox.Text) * Math.Pow(2, i) - Convert.ToDouble(m1TextBox.Text) * k);

                                                directRegisterForm.pLL1R1TextBox.Text = Convert.ToString(m);
                                                directRegisterForm.pLL1Q1TextBox.Text = Convert.ToString(k);
                                                directRegisterForm.pLL1P1TextBox.Text = Convert.ToString(i);

                                                directRegisterForm.lastR1_1 = directRegisterForm.pLL1R1TextBox.Text;
                                                directRegisterForm.lastQ1_1 = directRegisterForm.pLL1Q1TextBox.Text;
                                                directRegisterForm.lastP1_1 = directRegisterForm.pLL1P1TextBox.Text;


                                                DevSelectForm.memory.ReadRegisterFromMemory(29, ref registerValue0);
                                                // R bits 8..5 go to register 29 bits 3..0, and the N
                                                // nibble is kept.
                                                registerValue0 = (registerValue0 & 0xF0) | ((Convert.ToUInt32(directRegisterForm.pLL1R1TextBox.Text) & 0x1E0) >> 5);
                                                DevSelectForm.memory.WriteRegisterToMemory(29, registerValue0);

                                                Program.mainForm.bitViewerForm.RefreshAllBits();

                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(29, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

                                                }

                                                DevSelectForm.memory.ReadRegisterFromMemory(30, ref registerValue0);
                                                // R bits 4..0 go to register 30 bits 7..3.
                                                registerValue0 = (registerValue0 & 0x07) | ((Convert.ToUInt32(directRegisterForm.pLL1R1TextBox.Text) & 0x1F) << 3);
                                                DevSelectForm.memory.WriteRegisterToMemory(30, registerValue0);

                                                Program.mainForm.bitViewerForm.RefreshAllBits();

                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(30, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

                                                }

                                                // Register 30 is read again so the R bits survive; Q
                                                // bits 5..3 then fill bits 2..0.
                                                DevSelectForm.memory.ReadRegisterFromMemory(30, ref registerValue0);
                                                registerValue0 = (registerValue0 & 0xF8) | ((Convert.ToUInt32(directRegisterForm.pLL1Q1TextBox.Text) & 0x38) >> 3);
                                                DevSelectForm.memory.WriteRegisterToMemory(30, registerValue0);

                                                Program.mainForm.bitViewerForm.RefreshAllBits();

                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(30, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

                                                }

                                                DevSelectForm.memory.ReadRegisterFromMemory(31, ref registerValue0);
                                                // Q bits 2..0 go to register 31 bits 7..5.
                                                registerValue0 = (registerValue0 & 0x1F) | ((Convert.ToUInt32(directRegisterForm.pLL1Q1TextBox.Text) & 0x07) << 5);
                                                DevSelectForm.memory.WriteRegisterToMemory(31, registerValue0);

                                                Program.mainForm.bitViewerForm.RefreshAllBits();

                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(31, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                // Register 31 is read again so the Q bits are kept
                                                // before P goes into bits 4..2.
                                                DevSelectForm.memory.ReadRegisterFromMemory(31, ref registerValue0);
                                                // P bits 2..0 are stored, in bits 4..2 of
                                                // register 31.
                                                registerValue0 = (registerValue0 & 0xE3) | ((Convert.ToUInt32(directRegisterForm.pLL1P1TextBox.Text) & 0x07) << 2);
                                                DevSelectForm.memory.WriteRegisterToMemory(31, registerValue0);

                                                Program.mainForm.bitViewerForm.RefreshAllBits();

                                                if (lifeUpdateCheckBox.Checked)
                                                {
                                                    DevSelectForm.memory.WriteRegisterToEVM(31, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                }

                                                #endregion

                                            }

                                            #endregion

                                            // Updates the VCO text, which also triggers the
                                            // numeric check in fVCO1TextBox_TextChanged.
                                            fVCO1TextBox.Text = Convert.ToString(Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n1TextBox.Text) / Convert.ToDouble(m1TextBox.Text)));
                                            lastFVCO1 = fVCO1TextBox.Text;
                                            // Records the accepted N only after all register
                                            // writes have run.
                                            lastN1 = n1TextBox.Text;

                                            #region

                                            // Same band thresholds as on leave: 125, 150 and 175
                                            // split the range into indexes 0 to 3.
                                            if (Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n1TextBox.Text) / Convert.ToDouble(m1TextBox.Text)) < 125)
                                                fvco11ComboBox.SelectedIndex = 0;
                                            else if ((Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n1TextBox.Text) / Convert.ToDouble(m1TextBox.Text)) >= 125) & (Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n1TextBox.Text) / Convert.ToDouble(m1TextBox.Text)) < 150))
                                                fvco11ComboBox.SelectedIndex = 1;
                                            else if ((Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n1TextBox.Text) / Convert.ToDouble(m1TextBox.Text)) >= 150) & (Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n1TextBox.Text) / Convert.ToDouble(m1TextBox.Text)) < 175))
                                                fvco11ComboBox.SelectedIndex = 2;
                                            else if (Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n1TextBox.Text) / Convert.ToDouble(m1TextBox.Text)) >= 175)
                                                fvco11ComboBox.SelectedIndex = 3;
                                            // Runs once the VCO text, lastN1 and the band are all
                                            // updated.
                                            RefreshOutputs();

                                            #endregion

                                        }
                                    }

                                }
                                else
                                {
                                    // Shows the computed frequency and puts back lastN1; no
                                    // register is touched.
                                    MessageBox.Show("FVCO1 = " + tempFVCO + ", value is out of range (80MHz - 230 MHz)");
                                    n1TextBox.Text = lastN1;

                                }

                            }
                            else
                            {
                                // Reports an N outside 1..4095 and restores lastN1.
                                MessageBox.Show("N1 = " + n1TextBox.Text + ", value is out of range (1 - 4095).");
                                n1TextBox.Text = lastN1;
                            }
                        }

                        #endregion
                    }
                    #endregion
                }
             }
            catch
            {
            }
        }
        #region "fvco11ComboBox"
        /// <summary>
        /// Copies the band chosen on the main form to the VCO band combo of the active PLL1 set on
        /// directRegisterForm, so both forms show the same band.
        /// </summary>
        private void fvco11ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The band is mirrored only while controlLineSelectionFlag is true; otherwise the
            // change stays on the main form.
            if (controlLineSelectionFlag)
            {
                // Set 0 is checked first, the same precedence as in the N handlers. Without a
                // wizardForm, nothing is copied.
                if (Program.wizardForm != null && directRegisterForm.pLL1_0GroupBox.ForeColor == Color.RoyalBlue)
                    directRegisterForm.fVCO1_0ComboBox.SelectedIndex = fvco11ComboBox.SelectedIndex;
                else if (Program.wizardForm != null && directRegisterForm.pLL1_1GroupBox.ForeColor == Color.RoyalBlue)
                    directRegisterForm.fVCO1_1ComboBox.SelectedIndex = fvco11ComboBox.SelectedIndex;
            }
        }

        /// <summary>
        /// Runs on every change to fVCO1TextBox, including the assignments made by the N handlers.
        /// </summary>
        private void fVCO1TextBox_TextChanged(object sender, EventArgs e)
        {
            // The numeric check runs only when a wizardForm exists.
            if (Program.wizardForm != null) Program.wizardForm.ValidateNumericTextBox(fVCO1TextBox);
        }
        #endregion
        #endregion
    }
}
