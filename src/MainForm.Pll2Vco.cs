/*
 * Turns a PLL2 VCO frequency typed on the main form into divider values and register bytes, and
 * copies the PLL2 SSC selection to the direct register form. The Leave and Enter-key handlers
 * follow the same path. They validate the text, may cap it at Fin×4095, ask CalculatorForm for N
 * and M, and pull the achieved frequency back into 80–230 MHz. They then derive P, Q and R and
 * pack everything into registers 40–43 or 44–47 of the in-memory register map. Each write
 * refreshes the bit viewer and, when live update is on, is also sent to the board. Shared fields
 * lastFVCO2, lastN2 and lastM2 hold the last accepted values that every failure path restores,
 * flagfVco is 1 while the update runs, and flagNandM gates whether it runs at all.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CDCE949Project
{
	public partial class MainForm : Form
	{

		#region form

        /// <summary>
        /// Applies the frequency in fVCO2TextBox when focus leaves it, but only while the PLL2
        /// group box is enabled and its panel is visible. Empty or "NaN" text, an out-of-range
        /// value with validation on, or any conversion exception restores lastFVCO2. Otherwise the
        /// value becomes N/M and P/Q/R, is written to the register map, and the last-good copies
        /// are updated. The outer catch swallows whatever the inner one does not reach, such as a
        /// failure in the visibility check.
        /// </summary>
        private void fVCO2TextBox_Leave(System.Object sender, System.EventArgs e)
        {
            // n and m start at zero and only hold the N and M dividers after calculateNAndM fills
            // them by reference.
            uint n=0;
            uint m=0;
            // Filled by calculateP_Q_RAndFvco; by argument order p becomes P, m1 becomes Q and k1
            // becomes R, which is how they are shown and packed below.
            uint m1=0, k1=0, p=0;

            // Raised here and tested a few lines below, so inside this handler the guarded block
            // always runs; it is cleared on the normal exit and in the inner catch.
            humanFvcoClick = true;
        try
        {

        // Both conditions must hold; when PLL2 is disabled or its panel hidden, the text is left
        // exactly as typed and nothing is recalculated or saved.
        if((pLL2GroupBox.Enabled == true) && (Program.mainForm.pLL2Panel.Visible == true))
        {
            try
            {

            if(humanFvcoClick == true)
            {
            humanFvcoClick = false;

            // An empty box or "NaN" is not treated as an error; the last accepted frequency is
            // simply put back and no registers change.
            if(fVCO2TextBox.Text == "" || fVCO2TextBox.Text == "NaN")
            {
                fVCO2TextBox.Text = lastFVCO2;
            }
            else
            {
                // The 80–230 MHz window is only enforced here while validationCheckBox is checked.
                // With it cleared any numeric value passes, but the checks after calculateNAndM
                // still move an achieved frequency outside the window to 81 or 229.
                if((Convert.ToDouble(fVCO2TextBox.Text) >= 80 && Convert.ToDouble(fVCO2TextBox.Text) <= 230) || Program.mainForm.validationCheckBox.Checked == false)
                {
                    // With flagNandM nonzero the whole divider and register update is skipped, yet
                    // the text is still stored as lastFVCO2 and outputs are refreshed below.
                    if(flagNandM == 0)
                    {

                    // flagfVco stays 1 through the update and returns to 0 afterwards or in the
                    // catch. The following comparison skips recalculation when the text already
                    // equals the string form of Fin×N/M. With Fin 25, N 24 and M 5 that string is
                    // "120", so typing "120" changes nothing while "120.0" recalculates.
                    flagfVco = 1;

                    ///////////////////////////////////////////////////////////////////
                    if(fVCO2TextBox.Text != Convert.ToString(Convert.ToDouble(FinTextBox.Text)*(Convert.ToDouble(n2TextBox.Text) / (Convert.ToDouble(m2TextBox.Text)))))
                    {
                        // Fin×4095 is the highest frequency this branch accepts. With Fin 0.05 the
                        // cap is 204.75, and typing 210 reports an error of 1e6×(210−204.75)/210 =
                        // 25000, rounded to six decimals. Yes replaces the text with the cap and
                        // No restores lastFVCO2; either way the calculation continues with the new
                        // text.
                        if(Convert.ToDouble(fVCO2TextBox.Text) > Convert.ToDouble(FinTextBox.Text) * 4095)
                        {
                            if(MessageBox.Show("FVCO = "+fVCO2TextBox.Text+"MHz, value can't be generated. \nThe highest value generable is "+Convert.ToDouble(FinTextBox.Text) * 4095+"MHz \nwith an error of "+(Math.Round((Math.Pow(10,6))*(Convert.ToDouble(fVCO2TextBox.Text) - Convert.ToDouble(FinTextBox.Text) * 4095) / Convert.ToDouble(fVCO2TextBox.Text),6))+". \nWould you like to use this Value?.", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                fVCO2TextBox.Text = Convert.ToString(Convert.ToDouble(FinTextBox.Text) * 4095);
                            }
                            else
                            {
                                fVCO2TextBox.Text = lastFVCO2;
                            }
                        }

                    // The achieved frequency Fin×n/m is computed in double because Fin is
                    // converted first, so n/m is not cut to an integer; for example 25×24/5 gives
                    // 120.
                    CalculatorForm.calculateNAndM(Convert.ToDouble(FinTextBox.Text), Convert.ToDouble(fVCO2TextBox.Text), ref n, ref m);
                        // Below 80 the target becomes 81 and N/M are recomputed; above 230 it
                        // becomes 229. Only one retry is made, and its result is not checked
                        // again.
                        if(Convert.ToDouble(FinTextBox.Text) * n / m < 80)
                        {
                            fVCO2TextBox.Text = "81";
                            CalculatorForm.calculateNAndM(Convert.ToDouble(FinTextBox.Text), Convert.ToDouble(fVCO2TextBox.Text), ref n, ref m);
                        }
                        else if(Convert.ToDouble(FinTextBox.Text) * n / m > 230)
                        {
                            fVCO2TextBox.Text = "229";
                            CalculatorForm.calculateNAndM(Convert.ToDouble(FinTextBox.Text), Convert.ToDouble(fVCO2TextBox.Text), ref n, ref m);
                        }
                        // The register writes that follow read N back from n2TextBox rather than
                        // from n, so the displayed text and the packed bits stay the same value.
                        n2TextBox.Text = n.ToString();
                        m2TextBox.Text = m.ToString();

                        // The group box painted RoyalBlue marks which of PLL2's two setting sets
                        // is being edited: set 0 maps to registers 40–43 and set 1 to 44–47. If
                        // neither is RoyalBlue, only the main form's N and M boxes change.
                        if(directRegisterForm.pLL2_0GroupBox.ForeColor == Color.RoyalBlue)
                        {
                            directRegisterForm.pLL2N0TextBox.Text = n2TextBox.Text;

                            // Register 40 receives N bits 11..4 (mask 4080 = 0xFF0, shifted right
                            // 4), and the value just read is discarded. For example, N = 300
                            // (0x12C) gives 0x120 >> 4 = 0x12.
                            DevSelectForm.memory.ReadRegisterFromMemory(40, ref registerValue0);
                            registerValue0 = (Convert.ToUInt32(n2TextBox.Text) & 4080) >> 4;
                            DevSelectForm.memory.WriteRegisterToMemory(40, registerValue0);
                            bitViewerForm.RefreshAllBits();
                            // Each byte goes first to the in-memory map and the bit viewer. The
                            // device is written only when lifeUpdateCheckBox is checked, using the
                            // handle stored for the current deviceIndex.
                            if (lifeUpdateCheckBox.Checked == true)
                            {
				                DevSelectForm.memory.WriteRegisterToEVM(40, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }

                            // Register 41 keeps its low nibble and receives N's low four bits in
                            // the high nibble; N = 300 puts 0xC there, giving 0xC0 plus the old
                            // low nibble.
                            DevSelectForm.memory.ReadRegisterFromMemory(41, ref registerValue0);
                            registerValue0 =  ((registerValue0 & 15) | (   (Convert.ToUInt32(n2TextBox.Text) & 15) << 4));
                            DevSelectForm.memory.WriteRegisterToMemory(41, registerValue0);
                            Program.mainForm.bitViewerForm.RefreshAllBits();
                            if (lifeUpdateCheckBox.Checked == true)
                            {
				                DevSelectForm.memory.WriteRegisterToEVM(41, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }
                        }
                        else if(directRegisterForm.pLL2_1GroupBox.ForeColor == Color.RoyalBlue)
                        {
                            // Same two-byte split of N as for set 0, written to registers 44 and
                            // 45 instead.
                            directRegisterForm.pLL2N1TextBox.Text = n2TextBox.Text;

                            DevSelectForm.memory.ReadRegisterFromMemory(44, ref registerValue0);
                            registerValue0 = (Convert.ToUInt32(n2TextBox.Text) & 4080) >> 4;
                            DevSelectForm.memory.WriteRegisterToMemory(44, registerValue0);
                            bitViewerForm.RefreshAllBits();
                            if (lifeUpdateCheckBox.Checked == true)
                            {
				                DevSelectForm.memory.WriteRegisterToEVM(44, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }

                            DevSelectForm.memory.ReadRegisterFromMemory(45, ref registerValue0);
                            registerValue0 =  ((registerValue0 & 15) | (   (Convert.ToUInt32(n2TextBox.Text) & 15) << 4));
                            DevSelectForm.memory.WriteRegisterToMemory(45, registerValue0);
                            Program.mainForm.bitViewerForm.RefreshAllBits();
                            if (lifeUpdateCheckBox.Checked == true)
                            {
				                DevSelectForm.memory.WriteRegisterToEVM(45, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }
                        }

                        // Derives P, Q and R from the final n and m; these three values plus N and
                        // the range index make up the full four-byte block for the active set.
                        CalculatorForm.calculateP_Q_RAndFvco(n, m, ref p, ref m1, ref k1);

                        if(directRegisterForm.pLL2_0GroupBox.ForeColor == Color.RoyalBlue)
                        {
                            directRegisterForm.pLL2R0TextBox.Text = Convert.ToString(k1);
                            directRegisterForm.pLL2P0TextBox.Text = Convert.ToString(p);
                            directRegisterForm.pLL2Q0TextBox.Text = Convert.ToString(m1);

                            // Register 40 is written again from n; after the writes above this
                            // yields the same byte.
                            DevSelectForm.memory.ReadRegisterFromMemory(40, ref registerValue0);
                            registerValue0 = (n & 4080) >> 4;
                            DevSelectForm.memory.WriteRegisterToMemory(40, registerValue0);
                            bitViewerForm.RefreshAllBits();
                            if (lifeUpdateCheckBox.Checked == true)
                            {
				                DevSelectForm.memory.WriteRegisterToEVM(40, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }

                            DevSelectForm.memory.ReadRegisterFromMemory(41, ref registerValue0);
                            // After N's low nibble fills the high half of register 41, the low
                            // half becomes R bits 8..5 (mask 480 = 0x1E0, shifted right 5), so R's
                            // nine bits straddle registers 41 and 42. R = 100 (0x64) gives 0x60 >>
                            // 5 = 3 here.
                            registerValue0 =  (registerValue0 & 15) | (          (n & 15) << 4);
                            registerValue0 =  (registerValue0 & 240) | ( (k1 & 480) >> 5);
                            DevSelectForm.memory.WriteRegisterToMemory(41, registerValue0);
                            bitViewerForm.RefreshAllBits();
                            if (lifeUpdateCheckBox.Checked == true)
                            {
				                DevSelectForm.memory.WriteRegisterToEVM(41, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }

                            DevSelectForm.memory.ReadRegisterFromMemory(42, ref registerValue0);
                            // Register 42 gets R bits 4..0 in its top five bits and Q bits 5..3 in
                            // its low three bits (mask 56 = 0x38, shifted right 3). With R = 100
                            // and Q = 20 (0x14) that is 0x20 | 2 = 0x22.
                            registerValue0 =  ((registerValue0 & 7) | (      (k1 & 31) << 3));
                            registerValue0 =  (registerValue0 & 248) | (  (m1 & 56) >> 3);
                            DevSelectForm.memory.WriteRegisterToMemory(42, registerValue0);
                            bitViewerForm.RefreshAllBits();
                            if (lifeUpdateCheckBox.Checked == true)
                            {
				                DevSelectForm.memory.WriteRegisterToEVM(42, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }

                            DevSelectForm.memory.ReadRegisterFromMemory(43, ref registerValue0);
                            // Register 43 takes Q bits 2..0 in its top three bits, then P in bits
                            // 4..2 (mask 227 = 0xE3 clears them). With Q = 20 and P = 2 this gives
                            // 0x80 | 0x08 = 0x88 before the range bits.
                            registerValue0 =  (registerValue0 & 31) | (           (m1 & 7) << 5);
                            registerValue0 =  (registerValue0 & 227) | ( p << 2);
                            // Bits 1..0 take the current fvco12ComboBox index (mask 252 = 0xFC).
                            // The combo is set from the final frequency only after these writes:
                            // below 125 gives 0, 125 to under 150 gives 1, 150 to under 175 gives
                            // 2, and 175 and above gives 3. These writes therefore carry the index
                            // the combo held when the handler started.
                            registerValue0 =  (registerValue0 & 252) | (uint)fvco12ComboBox.SelectedIndex;
                            DevSelectForm.memory.WriteRegisterToMemory(43, registerValue0);
                            bitViewerForm.RefreshAllBits();
                            if (lifeUpdateCheckBox.Checked == true)
                            {
				                DevSelectForm.memory.WriteRegisterToEVM(43, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }
                        }
                        else if(directRegisterForm.pLL2_1GroupBox.ForeColor == Color.RoyalBlue)
                        {
                            // Same field layout as set 0, written to registers 44 through 47.
                            directRegisterForm.pLL2R1TextBox.Text = Convert.ToString(k1);
                            directRegisterForm.pLL2P1TextBox.Text = Convert.ToString(p);
                            directRegisterForm.pLL2Q1TextBox.Text = Convert.ToString(m1);

                            DevSelectForm.memory.ReadRegisterFromMemory(44, ref registerValue0);
                            registerValue0 = (n & 4080) >> 4;
                            DevSelectForm.memory.WriteRegisterToMemory(44, registerValue0);
                            bitViewerForm.RefreshAllBits();
                            if (lifeUpdateCheckBox.Checked == true)
                            {
				                DevSelectForm.memory.WriteRegisterToEVM(44, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }

                            DevSelectForm.memory.ReadRegisterFromMemory(45, ref registerValue0);
                            registerValue0 =  (registerValue0 & 15) | (          (n & 15) << 4);
                            registerValue0 =  (registerValue0 & 240) | ( (k1 & 480) >> 5);
                            DevSelectForm.memory.WriteRegisterToMemory(45, registerValue0);
                            bitViewerForm.RefreshAllBits();
                            if (lifeUpdateCheckBox.Checked == true)
                            {
				                DevSelectForm.memory.WriteRegisterToEVM(45, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }

                            DevSelectForm.memory.ReadRegisterFromMemory(46, ref registerValue0);
                            registerValue0 =  ((registerValue0 & 7) | (      (k1 & 31) << 3));
                            registerValue0 =  (registerValue0 & 248) | (  (m1 & 56) >> 3);
                            DevSelectForm.memory.WriteRegisterToMemory(46, registerValue0);
                            bitViewerForm.RefreshAllBits();
                            if (lifeUpdateCheckBox.Checked == true)
                            {
				                DevSelectForm.memory.WriteRegisterToEVM(46, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }

                            DevSelectForm.memory.ReadRegisterFromMemory(47, ref registerValue0);
                            registerValue0 =  (registerValue0 & 31) | (           (m1 & 7) << 5);
                            registerValue0 =  (registerValue0 & 227) | ( p << 2);
                            registerValue0 =  (registerValue0 & 252) | (uint)fvco12ComboBox.SelectedIndex;
                            DevSelectForm.memory.WriteRegisterToMemory(47, registerValue0);
                            bitViewerForm.RefreshAllBits();
                            if (lifeUpdateCheckBox.Checked == true)
                            {
				                DevSelectForm.memory.WriteRegisterToEVM(47, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            }
                        }
                    }



                        ///////////////////////////////////////
                        //auto refvco select according to fvco
                        if(Convert.ToDouble(fVCO2TextBox.Text) < 125)
                            fvco12ComboBox.SelectedIndex = 0;
                        else if(Convert.ToDouble(fVCO2TextBox.Text ) >= 125 && Convert.ToDouble(fVCO2TextBox.Text) < 150)
                            fvco12ComboBox.SelectedIndex = 1;
                        else if(Convert.ToDouble(fVCO2TextBox.Text) >= 150 && Convert.ToDouble(fVCO2TextBox.Text) < 175)
                            fvco12ComboBox.SelectedIndex = 2;
                        else if(Convert.ToDouble(fVCO2TextBox.Text) >= 175)
                            fvco12ComboBox.SelectedIndex = 3;
                    }
                    ///////////////////////////////////////////////////////////////////
                    flagfVco = 0;

                    // The last-good values saved here are what every later failure path restores,
                    // so they must only be taken after the text, N and M boxes hold their final
                    // values.
                    lastFVCO2 = fVCO2TextBox.Text;
                    lastM2 = m2TextBox.Text;
                    lastN2 = n2TextBox.Text;

                    // The per-set copies are chosen by pLL2ComboBox rather than by the RoyalBlue
                    // marker used for the writes: index 0 saves set 0, and any other index saves
                    // set 1.
                    if(Program.mainForm.pLL2ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.lastN2_0 = directRegisterForm.pLL2N0TextBox.Text;
                        directRegisterForm.lastP2_0 = directRegisterForm.pLL2P0TextBox.Text;
                        directRegisterForm.lastQ2_0 = directRegisterForm.pLL2Q0TextBox.Text;
                        directRegisterForm.lastR2_0 = directRegisterForm.pLL2R0TextBox.Text;
                    }
                    else
                    {
                        directRegisterForm.lastN2_1 = directRegisterForm.pLL2N1TextBox.Text;
                        directRegisterForm.lastP2_1 = directRegisterForm.pLL2P1TextBox.Text;
                        directRegisterForm.lastQ2_1 = directRegisterForm.pLL2Q1TextBox.Text;
                        directRegisterForm.lastR2_1 = directRegisterForm.pLL2R1TextBox.Text;
                    }

                    // Outputs are recomputed only after an accepted value; the rejection and
                    // restore paths leave them untouched.
                    RefreshOutputs();
                }
                else
                {
                    // Reached only with validation on; the value is rejected before any divider or
                    // register work.
                    MessageBox.Show("FVCO = "+fVCO2TextBox.Text+", value is out of range (80MHz - 230 MHz).");
                    fVCO2TextBox.Text = lastFVCO2;
                }
            }
            }
            // Cleared on the normal exit; the catch below clears it when an exception interrupts
            // the update.
            humanFvcoClick = false;

            }
            catch
            {
                // Any conversion failure lands here, such as non-numeric text in the FVCO, Fin, N
                // or M boxes. The text and flags are reset, but register bytes already written
                // before the exception stay in memory and on the device.
                fVCO2TextBox.Text = lastFVCO2;
                flagfVco = 0;
                humanFvcoClick = false;
            }
        }

        }
        catch
        {
        }
        }

        /// <summary>
        /// Enter-key counterpart of the Leave handler, with the same steps but no check that the
        /// PLL2 group is enabled or its panel visible. Any other key only toggles humanFvcoClick.
        /// The locals are reused differently: i and k hold N and M, and after calculateP_Q_RAndFvco
        /// m holds P, k1 holds Q and n holds R, so n here is not the N divider.
        /// </summary>
        private void fVCO2TextBox_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            uint n=0;
            uint m=0;
            uint k1=0;
            uint i=0, k=0;

            // Set on every key press and cleared at the end of the try or in the catch, so the
            // test below always passes.
            humanFvcoClick = true;

        try
        {

            if(humanFvcoClick == true)
            {
	            // Character 13 is the carriage return produced by Enter; all other keys fall
	            // through to the flag reset.
	            if (e.KeyChar == (char) 13) // If enter is pressed
	            {
                    if(fVCO2TextBox.Text == "" || fVCO2TextBox.Text == "NaN")
                    {
                        fVCO2TextBox.Text = lastFVCO2;
                    }
                    else
                    {
                        // Same window as in the Leave handler: clearing validationCheckBox lets
                        // any numeric value through, but the 81/229 adjustment below still
                        // applies.
                        if((Convert.ToDouble(fVCO2TextBox.Text) >= 80 && Convert.ToDouble(fVCO2TextBox.Text) <= 230) || Program.mainForm.validationCheckBox.Checked == false)
                        {
                            // A nonzero flagNandM skips the recalculation, while the last-good
                            // values are still saved and outputs refreshed afterwards.
                            if(flagNandM == 0)
                            {

                            // Raised for the duration of the update. The comparison below skips
                            // recalculation when the text already matches Fin×N/M in string form.
                            flagfVco = 1;

                            ///////////////////////////////////////////////////////////////////
                            if(fVCO2TextBox.Text != Convert.ToString(Convert.ToDouble(FinTextBox.Text)*(Convert.ToDouble(n2TextBox.Text) / (Convert.ToDouble(m2TextBox.Text)))))
                            {
                                // Offers the Fin×4095 cap when the target exceeds it; Yes uses the
                                // cap and No restores lastFVCO2, and calculation continues with
                                // the resulting text.
                                if(Convert.ToDouble(fVCO2TextBox.Text) > Convert.ToDouble(FinTextBox.Text) * 4095)
                                {
                                    if(MessageBox.Show("FVCO = "+fVCO2TextBox.Text+"MHz, value can't be generated. \nThe highest value generable is "+Convert.ToDouble(FinTextBox.Text) * 4095+"MHz \nwith an error of "+(Math.Round((Math.Pow(10,6))*(Convert.ToDouble(fVCO2TextBox.Text) - Convert.ToDouble(FinTextBox.Text) * 4095) / Convert.ToDouble(fVCO2TextBox.Text),6))+". \nWould you like to use this Value?.", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        fVCO2TextBox.Text = Convert.ToString(Convert.ToDouble(FinTextBox.Text) * 4095);
                                    }
                                    else
                                    {
                                        fVCO2TextBox.Text = lastFVCO2;
                                    }
                                }

                            // i and k receive N and M. The achieved frequency is checked in double
                            // arithmetic and retargeted once to 81 or 229 when it falls outside
                            // 80–230.
                            CalculatorForm.calculateNAndM(Convert.ToDouble(FinTextBox.Text), Convert.ToDouble(fVCO2TextBox.Text), ref i, ref k);
                                if(Convert.ToDouble(FinTextBox.Text) * i / k < 80)
                                {
                                    fVCO2TextBox.Text = "81";
                                    CalculatorForm.calculateNAndM(Convert.ToDouble(FinTextBox.Text), Convert.ToDouble(fVCO2TextBox.Text), ref i, ref k);
                                }
                                else if(Convert.ToDouble(FinTextBox.Text) * i / k > 230)
                                {
                                    fVCO2TextBox.Text = "229";
                                    CalculatorForm.calculateNAndM(Convert.ToDouble(FinTextBox.Text), Convert.ToDouble(fVCO2TextBox.Text), ref i, ref k);
                                }
                                // As in the Leave handler, the register writes read N back from
                                // this text box.
                                n2TextBox.Text = i.ToString();
                                m2TextBox.Text = k.ToString();


                                // The RoyalBlue group selects set 0 (registers 40–41) or set 1
                                // (44–45) for the N bytes; with neither marked, no registers
                                // change.
                                if(directRegisterForm.pLL2_0GroupBox.ForeColor == Color.RoyalBlue)
                                {
                                    directRegisterForm.pLL2N0TextBox.Text = n2TextBox.Text;

                                    // N bits 11..4 fill register 40 entirely, so the byte read
                                    // just before is overwritten.
                                    DevSelectForm.memory.ReadRegisterFromMemory(40, ref registerValue0);
                                    registerValue0 = (Convert.ToUInt32(n2TextBox.Text) & 4080) >> 4;
                                    DevSelectForm.memory.WriteRegisterToMemory(40, registerValue0);
                                    bitViewerForm.RefreshAllBits();
                                    if (lifeUpdateCheckBox.Checked == true)
                                    {
				                        DevSelectForm.memory.WriteRegisterToEVM(40, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    // The low nibble of the register is kept and N's low four bits
                                    // fill the high nibble.
                                    DevSelectForm.memory.ReadRegisterFromMemory(41, ref registerValue0);
                                    registerValue0 =  ((registerValue0 & 15) | (   (Convert.ToUInt32(n2TextBox.Text) & 15) << 4));
                                    DevSelectForm.memory.WriteRegisterToMemory(41, registerValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (lifeUpdateCheckBox.Checked == true)
                                    {
				                        DevSelectForm.memory.WriteRegisterToEVM(41, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }
                                }
                                else if(directRegisterForm.pLL2_1GroupBox.ForeColor == Color.RoyalBlue)
                                {
                                    // Same split of N for set 1, written to registers 44 and 45.
                                    directRegisterForm.pLL2N1TextBox.Text = n2TextBox.Text;

                                    DevSelectForm.memory.ReadRegisterFromMemory(44, ref registerValue0);
                                    registerValue0 = (Convert.ToUInt32(n2TextBox.Text) & 4080) >> 4;
                                    DevSelectForm.memory.WriteRegisterToMemory(44, registerValue0);
                                    bitViewerForm.RefreshAllBits();
                                    if (lifeUpdateCheckBox.Checked == true)
                                    {
				                        DevSelectForm.memory.WriteRegisterToEVM(44, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    DevSelectForm.memory.ReadRegisterFromMemory(45, ref registerValue0);
                                    registerValue0 =  ((registerValue0 & 15) | (   (Convert.ToUInt32(n2TextBox.Text) & 15) << 4));
                                    DevSelectForm.memory.WriteRegisterToMemory(45, registerValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (lifeUpdateCheckBox.Checked == true)
                                    {
				                        DevSelectForm.memory.WriteRegisterToEVM(45, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }
                                }

                                // Because of the argument order, m receives P, k1 receives Q and n
                                // receives R; the displays and packing below use these names
                                // accordingly.
                                CalculatorForm.calculateP_Q_RAndFvco(i, k, ref m, ref k1, ref n);

                                // R, P and Q are shown from n, m and k1 respectively, then packed
                                // into the same four-byte layout used by the Leave handler.
                                if(directRegisterForm.pLL2_0GroupBox.ForeColor == Color.RoyalBlue)
                                {
                                    directRegisterForm.pLL2R0TextBox.Text = Convert.ToString(n);
                                    directRegisterForm.pLL2P0TextBox.Text = Convert.ToString(m);
                                    directRegisterForm.pLL2Q0TextBox.Text = Convert.ToString(k1);

                                    // Register 40 is rewritten from i, which holds N.
                                    DevSelectForm.memory.ReadRegisterFromMemory(40, ref registerValue0);
                                    registerValue0 = (i & 4080) >> 4;
                                    DevSelectForm.memory.WriteRegisterToMemory(40, registerValue0);
                                    bitViewerForm.RefreshAllBits();
                                    if (lifeUpdateCheckBox.Checked == true)
                                    {
				                        DevSelectForm.memory.WriteRegisterToEVM(40, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    // High nibble holds N bits 3..0 and low nibble holds R bits
                                    // 8..5 (mask 480, shifted right 5).
                                    DevSelectForm.memory.ReadRegisterFromMemory(41, ref registerValue0);
                                    registerValue0 =  (registerValue0 & 15) | (          (i & 15) << 4);
                                    registerValue0 =  (registerValue0 & 240) | ( (n & 480) >> 5);
                                    DevSelectForm.memory.WriteRegisterToMemory(41, registerValue0);
                                    bitViewerForm.RefreshAllBits();
                                    if (lifeUpdateCheckBox.Checked == true)
                                    {
				                        DevSelectForm.memory.WriteRegisterToEVM(41, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    // Top five bits hold R bits 4..0 and low three bits hold Q
                                    // bits 5..3.
                                    DevSelectForm.memory.ReadRegisterFromMemory(42, ref registerValue0);
                                    registerValue0 =  ((registerValue0 & 7) | (      (n & 31) << 3));
                                    registerValue0 =  (registerValue0 & 248) | (  (k1 & 56) >> 3);
                                    DevSelectForm.memory.WriteRegisterToMemory(42, registerValue0);
                                    bitViewerForm.RefreshAllBits();
                                    if (lifeUpdateCheckBox.Checked == true)
                                    {
				                        DevSelectForm.memory.WriteRegisterToEVM(42, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    // Top three bits hold Q bits 2..0, and bits 4..2 hold P after
                                    // mask 227 clears them.
                                    DevSelectForm.memory.ReadRegisterFromMemory(43, ref registerValue0);
                                    registerValue0 =  (registerValue0 & 31) | (           (k1 & 7) << 5);
                                    registerValue0 =  (registerValue0 & 227) | ( m << 2);
                                    // The range bits come from the combo index as it stands now,
                                    // before the automatic selection after these writes.
                                    registerValue0 =  (registerValue0 & 252) | (uint)fvco12ComboBox.SelectedIndex;
                                    DevSelectForm.memory.WriteRegisterToMemory(43, registerValue0);
                                    bitViewerForm.RefreshAllBits();
                                    if (lifeUpdateCheckBox.Checked == true)
                                    {
				                        DevSelectForm.memory.WriteRegisterToEVM(43, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }
                                }
                                else if(directRegisterForm.pLL2_1GroupBox.ForeColor == Color.RoyalBlue)
                                {
                                    // Set 1 uses the same layout in registers 44 through 47.
                                    directRegisterForm.pLL2R1TextBox.Text = Convert.ToString(n);
                                    directRegisterForm.pLL2P1TextBox.Text = Convert.ToString(m);
                                    directRegisterForm.pLL2Q1TextBox.Text = Convert.ToString(k1);

                                    DevSelectForm.memory.ReadRegisterFromMemory(44, ref registerValue0);
                                    registerValue0 = (i & 4080) >> 4;
                                    DevSelectForm.memory.WriteRegisterToMemory(44, registerValue0);
                                    bitViewerForm.RefreshAllBits();
                                    if (lifeUpdateCheckBox.Checked == true)
                                    {
				                        DevSelectForm.memory.WriteRegisterToEVM(44, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    DevSelectForm.memory.ReadRegisterFromMemory(45, ref registerValue0);
                                    registerValue0 =  (registerValue0 & 15) | (          (i & 15) << 4);
                                    registerValue0 =  (registerValue0 & 240) | ( (n & 480) >> 5);
                                    DevSelectForm.memory.WriteRegisterToMemory(45, registerValue0);
                                    bitViewerForm.RefreshAllBits();
                                    if (lifeUpdateCheckBox.Checked == true)
                                    {
				                        DevSelectForm.memory.WriteRegisterToEVM(45, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    DevSelectForm.memory.ReadRegisterFromMemory(46, ref registerValue0);
                                    registerValue0 =  ((registerValue0 & 7) | (      (n & 31) << 3));
                                    registerValue0 =  (registerValue0 & 248) | (  (k1 & 56) >> 3);
                                    DevSelectForm.memory.WriteRegisterToMemory(46, registerValue0);
                                    bitViewerForm.RefreshAllBits();
                                    if (lifeUpdateCheckBox.Checked == true)
                                    {
				                        DevSelectForm.memory.WriteRegisterToEVM(46, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    DevSelectForm.memory.ReadRegisterFromMemory(47, ref registerValue0);
                                    registerValue0 =  (registerValue0 & 31) | (           (k1 & 7) << 5);
                                    registerValue0 =  (registerValue0 & 227) | ( m << 2);
                                    registerValue0 =  (registerValue0 & 252) | (uint)fvco12ComboBox.SelectedIndex;
                                    DevSelectForm.memory.WriteRegisterToMemory(47, registerValue0);
                                    bitViewerForm.RefreshAllBits();
                                    if (lifeUpdateCheckBox.Checked == true)
                                    {
				                        DevSelectForm.memory.WriteRegisterToEVM(47, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }
                                }
                            }
                            // Range index from the final frequency: below 125 gives 0, 125 to
                            // under 150 gives 1, 150 to under 175 gives 2, and 175 and above gives
                            // 3. For example, 160 MHz selects 2.
                            if(Convert.ToDouble(fVCO2TextBox.Text) < 125)
                                fvco12ComboBox.SelectedIndex = 0;
                            else if(Convert.ToDouble(fVCO2TextBox.Text ) >= 125 && Convert.ToDouble(fVCO2TextBox.Text) < 150)
                                fvco12ComboBox.SelectedIndex = 1;
                            else if(Convert.ToDouble(fVCO2TextBox.Text) >= 150 && Convert.ToDouble(fVCO2TextBox.Text) < 175)
                                fvco12ComboBox.SelectedIndex = 2;
                            else if(Convert.ToDouble(fVCO2TextBox.Text) >= 175)
                                fvco12ComboBox.SelectedIndex = 3;
                            }
                            ///////////////////////////////////////////////////////////////////
                            flagfVco = 0;

                            // These become the values restored by the empty-text, rejection and
                            // catch paths on the next edit.
                            lastFVCO2 = fVCO2TextBox.Text;
                            lastM2 = m2TextBox.Text;
                            lastN2 = n2TextBox.Text;

                            // The per-set copies follow pLL2ComboBox: index 0 saves set 0 and any
                            // other index saves set 1.
                            if(Program.mainForm.pLL2ComboBox.SelectedIndex == 0)
                            {
                                directRegisterForm.lastN2_0 = directRegisterForm.pLL2N0TextBox.Text;
                                directRegisterForm.lastP2_0 = directRegisterForm.pLL2P0TextBox.Text;
                                directRegisterForm.lastQ2_0 = directRegisterForm.pLL2Q0TextBox.Text;
                                directRegisterForm.lastR2_0 = directRegisterForm.pLL2R0TextBox.Text;
                            }
                            else
                            {
                                directRegisterForm.lastN2_1 = directRegisterForm.pLL2N1TextBox.Text;
                                directRegisterForm.lastP2_1 = directRegisterForm.pLL2P1TextBox.Text;
                                directRegisterForm.lastQ2_1 = directRegisterForm.pLL2Q1TextBox.Text;
                                directRegisterForm.lastR2_1 = directRegisterForm.pLL2R1TextBox.Text;
                            }

                            // Runs only after an accepted value.
                            RefreshOutputs();
                        }
                        else
                        {
                            // Reached only with validation on; no registers are touched before the
                            // restore.
                            MessageBox.Show("FVCO = "+fVCO2TextBox.Text+", value is out of range (80MHz - 230 MHz).");
                            fVCO2TextBox.Text = lastFVCO2;
                        }
                    }
	            }
	        }
            // Reached for every key, Enter or not, when no exception occurs.
            humanFvcoClick = false;

        }
        catch
        {
            // A conversion failure restores the last frequency and clears both flags; register
            // bytes written before the failure are kept.
            fVCO2TextBox.Text = lastFVCO2;
            flagfVco = 0;
            humanFvcoClick = false;
        }
        }

        /// <summary>
        /// Copies the PLL2 SSC choice into one of eight selection combos on the direct register
        /// form. ControlComboBox's index 0–7 picks the combo whose name ends in that index in
        /// binary, 000 through 111. Any other index, such as -1 when nothing is selected, updates
        /// none of them, and RefreshOutputs still runs.
        /// </summary>
        private void sSC2_1DCComboBox_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // Case 5, for instance, writes to the combo ending in 101, since 5 is 101 in binary.
            switch(ControlComboBox.SelectedIndex)
            {
            case 0:
                directRegisterForm.pLL2SSCSelection000ComboBox.SelectedIndex = sSC2_1DCComboBox.SelectedIndex;
                break;
            case 1:
                directRegisterForm.pLL2SSCSelection001ComboBox.SelectedIndex = sSC2_1DCComboBox.SelectedIndex;
                break;
            case 2:
                directRegisterForm.pLL2SSCSelection010ComboBox.SelectedIndex = sSC2_1DCComboBox.SelectedIndex;
                break;
            case 3:
                directRegisterForm.pLL2SSCSelection011ComboBox.SelectedIndex = sSC2_1DCComboBox.SelectedIndex;
                break;
            case 4:
                directRegisterForm.pLL2SSCSelection100ComboBox.SelectedIndex = sSC2_1DCComboBox.SelectedIndex;
                break;
            case 5:
                directRegisterForm.pLL2SSCSelection101ComboBox.SelectedIndex = sSC2_1DCComboBox.SelectedIndex;
                break;
            case 6:
                directRegisterForm.pLL2SSCSelection110ComboBox.SelectedIndex = sSC2_1DCComboBox.SelectedIndex;
                break;
            case 7:
                directRegisterForm.pLL2SSCSelection111ComboBox.SelectedIndex = sSC2_1DCComboBox.SelectedIndex;
                break;
            }

            // Outputs are refreshed whether or not a target combo was updated.
            RefreshOutputs();

        }

		#endregion form
	}
}
