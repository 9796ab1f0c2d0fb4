/*
 * Edits here keep the local register image for one clock device in step with the controls: the
 * Y6/Y7 output-state selector, the SSC3 selector, the Pdiv6 and Pdiv7 dividers and the PLL3 N
 * value. Each change reads a register from DevSelectForm.memory, replaces only its own bit field,
 * writes the register back, and refreshes the bit viewer. When the live-update box is checked, the
 * same byte is also sent to the board through the handle of the selected device. Most handlers
 * also copy the new value to matching controls on the main form. The PLL3 N handlers turn a new N
 * into matching P, Q and R values, check them and fVCO3, then spread the fields across registers
 * 56 to 59.
 */
using System;
using System.Windows.Forms;

namespace CDCE949Project
{
    /// <summary>
    /// The DirectRegistersForm will display a representation of direct register bit ranges.
    /// </summary>

    public partial class DirectRegistersForm : Form
    {
        /// <summary>
        /// Applies the chosen Y6/Y7 state to bits 1..0 of register 52. Only those two bits are
        /// cleared, so the index is expected to be 0..3.
        /// </summary>
        private void y6Y7_ST0ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The main form's output 6 button is changed only while this label is drawn in
                // RoyalBlue. In any other color only the register is updated.
                if (this.y6Y7_ST0Label.ForeColor == System.Drawing.Color.RoyalBlue)
                {
                    Program.mainForm.output6Button.status = (uint)y6Y7_ST0ComboBox.SelectedIndex;
                    // The button's click handler runs with status already set to the combo index,
                    // so the click sees the new state.
                    Program.mainForm.output6Button_Click(Program.mainForm.output6Button, e);

                    // The image is chosen from status as it stands after the click handler has
                    // run: 0 PD, 1 open, 2 GND, 3 enable. Any other status leaves the image as it
                    // was.
                    if (Program.mainForm.output6Button.status == 0)
                        Program.mainForm.output6Button.Image = CDCE949Project.Properties.Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output6Button.status == 1)
                        Program.mainForm.output6Button.Image = CDCE949Project.Properties.Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output6Button.status == 2)
                        Program.mainForm.output6Button.Image = CDCE949Project.Properties.Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output6Button.status == 3)
                        Program.mainForm.output6Button.Image = CDCE949Project.Properties.Resources.OutputEnableUnpressed;
                }

                DevSelectForm.memory.ReadRegisterFromMemory(52, ref directRegisterValue0);
                // Mask 0xFC keeps bits 7..2 and the index fills bits 1..0. For example, register
                // 0xA7 with index 2 gives 0xA4 | 2 = 0xA6.
                directRegisterValue0 = (directRegisterValue0 & 0xFC) | (uint)y6Y7_ST0ComboBox.SelectedIndex;
                DevSelectForm.memory.WriteRegisterToMemory(52, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();

                if (liveUpdateCheckBox.Checked == true)
                {
                    // The board write sends the same merged byte that was just stored in memory,
                    // so the board and the local image agree.
                    DevSelectForm.memory.WriteRegisterToEVM(52, directRegisterValue0, ref DevSelectForm.memory.ftHandle[(int)DevSelectForm.memory.deviceIndex]);
                }
            }
            catch (Exception exception)
            {
                // The message names the method and the selected index. The exception text is shown
                // in full and nothing is written after the failure point.
                MessageBox.Show("Method: y6Y7_ST0ComboBox_SelectedIndexChanged()" + "\r\n" + "\r\n" +
                                      "Variables:" + "\r\n" +
                                      " y6Y7_ST0ComboBox.SelectedIndex = " + y6Y7_ST0ComboBox.SelectedIndex + "\r\n" + "\r\n" +
                                      "Error Message:" + "\r\n" +
                                      exception.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Puts the SSC3 selection into bit 7 of register 54, which it shares with Pdiv6 in bits
        /// 6..0.
        /// </summary>
        private void sSC3DComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Setting the main form's selector keeps both forms showing the same SSC3 choice.
                Program.mainForm.sSC3ComboBox.SelectedIndex = sSC3DComboBox.SelectedIndex;

                DevSelectForm.memory.ReadRegisterFromMemory(54, ref directRegisterValue0);
                // Mask 0x7F keeps the Pdiv6 bits and the index goes to bit 7. For example,
                // register 0x15 with index 1 gives 0x15 | 0x80 = 0x95.
                directRegisterValue0 = (directRegisterValue0 & 0x7F) | (uint)(sSC3DComboBox.SelectedIndex << 7);
                DevSelectForm.memory.WriteRegisterToMemory(54, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();

                if (liveUpdateCheckBox.Checked == true)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(54, directRegisterValue0, ref DevSelectForm.memory.ftHandle[(int)DevSelectForm.memory.deviceIndex]);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("Method: sSC3DComboBox_SelectedIndexChanged()" + "\r\n" + "\r\n" +
                                      "Variables:" + "\r\n" +
                                      " sSC3DComboBox.SelectedIndex = " + sSC3DComboBox.SelectedIndex + "\r\n" + "\r\n" +
                                      "Error Message:" + "\r\n" +
                                      exception.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Passes each keystroke's text to the wizard form's integer check. The range check and
        /// register write happen only on Leave or Enter.
        /// </summary>
        private void pDiv6TextBox_TextChanged(object sender, EventArgs e)
        {
			Program.wizardForm.ValidateIntegerTextBox(pDiv6TextBox);
        }

        /// <summary>
        /// Commits Pdiv6 when focus leaves the box. The KeyPress handler below repeats the same
        /// steps on Enter, so a change to one must be made in both.
        /// </summary>
        private void pDiv6TextBox_Leave(object sender, EventArgs e)
        {
			// The empty catch hides any conversion failure. For example, text such as 2.5 passes
			// the range check, but Convert.ToUInt32 then throws, so the register write and
			// RefreshOutputs are skipped while lastPdiv6 has already taken the new text.
			try {
				// An empty box falls back to the last accepted value instead of failing
				// conversion.
				if(((TextBox)sender).Text == "") ((TextBox)sender).Text = Program.mainForm.lastPdiv6;
				
	            // Pdiv6 has seven bits in register 54, which is why values run from 1 to 127. A
	            // rejected value brings back lastPdiv6, and lastPdiv6 only changes when a value is
	            // accepted.
	            if(Convert.ToDouble(((TextBox)sender).Text) < 1 || Convert.ToDouble(((TextBox)sender).Text) > 127)
				{
					MessageBox.Show("Pdiv6 value out of range (1 - 127)");
					this.pDiv6TextBox.Text = Program.mainForm.lastPdiv6;
				}
				else
					Program.mainForm.lastPdiv6 = this.pDiv6TextBox.Text;
				
				// Whether accepted or restored, the box's final text is copied to the main form's
				// Pdiv6 box.
				Program.mainForm.pDiv6TextBox.Text = Convert.ToString(((TextBox)sender).Text);

				DevSelectForm.memory.ReadRegisterFromMemory(54, ref directRegisterValue0);
				// Mask 0x80 keeps the SSC3 bit and the divider fills bits 6..0. For example,
				// register 0x85 with Pdiv6 10 gives 0x80 | 0x0A = 0x8A.
				directRegisterValue0 = (directRegisterValue0 & 0x80) | Convert.ToUInt32(pDiv6TextBox.Text);
				DevSelectForm.memory.WriteRegisterToMemory(54, directRegisterValue0);
				Program.mainForm.bitViewerForm.RefreshAllBits();

				if(liveUpdateCheckBox.Checked == true)
				{
				    DevSelectForm.memory.WriteRegisterToEVM(54, directRegisterValue0, ref DevSelectForm.memory.ftHandle[(int)DevSelectForm.memory.deviceIndex]);
				}

				// The main form recomputes its output display after the divider has been stored.
				Program.mainForm.RefreshOutputs();
			}
			catch {}
        }

        /// <summary>
        /// Same commit as pDiv6TextBox_Leave, run only on Enter, so Enter applies the value without
        /// leaving the box.
        /// </summary>
        private void pDiv6TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
			try {
				// KeyChar 13 is the carriage return sent by the Enter key. All other keys pass
				// through untouched.
				if(e.KeyChar == 13)
				{
					if(((TextBox)sender).Text == "") ((TextBox)sender).Text = Program.mainForm.lastPdiv6;
					
		            if(Convert.ToDouble(((TextBox)sender).Text) < 1 || Convert.ToDouble(((TextBox)sender).Text) > 127)
					{
						MessageBox.Show("Pdiv6 value out of range (1 - 127)");
						this.pDiv6TextBox.Text = Program.mainForm.lastPdiv6;
					}
					else
						Program.mainForm.lastPdiv6 = this.pDiv6TextBox.Text;
					
					Program.mainForm.pDiv6TextBox.Text = Convert.ToString(((TextBox)sender).Text);

					DevSelectForm.memory.ReadRegisterFromMemory(54, ref directRegisterValue0);
					directRegisterValue0 = (directRegisterValue0 & 0x80) | Convert.ToUInt32(pDiv6TextBox.Text);
					DevSelectForm.memory.WriteRegisterToMemory(54, directRegisterValue0);
					Program.mainForm.bitViewerForm.RefreshAllBits();

					if(liveUpdateCheckBox.Checked == true)
					{
					    DevSelectForm.memory.WriteRegisterToEVM(54, directRegisterValue0, ref DevSelectForm.memory.ftHandle[(int)DevSelectForm.memory.deviceIndex]);
					}

					Program.mainForm.RefreshOutputs();
				}
			}
			catch {}
        }
		
        /// <summary>
        /// Pdiv7's text is checked for integers while typing, the same way as Pdiv6.
        /// </summary>
        private void pDiv7TextBox_TextChanged(object sender, EventArgs e)
        {
			Program.wizardForm.ValidateIntegerTextBox(pDiv7TextBox);
        }

        /// <summary>
        /// Commits Pdiv7 on Leave, with the same empty, range and restore rules as Pdiv6, against
        /// lastPdiv7.
        /// </summary>
        private void pDiv7TextBox_Leave(object sender, EventArgs e)
        {
			try {
				if(((TextBox)sender).Text == "") ((TextBox)sender).Text = Program.mainForm.lastPdiv7;
				
	            if(Convert.ToDouble(((TextBox)sender).Text) < 1 || Convert.ToDouble(((TextBox)sender).Text) > 127)
				{
					MessageBox.Show("Pdiv7 value out of range (1 - 127)");
					this.pDiv7TextBox.Text = Program.mainForm.lastPdiv7;
				}
				else
					Program.mainForm.lastPdiv7 = this.pDiv7TextBox.Text;
				
				Program.mainForm.pDiv7TextBox.Text = Convert.ToString(((TextBox)sender).Text);

				DevSelectForm.memory.ReadRegisterFromMemory(55, ref directRegisterValue0);
				// Pdiv7 fills bits 6..0 of register 55 and mask 0x80 keeps bit 7. For example,
				// register 0x80 with Pdiv7 127 gives 0xFF.
				directRegisterValue0 = (directRegisterValue0 & 0x80) | Convert.ToUInt32(pDiv7TextBox.Text);
				DevSelectForm.memory.WriteRegisterToMemory(55, directRegisterValue0);
				Program.mainForm.bitViewerForm.RefreshAllBits();

				if(liveUpdateCheckBox.Checked == true)
				{
				    DevSelectForm.memory.WriteRegisterToEVM(55, directRegisterValue0, ref DevSelectForm.memory.ftHandle[(int)DevSelectForm.memory.deviceIndex]);
				}

				Program.mainForm.RefreshOutputs();
			}
			catch {}
        }

        /// <summary>
        /// Enter-key copy of pDiv7TextBox_Leave. Both must stay the same.
        /// </summary>
        private void pDiv7TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
			try {
				if(e.KeyChar == 13)
				{
					if(((TextBox)sender).Text == "") ((TextBox)sender).Text = Program.mainForm.lastPdiv7;
					
		            if(Convert.ToDouble(((TextBox)sender).Text) < 1 || Convert.ToDouble(((TextBox)sender).Text) > 127)
					{
						MessageBox.Show("Pdiv7 value out of range (1 - 127)");
						this.pDiv7TextBox.Text = Program.mainForm.lastPdiv7;
					}
					else
						Program.mainForm.lastPdiv7 = this.pDiv7TextBox.Text;
					
					Program.mainForm.pDiv7TextBox.Text = Convert.ToString(((TextBox)sender).Text);

					DevSelectForm.memory.ReadRegisterFromMemory(55, ref directRegisterValue0);
					directRegisterValue0 = (directRegisterValue0 & 0x80) | Convert.ToUInt32(pDiv7TextBox.Text);
					DevSelectForm.memory.WriteRegisterToMemory(55, directRegisterValue0);
					Program.mainForm.bitViewerForm.RefreshAllBits();

					if(liveUpdateCheckBox.Checked == true)
					{
					    DevSelectForm.memory.WriteRegisterToEVM(55, directRegisterValue0, ref DevSelectForm.memory.ftHandle[(int)DevSelectForm.memory.deviceIndex]);
					}

					Program.mainForm.RefreshOutputs();
				}
			}
			catch {}
        }

        /// <summary>
        /// Recalculates P, Q and R for a new PLL3 N, keeping the M implied by the previous
        /// settings. It checks the results and fVCO3, then writes N, R, Q and P into registers 56
        /// to 59 and mirrors them to the main form.
        /// </summary>
        private void pLL3N0TextBox_Leave(object sender, EventArgs e)
        {
            double fVCO3 = 0;

            /*Temporary variables containing the newly calculated P,Q and R values*/
            UInt32 tmpP = 0, tmpQ = 0, tmpR = 0;
            try
            {
				// The handler also runs while this form is hidden if the main form has
				// ActiveFvcoListeners set. The Enter-key version needs the form to be visible.
				if(this.Visible || Program.mainForm.ActiveFvcoListeners)
				{
		            // Empty or "NaN" text is put back to lastN3_0. Text equal to lastN3_0 skips
		            // the calculation, so leaving the box without an edit writes nothing.
		            if(pLL3N0TextBox.Text == "" || pLL3N0TextBox.Text == "NaN")
		                pLL3N0TextBox.Text = lastN3_0;
		            else if(pLL3N0TextBox.Text != lastN3_0) //if the value isn't changed - no calculation needed
					{
			            // N is a 12-bit field split between registers 56 and 57, which limits it
			            // to 1..4095.
			            if (Convert.ToDouble(pLL3N0TextBox.Text) >= 1 && Convert.ToDouble(pLL3N0TextBox.Text) <= 4095)
			            {
					        // M is recovered from the old values as M = round((lastN * 2^P - R) /
					        // Q). For example, lastN 10, P 3, Q 26 and R 2 give (80 - 2) / 26 = 3.
					        m_Operation = Math.Round((Convert.ToDouble(lastN3_0) * Math.Pow(2, Convert.ToDouble(pLL3P0TextBox.Text)) - Convert.ToDouble(pLL3R0TextBox.Text)) / Convert.ToDouble(pLL3Q0TextBox.Text));
					        // P = 4 - floor(log2(N / M)). For N 20 and M 3, log2(6.67) = 2.74,
					        // which truncates to 2, so P = 2. A ratio of 32 or more would make the
					        // unsigned subtraction wrap to a value far above 7, which the range
					        // check then rejects.
					        tmpP = 0x04 - (UInt32)Math.Log(Convert.ToDouble(pLL3N0TextBox.Text) / m_Operation, 2);
					        // Q = floor(N * 2^P / M). For N 20, P 2 and M 3: floor(80 / 3) = 26.
					        tmpQ = (UInt32)(Convert.ToDouble(pLL3N0TextBox.Text) * (Math.Pow(2, tmpP)) / m_Operation);
					        // R is the remainder N * 2^P - M * Q. For the example, 80 - 3 * 26 =
					        // 2, so N * 2^P = Q * M + R holds exactly.
					        tmpR = (UInt32)(Convert.ToDouble(pLL3N0TextBox.Text) * Math.Pow(2, tmpP) - m_Operation * tmpQ);
			                // fVCO3 = Fin * N / M. For example, Fin 27 with N 20 and M 3 gives
			                // 180.
			                fVCO3 = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble (pLL3N0TextBox.Text) / Convert.ToDouble (m_Operation));
			    
			                // P must be 1..7, Q 16..63 and R 0..511 in every case. The 80..230
			                // limit on fVCO3 applies only while the main form's validation box is
			                // checked.
			                if ((((fVCO3 >= 80) && (fVCO3 <= 230)) || (Program.mainForm.validationCheckBox.Checked == false)) && ((tmpP >= 1 && tmpP <= 7) && (tmpQ >= 16 && tmpQ <= 63) && (tmpR >= 0 && tmpR <= 511)))
			                {
								// Without a wizard form the accepted values are neither shown nor
								// written, and lastN3_0 stays unchanged.
								if(Program.wizardForm != null)
								{
									// The new R, Q and P are put in their boxes before the
									// register writes, because the writes read the fields back
									// from these boxes.
									this.pLL3R0TextBox.Text = Convert.ToString(tmpR);
				                    this.pLL3Q0TextBox.Text = Convert.ToString(tmpQ);
				                    this.pLL3P0TextBox.Text = Convert.ToString(tmpP);
									
									// The last* values record the accepted set. They are used for
									// restores and for recovering M on the next edit.
									lastN3_0 = pLL3N0TextBox.Text;
									lastR3_0 = pLL3R0TextBox.Text;
									lastQ3_0 = pLL3Q0TextBox.Text;
									lastP3_0 = pLL3P0TextBox.Text;
	
						            DevSelectForm.memory.ReadRegisterFromMemory(56, ref directRegisterValue0);
						            // The whole of register 56 becomes N bits 11..4 and the value
						            // just read is not kept. For example, N 20 (0x014) gives 0x01.
						            directRegisterValue0 = (Convert.ToUInt32(pLL3N0TextBox.Text) & 0xFF0) >> 4;
						            DevSelectForm.memory.WriteRegisterToMemory(56, directRegisterValue0);
						            Program.mainForm.bitViewerForm.RefreshAllBits();
						            
						            if(liveUpdateCheckBox.Checked == true)
						            {
							            DevSelectForm.memory.WriteRegisterToEVM(56, directRegisterValue0, ref DevSelectForm.memory.ftHandle[(int)DevSelectForm.memory.deviceIndex]);
						            }
						
									DevSelectForm.memory.ReadRegisterFromMemory(57, ref directRegisterValue0);
						            // The high nibble of register 57 takes N bits 3..0 and its low
						            // nibble is kept. For example, N 20 puts 0x40 there.
						            directRegisterValue0 = (directRegisterValue0 & 0xF) | (((Convert.ToUInt32(pLL3N0TextBox.Text) & 0xF) << 4));
  						            DevSelectForm.memory.WriteRegisterToMemory(57, directRegisterValue0);
						            Program.mainForm.bitViewerForm.RefreshAllBits();
						            
						            if(liveUpdateCheckBox.Checked == true)
						            {
							            DevSelectForm.memory.WriteRegisterToEVM(57, directRegisterValue0, ref DevSelectForm.memory.ftHandle[(int)DevSelectForm.memory.deviceIndex]);
						            }
						
									DevSelectForm.memory.ReadRegisterFromMemory(57, ref directRegisterValue0);
						            // Register 57 is read again so the N nibble just written
						            // survives. Its low nibble takes R bits 8..5, so R 2 puts 0
						            // there.
						            directRegisterValue0 = (directRegisterValue0 & 0xF0) | (((Convert.ToUInt32(pLL3R0TextBox.Text) & 0x1E0) >> 5));
						            DevSelectForm.memory.WriteRegisterToMemory(57, directRegisterValue0);
						            Program.mainForm.bitViewerForm.RefreshAllBits();
						            
						            if(liveUpdateCheckBox.Checked == true)
						            {
							            DevSelectForm.memory.WriteRegisterToEVM(57, directRegisterValue0, ref DevSelectForm.memory.ftHandle[(int)DevSelectForm.memory.deviceIndex]);
						            }
						                        
									DevSelectForm.memory.ReadRegisterFromMemory(58, ref directRegisterValue0);
						            // Bits 7..3 of register 58 take R bits 4..0 and bits 2..0 are
						            // kept. For example, R 2 gives 0x10 in the upper bits.
						            directRegisterValue0 = (directRegisterValue0 & 0x7) | (((Convert.ToUInt32(pLL3R0TextBox.Text) & 0x1F) << 3));
						            DevSelectForm.memory.WriteRegisterToMemory(58, directRegisterValue0);
						            Program.mainForm.bitViewerForm.RefreshAllBits();
						            
						            if(liveUpdateCheckBox.Checked == true)
						            {
							            DevSelectForm.memory.WriteRegisterToEVM(58, directRegisterValue0, ref DevSelectForm.memory.ftHandle[(int)DevSelectForm.memory.deviceIndex]);
						            }
						
									DevSelectForm.memory.ReadRegisterFromMemory(58, ref directRegisterValue0);
						            // Bits 2..0 of register 58 take Q bits 5..3. For example, Q 26
						            // (0b011010) puts 3 there, and re-reading the register keeps
						            // the R bits written just before.
						            directRegisterValue0 = (directRegisterValue0 & 0xF8) | (((Convert.ToUInt32(pLL3Q0TextBox.Text) & 0x38) >> 3));
						            DevSelectForm.memory.WriteRegisterToMemory(58, directRegisterValue0);
						            Program.mainForm.bitViewerForm.RefreshAllBits();
						            
						            if(liveUpdateCheckBox.Checked == true)
						            {
							            DevSelectForm.memory.WriteRegisterToEVM(58, directRegisterValue0, ref DevSelectForm.memory.ftHandle[(int)DevSelectForm.memory.deviceIndex]);
						            }
						
									DevSelectForm.memory.ReadRegisterFromMemory(59, ref directRegisterValue0);
						            // Bits 7..5 of register 59 take Q bits 2..0 and bits 4..0 are
						            // kept. For example, Q 26 puts 0x40 there.
						            directRegisterValue0 = (directRegisterValue0 & 0x1F) | (((Convert.ToUInt32(pLL3Q0TextBox.Text) & 0x07) << 5));
						            DevSelectForm.memory.WriteRegisterToMemory(59, directRegisterValue0);
						            Program.mainForm.bitViewerForm.RefreshAllBits();
						            
						            if(liveUpdateCheckBox.Checked == true)
						            {
							            DevSelectForm.memory.WriteRegisterToEVM(59, directRegisterValue0, ref DevSelectForm.memory.ftHandle[(int)DevSelectForm.memory.deviceIndex]);
						            }
						
									// Mask 0xE3 clears bits 4..2. P bits 2..0 are placed at
									// bits 4..2.
									DevSelectForm.memory.ReadRegisterFromMemory(59, ref directRegisterValue0);
						            directRegisterValue0 = (directRegisterValue0 & 0xE3) | (((Convert.ToUInt32(pLL3P0TextBox.Text) & 0x07) << 2));
						            DevSelectForm.memory.WriteRegisterToMemory(59, directRegisterValue0);
						            Program.mainForm.bitViewerForm.RefreshAllBits();
						            
						            if(liveUpdateCheckBox.Checked == true)
						            {
							            DevSelectForm.memory.WriteRegisterToEVM(59, directRegisterValue0, ref DevSelectForm.memory.ftHandle[(int)DevSelectForm.memory.deviceIndex]);
						            }

						            // fVCO3 is sorted into four bands with edges at 125, 150 and
						            // 175. For example, 180 selects index 3.
						            if(fVCO3 < 125)
						                this.fVCO3_0ComboBox.SelectedIndex = 0;
						            else if(fVCO3 >= 125 && fVCO3 < 150)
						                this.fVCO3_0ComboBox.SelectedIndex = 1;
						            else if(fVCO3 >= 150 && fVCO3 < 175)
						                this.fVCO3_0ComboBox.SelectedIndex = 2;
						            else if(fVCO3 >= 175)
						                this.fVCO3_0ComboBox.SelectedIndex = 3;
						
						            // The result is copied to the main form only while this group
						            // box is drawn in RoyalBlue.
						            if(this.pLL3_0GroupBox.ForeColor == System.Drawing.Color.RoyalBlue)
						            {
						                Program.mainForm.n3TextBox.Text = pLL3N0TextBox.Text;

						                // This is the same M as in the calculation, worked out
						                // again as a double from the new N, P, R and Q. For the
						                // example, (80 - 2) / 26 = 3.
						                Program.mainForm.m3TextBox.Text = Convert.ToString((Convert.ToDouble(pLL3N0TextBox.Text) * Math.Pow(2, tmpP) - tmpR) / tmpQ);
						
						                Program.mainForm.fVCO3TextBox.Text = Convert.ToString(fVCO3);

						                if(fVCO3 < 125)
						                    Program.mainForm.fvco13ComboBox.SelectedIndex = 0;
						                else if(fVCO3 >= 125 && fVCO3 < 150)
						                    Program.mainForm.fvco13ComboBox.SelectedIndex = 1;
						                else if(fVCO3 >= 150 && fVCO3 < 175)
						                    Program.mainForm.fvco13ComboBox.SelectedIndex = 2;
						                else if(fVCO3 >= 175)
						                    Program.mainForm.fvco13ComboBox.SelectedIndex = 3;

						                // The main form's last values are updated so its own
						                // restore logic sees the accepted set.
						                Program.mainForm.lastN3 = pLL3N0TextBox.Text;
						                Program.mainForm.lastM3 = Program.mainForm.m3TextBox.Text;
						                Program.mainForm.lastFVCO3 = Convert.ToString(fVCO3);
	
						                Program.mainForm.RefreshOutputs();
						            }					
								}
			                }
			                else
			                {
			                    // Each value out of range gets its own message. The fVCO3 message
			                    // depends only on the value, not on the validation box. N is then
			                    // put back, and P, Q and R in their boxes stay as they were.
			                    if(fVCO3 < 80 || fVCO3 > 230) MessageBox.Show("FVCO3 = " + fVCO3 + ", value is out of range (80MHz - 230 MHz)");
			                	if(tmpP < 1 || tmpP > 7) MessageBox.Show("P = " + tmpP + ", value is out of range (1 - 7)");
			                    if(tmpQ < 16 || tmpQ > 63) MessageBox.Show("Q = " + tmpQ + ", value is out of range (16 - 63)");
			                    if(tmpR < 0 || tmpR > 511) MessageBox.Show("R = " + tmpR + ", value is out of range (0 - 511)");
					            pLL3N0TextBox.Text = lastN3_0;
			                }
			            }
			            else
			            {
			                // Both this form's box and the main form's N3 box are put back to
			                // lastN3_0.
			                MessageBox.Show("N3 = " + pLL3N0TextBox.Text + ", value is out of range (1 - 4095).");
					        pLL3N0TextBox.Text = lastN3_0;
    				        Program.mainForm.n3TextBox.Text = lastN3_0;
			            }
					}
				}
            }
            catch { }
        }

        /// <summary>
        /// Enter-key version of pLL3N0TextBox_Leave with the same calculation and register writes.
        /// It runs only while this form is visible, and both must be changed together.
        /// </summary>
        private void pLL3N0TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            double fVCO3 = 0;

            /*Temporary variables containing the newly calculated P, Q and R values*/
            UInt32 tmpP = 0, tmpQ = 0, tmpR = 0;
            try
            {
				if(this.Visible)
				{
					if(e.KeyChar == 13)
					{
			            if(pLL3N0TextBox.Text == "" || pLL3N0TextBox.Text == "NaN")
			                pLL3N0TextBox.Text = lastN3_0;
			            else if(pLL3N0TextBox.Text != lastN3_0) //if the value isn't changed - no calculation needed
						{
				            if (Convert.ToDouble(pLL3N0TextBox.Text) >= 1 && Convert.ToDouble(pLL3N0TextBox.Text) <= 4095)
				            {
						        // M is recovered from lastN3_0 and the current P, R and Q boxes,
						        // the same way as in the Leave handler.
						        m_Operation = Math.Round((Convert.ToDouble(lastN3_0) * Math.Pow(2, Convert.ToDouble(pLL3P0TextBox.Text)) - Convert.ToDouble(pLL3R0TextBox.Text)) / Convert.ToDouble(pLL3Q0TextBox.Text));
						        tmpP = 0x04 - (UInt32)Math.Log(Convert.ToDouble(pLL3N0TextBox.Text) / m_Operation, 2);
						        tmpQ = (UInt32)(Convert.ToDouble(pLL3N0TextBox.Text) * (Math.Pow(2, tmpP)) / m_Operation);
						        tmpR = (UInt32)(Convert.ToDouble(pLL3N0TextBox.Text) * Math.Pow(2, tmpP) - m_Operation * tmpQ);
				                fVCO3 = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble (pLL3N0TextBox.Text) / Convert.ToDouble (m_Operation));
				    
				                if ((((fVCO3 >= 80) && (fVCO3 <= 230)) || (Program.mainForm.validationCheckBox.Checked == false)) && ((tmpP >= 1 && tmpP <= 7) && (tmpQ >= 16 && tmpQ <= 63) && (tmpR >= 0 && tmpR <= 511)))
				                {
									if(Program.wizardForm != null)
									{
										this.pLL3R0TextBox.Text = Convert.ToString(tmpR);
					                    this.pLL3Q0TextBox.Text = Convert.ToString(tmpQ);
					                    this.pLL3P0TextBox.Text = Convert.ToString(tmpP);
										
										lastN3_0 = pLL3N0TextBox.Text;
										lastR3_0 = pLL3R0TextBox.Text;
										lastQ3_0 = pLL3Q0TextBox.Text;
										lastP3_0 = pLL3P0TextBox.Text;
		
							            DevSelectForm.memory.ReadRegisterFromMemory(56, ref directRegisterValue0);
							            directRegisterValue0 = (Convert.ToUInt32(pLL3N0TextBox.Text) & 0xFF0) >> 4;
							            DevSelectForm.memory.WriteRegisterToMemory(56, directRegisterValue0);
							            Program.mainForm.bitViewerForm.RefreshAllBits();
							            
							            if(liveUpdateCheckBox.Checked == true)
							            {
								            DevSelectForm.memory.WriteRegisterToEVM(56, directRegisterValue0, ref DevSelectForm.memory.ftHandle[(int)DevSelectForm.memory.deviceIndex]);
							            }
							
										DevSelectForm.memory.ReadRegisterFromMemory(57, ref directRegisterValue0);
							            directRegisterValue0 = (directRegisterValue0 & 0xF) | (((Convert.ToUInt32(pLL3N0TextBox.Text) & 0xF) << 4));
	  							            DevSelectForm.memory.WriteRegisterToMemory(57, directRegisterValue0);
							            Program.mainForm.bitViewerForm.RefreshAllBits();
							            
							            if(liveUpdateCheckBox.Checked == true)
							            {
								            DevSelectForm.memory.WriteRegisterToEVM(57, directRegisterValue0, ref DevSelectForm.memory.ftHandle[(int)DevSelectForm.memory.deviceIndex]);
							            }
							
										DevSelectForm.memory.ReadRegisterFromMemory(57, ref directRegisterValue0);
							            directRegisterValue0 = (directRegisterValue0 & 0xF0) | (((Convert.ToUInt32(pLL3R0TextBox.Text) & 0x1E0) >> 5));
							            DevSelectForm.memory.WriteRegisterToMemory(57, directRegisterValue0);
							            Program.mainForm.bitViewerForm.RefreshAllBits();
							            
							            if(liveUpdateCheckBox.Checked == true)
							            {
								            DevSelectForm.memory.WriteRegisterToEVM(57, directRegisterValue0, ref DevSelectForm.memory.ftHandle[(int)DevSelectForm.memory.deviceIndex]);
							            }
							                        
										DevSelectForm.memory.ReadRegisterFromMemory(58, ref directRegisterValue0);
							            directRegisterValue0 = (directRegisterValue0 & 0x7) | (((Convert.ToUInt32(pLL3R0TextBox.Text) & 0x1F) << 3));
							            DevSelectForm.memory.WriteRegisterToMemory(58, directRegisterValue0);
							            Program.mainForm.bitViewerForm.RefreshAllBits();
							            
							            if(liveUpdateCheckBox.Checked == true)
							            {
								            DevSelectForm.memory.WriteRegisterToEVM(58, directRegisterValue0, ref DevSelectForm.memory.ftHandle[(int)DevSelectForm.memory.deviceIndex]);
							            }
							
										DevSelectForm.memory.ReadRegisterFromMemory(58, ref directRegisterValue0);
							            directRegisterValue0 = (directRegisterValue0 & 0xF8) | (((Convert.ToUInt32(pLL3Q0TextBox.Text) & 0x38) >> 3));
							            DevSelectForm.memory.WriteRegisterToMemory(58, directRegisterValue0);
							            Program.mainForm.bitViewerForm.RefreshAllBits();
							            
							            if(liveUpdateCheckBox.Checked == true)
							            {
								            DevSelectForm.memory.WriteRegisterToEVM(58, directRegisterValue0, ref DevSelectForm.memory.ftHandle[(int)DevSelectForm.memory.deviceIndex]);
							            }
							
										DevSelectForm.memory.ReadRegisterFromMemory(59, ref directRegisterValue0);
							            directRegisterValue0 = (directRegisterValue0 & 0x1F) | (((Convert.ToUInt32(pLL3Q0TextBox.Text) & 0x07) << 5));
							            DevSelectForm.memory.WriteRegisterToMemory(59, directRegisterValue0);
							            Program.mainForm.bitViewerForm.RefreshAllBits();
							            
							            if(liveUpdateCheckBox.Checked == true)
							            {
								            DevSelectForm.memory.WriteRegisterToEVM(59, directRegisterValue0, ref DevSelectForm.memory.ftHandle[(int)DevSelectForm.memory.deviceIndex]);
							            }
							
										DevSelectForm.memory.ReadRegisterFromMemory(59, ref directRegisterValue0);
							            directRegisterValue0 = (directRegisterValue0 & 0xE3) | (((Convert.ToUInt32(pLL3P0TextBox.Text) & 0x07) << 2));
							            DevSelectForm.memory.WriteRegisterToMemory(59, directRegisterValue0);
							            Program.mainForm.bitViewerForm.RefreshAllBits();
							            
							            if(liveUpdateCheckBox.Checked == true)
							            {
								            DevSelectForm.memory.WriteRegisterToEVM(59, directRegisterValue0, ref DevSelectForm.memory.ftHandle[(int)DevSelectForm.memory.deviceIndex]);
							            }
	
							            if(fVCO3 < 125)
							                this.fVCO3_0ComboBox.SelectedIndex = 0;
							            else if(fVCO3 >= 125 && fVCO3 < 150)
							                this.fVCO3_0ComboBox.SelectedIndex = 1;
							            else if(fVCO3 >= 150 && fVCO3 < 175)
							                this.fVCO3_0ComboBox.SelectedIndex = 2;
							            else if(fVCO3 >= 175)
							                this.fVCO3_0ComboBox.SelectedIndex = 3;
							
							            if(this.pLL3_0GroupBox.ForeColor == System.Drawing.Color.RoyalBlue)
							            {
							                Program.mainForm.n3TextBox.Text = pLL3N0TextBox.Text;

							                Program.mainForm.m3TextBox.Text = Convert.ToString((Convert.ToDouble(pLL3N0TextBox.Text) * Math.Pow(2, tmpP) - tmpR) / tmpQ);
							
							                Program.mainForm.fVCO3TextBox.Text = Convert.ToString(fVCO3);

							                if(fVCO3 < 125)
							                    Program.mainForm.fvco13ComboBox.SelectedIndex = 0;
							                else if(fVCO3 >= 125 && fVCO3 < 150)
							                    Program.mainForm.fvco13ComboBox.SelectedIndex = 1;
							                else if(fVCO3 >= 150 && fVCO3 < 175)
							                    Program.mainForm.fvco13ComboBox.SelectedIndex = 2;
							                else if(fVCO3 >= 175)
							                    Program.mainForm.fvco13ComboBox.SelectedIndex = 3;

							                Program.mainForm.lastN3 = pLL3N0TextBox.Text;
							                Program.mainForm.lastM3 = Program.mainForm.m3TextBox.Text;
							                Program.mainForm.lastFVCO3 = Convert.ToString(fVCO3);
		
							                Program.mainForm.RefreshOutputs();
							            }						
									}
				                }
				                else
				                {
				                    if(fVCO3 < 80 || fVCO3 > 230) MessageBox.Show("FVCO3 = " + fVCO3 + ", value is out of range (80MHz - 230 MHz)");
				                	if(tmpP < 1 || tmpP > 7) MessageBox.Show("P = " + tmpP + ", value is out of range (1 - 7)");
				                    if(tmpQ < 16 || tmpQ > 63) MessageBox.Show("Q = " + tmpQ + ", value is out of range (16 - 63)");
				                    if(tmpR < 0 || tmpR > 511) MessageBox.Show("R = " + tmpR + ", value is out of range (0 - 511)");
						            pLL3N0TextBox.Text = lastN3_0;
				                }
				            }
				            else
				            {
				                MessageBox.Show("N3 = " + pLL3N0TextBox.Text + ", value is out of range (1 - 4095).");
						        pLL3N0TextBox.Text = lastN3_0;
	    				        Program.mainForm.n3TextBox.Text = lastN3_0;
				            }
						}
					}
				}
            }
            catch { }
        }

        /// <summary>
        /// Checks typed R text for integers, but only once the wizard form exists. Programmatic
        /// writes of R from the PLL3 N handlers also pass through here.
        /// </summary>
        private void pLL3R0TextBox_TextChanged(object sender, EventArgs e)
        {
			if(Program.wizardForm != null)
	            Program.wizardForm.ValidateIntegerTextBox(pLL3R0TextBox);
        }
    }
}
