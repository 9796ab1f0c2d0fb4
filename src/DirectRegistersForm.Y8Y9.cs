using System;
using System.Drawing;
using System.Windows.Forms;

namespace CDCE949Project
{
    public partial class DirectRegistersForm : Form
    {
        /// <summary>
        /// Maps the PLL4 spread-spectrum selection to bits 5 and up of register 64. The main form's
        /// SSC combo box is mirrored only while this box is drawn in RoyalBlue.
        /// </summary>
        private void pLL4SSCSelection111ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (pLL4SSCSelection111ComboBox.ForeColor == Color.RoyalBlue)
                    Program.mainForm.sSC4_1DCComboBox.SelectedIndex = pLL4SSCSelection111ComboBox.SelectedIndex;
                 DevSelectForm.memory.ReadRegisterFromMemory(64, ref directRegisterValue0);
                 // The mask 31 keeps bits 0-4, and the index replaces everything from bit 5 up.
                 // For example, index 3 with a stored 0x1F gives 0x7F.
                 directRegisterValue0 = (uint) ((directRegisterValue0 & 31) | (pLL4SSCSelection111ComboBox.SelectedIndex << 5));
                 DevSelectForm.memory.WriteRegisterToMemory(64, directRegisterValue0);
                 // The bit viewer is refreshed after the memory write so it shows the new byte
                 // whether or not live update sends it to the device.
                 Program.mainForm.bitViewerForm.RefreshAllBits();
                 if (liveUpdateCheckBox.Checked)
                 {
                     // The device itself is written only with live update on. Otherwise the change
                     // exists only in the memory image.
                     DevSelectForm.memory.WriteRegisterToEVM(64, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                 }
            }
            catch (Exception ex2)
            {
                MessageBox.Show("Method: pLL4SSCSelection111ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n pLL4SSCSelection111ComboBox.SelectedIndex = " + this.pLL4SSCSelection111ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + ex2.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Register 68 bit 7 belongs to MUX4, and its sense is inverted: index 0 sets the bit, and
        /// any other index clears it.
        /// </summary>
        private void mUX4ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Program.mainForm.pLL4MuxButton.status = (uint)this.mUX4ComboBox.SelectedIndex;
                // The image is chosen from status as it stands after the click handler has run, so
                // it follows that handler's result, not the raw index.
                Program.mainForm.pLL4MuxButton_Click(Program.mainForm.pLL4MuxButton, e);
                if (Program.mainForm.pLL4MuxButton.status == 1u)
                {
                    Program.mainForm.pLL4MuxButton.Image = global::CDCE949Project.Properties.Resources.AUXMuxUpUnpressed;
                }
                else
                {
                    if (Program.mainForm.pLL4MuxButton.status == 0u)
                    {
                        Program.mainForm.pLL4MuxButton.Image = global::CDCE949Project.Properties.Resources.AUXMuxDownUnpressed;
                    }
                }
                DevSelectForm.memory.ReadRegisterFromMemory(68, ref this.directRegisterValue0);
                if (mUX4ComboBox.SelectedIndex == 0)
                {
                    // 127 keeps bits 0-6, which are shared with M8, M9 and the Y8/Y9 state fields
                    // of the same register.
                    this.directRegisterValue0 = (this.directRegisterValue0 & 127u) | 128u;
                }
                else
                {
                    this.directRegisterValue0 = (this.directRegisterValue0 & 127u);
                }
                DevSelectForm.memory.WriteRegisterToMemory(68, this.directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(68, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
            }
            catch (Exception arg_1A9_0)
            {
                MessageBox.Show("Method: mUX4ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n mUX4ComboBox.SelectedIndex = " + this.mUX4ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + arg_1A9_0.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Register 68 bit 6 belongs to M8, also inverted: index 0 sets 64, and other indexes clear
        /// it.
        /// </summary>
        private void m8ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Program.mainForm.divider8MuxButton.status = (uint)this.m8ComboBox.SelectedIndex;
                Program.mainForm.divider8MuxButton_Click(Program.mainForm.divider8MuxButton, e);
                if (Program.mainForm.divider8MuxButton.status == 1u)
                {
                    Program.mainForm.divider8MuxButton.Image = global::CDCE949Project.Properties.Resources.AUXMuxUpScrolled;
                }
                else
                {
                    if (Program.mainForm.divider8MuxButton.status == 0u)
                    {
                        Program.mainForm.divider8MuxButton.Image = global::CDCE949Project.Properties.Resources.AUXMuxDownScrolled;
                    }
                }
                DevSelectForm.memory.ReadRegisterFromMemory(68, ref this.directRegisterValue0);
                if (m8ComboBox.SelectedIndex == 0)
                {
                    // 191 (0xBF) clears only bit 6 and leaves the neighbouring fields intact.
                    this.directRegisterValue0 = (this.directRegisterValue0 & 191u) | 64u;
                }
                else
                {
                    this.directRegisterValue0 = (this.directRegisterValue0 & 191u);
                }
                DevSelectForm.memory.WriteRegisterToMemory(68, this.directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(68, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
            }
            catch (Exception arg_1A9_0)
            {
                MessageBox.Show("Method: m8ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n m8ComboBox.SelectedIndex = " + this.m8ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + arg_1A9_0.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// M9 takes the two-bit field at bits 5-4 of register 68, so indexes 0-2 are stored as
        /// 0x00, 0x10 and 0x20.
        /// </summary>
        private void m9ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Program.mainForm.divider9MuxButton.status = (uint)this.m9ComboBox.SelectedIndex;
                Program.mainForm.divider9MuxButton_Click(Program.mainForm.divider9MuxButton, e);
                if (Program.mainForm.divider9MuxButton.status == 1u)
                {
                    Program.mainForm.divider9MuxButton.Image = global::CDCE949Project.Properties.Resources.AUXMuxUpUnpressed;
                }
                else
                {
                    if (Program.mainForm.divider9MuxButton.status == 2u)
                    {
                        Program.mainForm.divider9MuxButton.Image = global::CDCE949Project.Properties.Resources.AUXMuxMiddleUnpressed;
                    }
                    else
                    {
                        if (Program.mainForm.divider9MuxButton.status == 0u)
                        {
                            Program.mainForm.divider9MuxButton.Image = global::CDCE949Project.Properties.Resources.AUXMuxDownUnpressed;
                        }
                    }
                }
                DevSelectForm.memory.ReadRegisterFromMemory(68, ref this.directRegisterValue0);
                // 207 (0xCF) clears bits 5-4 before the index is shifted in. An index above 3
                // would spill into bits 6 and 7.
                this.directRegisterValue0 = (this.directRegisterValue0 & 207u) | ((uint)(m9ComboBox.SelectedIndex << 4));
                DevSelectForm.memory.WriteRegisterToMemory(68, this.directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(68, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
            }
            catch (Exception arg_1B9_0)
            {
                MessageBox.Show("Method: m9ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n m9ComboBox.SelectedIndex = " + this.m9ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + arg_1B9_0.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The Y8/Y9 ST1 state occupies bits 3-2 of register 68. The register is written even when
        /// the main form is not updated.
        /// </summary>
        private void y8Y9_ST1ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // update GUI if Y8Y9 is selected
                if (y8Y9_ST1Label.ForeColor == Color.RoyalBlue)
                {
                    // Status 0-3 selects the power-down, open, ground or enable image. Other
                    // values leave the image unchanged.
                    Program.mainForm.output8Button.status = (uint)this.y8Y9_ST1ComboBox.SelectedIndex;
                    Program.mainForm.output8Button_Click(Program.mainForm.output8Button, e);
                    if (Program.mainForm.output8Button.status == 0u)
                    {
                        Program.mainForm.output8Button.Image = global::CDCE949Project.Properties.Resources.OutputPdUnpressed;
                    }
                    else
                    {
                        if (Program.mainForm.output8Button.status == 1u)
                        {
                            Program.mainForm.output8Button.Image = global::CDCE949Project.Properties.Resources.OutputOpenUnpressed;
                        }
                        else
                        {
                            if (Program.mainForm.output8Button.status == 2u)
                            {
                                Program.mainForm.output8Button.Image = global::CDCE949Project.Properties.Resources.OutputGndUnpressed;
                            }
                            else
                            {
                                if (Program.mainForm.output8Button.status == 3u)
                                {
                                    Program.mainForm.output8Button.Image = global::CDCE949Project.Properties.Resources.OutputEnableUnpressed;
                                }
                            }
                        }
                    }
                }
                DevSelectForm.memory.ReadRegisterFromMemory(68, ref this.directRegisterValue0);
                // 243 (0xF3) clears bits 3-2. For example, index 3 sets 0x0C.
                this.directRegisterValue0 = (this.directRegisterValue0 & 243u) | ((uint)(y8Y9_ST1ComboBox.SelectedIndex << 2));
                DevSelectForm.memory.WriteRegisterToMemory(68, this.directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(68, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
            }
            catch (Exception arg_21B_0)
            {
                MessageBox.Show("Method: y8Y9_ST1ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n y8Y9_ST1ComboBox.SelectedIndex = " + this.y8Y9_ST1ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + arg_21B_0.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// ST0 occupies bits 1-0 of register 68 and drives the same output8Button as ST1, whichever
        /// label is highlighted.
        /// </summary>
        private void y8Y9_ST0ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // update GUI if Y8 is selected
                if (y8Y9_ST0Label.ForeColor == Color.RoyalBlue)
                {
                    Program.mainForm.output8Button.status = (uint)this.y8Y9_ST0ComboBox.SelectedIndex;
                    Program.mainForm.output8Button_Click(Program.mainForm.output8Button, e);
                    if (Program.mainForm.output8Button.status == 0u)
                    {
                        Program.mainForm.output8Button.Image = global::CDCE949Project.Properties.Resources.OutputPdUnpressed;
                    }
                    else
                    {
                        if (Program.mainForm.output8Button.status == 1u)
                        {
                            Program.mainForm.output8Button.Image = global::CDCE949Project.Properties.Resources.OutputOpenUnpressed;
                        }
                        else
                        {
                            if (Program.mainForm.output8Button.status == 2u)
                            {
                                Program.mainForm.output8Button.Image = global::CDCE949Project.Properties.Resources.OutputGndUnpressed;
                            }
                            else
                            {
                                if (Program.mainForm.output8Button.status == 3u)
                                {
                                    Program.mainForm.output8Button.Image = global::CDCE949Project.Properties.Resources.OutputEnableUnpressed;
                                }
                            }
                        }
                    }
                }
                DevSelectForm.memory.ReadRegisterFromMemory(68, ref this.directRegisterValue0);
                // 252 (0xFC) clears bits 1-0, and the next line ORs in the index 0-3 unshifted.
                this.directRegisterValue0 = ((this.directRegisterValue0 & 252u));
                this.directRegisterValue0 |= (uint)(this.y8Y9_ST0ComboBox.SelectedIndex);
                DevSelectForm.memory.WriteRegisterToMemory(68, this.directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(68, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
            }
            catch (Exception arg_20D_0)
            {
                MessageBox.Show("Method: y8Y9_ST0ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n y8Y9_ST0ComboBox.SelectedIndex = " + this.y8Y9_ST0ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + arg_20D_0.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        
        /// <summary>
        /// Register 70 bit 7 holds SSC4, and bits 0-6 hold Pdiv8. Only index 0 or 1 fits in bit 7
        /// alone.
        /// </summary>
        private void sSC4DComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Set spread spectrum
                Program.mainForm.sSC4ComboBox.SelectedIndex = sSC4DComboBox.SelectedIndex;           
                DevSelectForm.memory.ReadRegisterFromMemory(70, ref this.directRegisterValue0);
                // 127 preserves the Pdiv8 value in bits 0-6.
                this.directRegisterValue0 = (this.directRegisterValue0 & 127u) | ((uint)(this.sSC4DComboBox.SelectedIndex << 7));
                DevSelectForm.memory.WriteRegisterToMemory(70, this.directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(70, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
            }
            catch (Exception arg_197_0)
            {
                MessageBox.Show("Method: sSC4DComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n sSC4DComboBox.SelectedIndex = " + this.sSC4DComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + arg_197_0.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void pDiv8TextBox_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke. The range check waits for Leave or Enter.
            Program.wizardForm.ValidateIntegerTextBox(pDiv8TextBox);
        }

        private void pDiv8TextBox_Leave(object sender, EventArgs e)
        {
            // Conversion failures fall into the empty catch with no message. Any step already
            // completed before the throw stays done.
            try
            {
                // If textbox is empty, restore previous value
                if (((TextBox) sender).Text == "")
                    ((TextBox) sender).Text = Program.mainForm.lastPdiv8;
                // The non-short-circuit | evaluates both conversions. The range 1-127 is exactly
                // what fits in the 7 bits below the SSC bit.
                if ((Convert.ToDouble(((TextBox) sender).Text) < 1) |
                    (Convert.ToDouble(((TextBox) sender).Text) > 127))
                {
                    MessageBox.Show("Pdiv8 value out of range (1 - 127)");
                    // Out-of-range input reverts to the last accepted value, and that reverted
                    // value is what gets written below.
                    this.pDiv8TextBox.Text = Program.mainForm.lastPdiv8;
                }
                else
                {
                    Program.mainForm.lastPdiv8 = this.pDiv8TextBox.Text;
                }
                // The main form's copy is updated even when the value was rejected, so both boxes
                // always agree.
                Program.mainForm.pDiv8TextBox.Text = Convert.ToString(((TextBox) sender).Text);                
                DevSelectForm.memory.ReadRegisterFromMemory(70, ref this.directRegisterValue0);
                // 128 keeps the SSC4 bit 7. For example, Pdiv8 = 5 with SSC set gives 0x85.
                this.directRegisterValue0 = (this.directRegisterValue0 & 128u) | Convert.ToUInt32(this.pDiv8TextBox.Text);
                DevSelectForm.memory.WriteRegisterToMemory(70, this.directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(70, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
                // Outputs are recalculated only after the divider is in memory, so they use the
                // new value.
                Program.mainForm.RefreshOutputs();
            }
            catch
            {
            }
        }


        private void pDiv8TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter commits the value the same way as leaving the box. Other keys do nothing
                // here.
                if (e.KeyChar == '\r')
                {
                    // If textbox is empty, restore previous value
                    if (((TextBox)sender).Text == "")
                        ((TextBox)sender).Text = Program.mainForm.lastPdiv8;
                    if ((Convert.ToDouble(((TextBox)sender).Text) < 1) |
                        (Convert.ToDouble(((TextBox)sender).Text) > 127))
                    {
                        MessageBox.Show("Pdiv8 value out of range (1 - 127)");
                        this.pDiv8TextBox.Text = Program.mainForm.lastPdiv8;
                    }
                    else
                    {
                        Program.mainForm.lastPdiv8 = this.pDiv8TextBox.Text;
                    }
                    Program.mainForm.pDiv8TextBox.Text = Convert.ToString(((TextBox) sender).Text);
                    DevSelectForm.memory.ReadRegisterFromMemory(70, ref this.directRegisterValue0);
                    this.directRegisterValue0 = (this.directRegisterValue0 & 128u) | Convert.ToUInt32(this.pDiv8TextBox.Text);
                    DevSelectForm.memory.WriteRegisterToMemory(70, this.directRegisterValue0);
                    Program.mainForm.bitViewerForm.RefreshAllBits();
                    if (liveUpdateCheckBox.Checked)
                    {
                        DevSelectForm.memory.WriteRegisterToEVM(70, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    }
                    Program.mainForm.RefreshOutputs();
                }
            }
            catch
            {
            }
        }

        private void pDiv9TextBox_TextChanged(object sender, EventArgs e)
        {
            Program.wizardForm.ValidateIntegerTextBox(pDiv9TextBox);
        }

        /// <summary>
        /// Same rules as Pdiv8, but in register 71. Bit 7 of that register is preserved.
        /// </summary>
        private void pDiv9TextBox_Leave(object sender, EventArgs e)
        {
            try
            {
                // If textbox is empty, restore previous value
                if (((TextBox) sender).Text == "")
                    ((TextBox) sender).Text = Program.mainForm.lastPdiv9;
                if ((Convert.ToDouble(((TextBox) sender).Text) < 1) |
                    (Convert.ToDouble(((TextBox) sender).Text) > 127))
                {
                    MessageBox.Show("Pdiv9 value out of range (1 - 127)");
                    this.pDiv9TextBox.Text = Program.mainForm.lastPdiv9;
                }
                else
                {
                    Program.mainForm.lastPdiv9 = this.pDiv9TextBox.Text;
                }
                Program.mainForm.pDiv9TextBox.Text = Convert.ToString(((TextBox) sender).Text);
                DevSelectForm.memory.ReadRegisterFromMemory(71, ref this.directRegisterValue0);
                // Pdiv9 1-127 goes into bits 0-6. For example, 100 gives 0x64 plus whatever bit 7
                // held.
                this.directRegisterValue0 = (this.directRegisterValue0 & 128u) | Convert.ToUInt32(this.pDiv9TextBox.Text);
                DevSelectForm.memory.WriteRegisterToMemory(71, this.directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(71, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
                Program.mainForm.RefreshOutputs();
            }
            catch
            {
            }
        }

        private void pDiv9TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter applies the same commit path as Leave.
                if (e.KeyChar == '\r')
                {
                    // If textbox is empty, restore previous value
                    if (((TextBox)sender).Text == "")
                        ((TextBox)sender).Text = Program.mainForm.lastPdiv9;
                    if ((Convert.ToDouble(((TextBox)sender).Text) < 1) |
                        (Convert.ToDouble(((TextBox)sender).Text) > 127))
                    {
                        MessageBox.Show("Pdiv9 value out of range (1 - 127)");
                        this.pDiv9TextBox.Text = Program.mainForm.lastPdiv9;
                    }
                    else
                    {
                        Program.mainForm.lastPdiv9 = this.pDiv9TextBox.Text;
                    }
                    Program.mainForm.pDiv9TextBox.Text = Convert.ToString(((TextBox) sender).Text);
                    DevSelectForm.memory.ReadRegisterFromMemory(71, ref this.directRegisterValue0);
                    this.directRegisterValue0 = (this.directRegisterValue0 & 128u) | Convert.ToUInt32(this.pDiv9TextBox.Text);
                    DevSelectForm.memory.WriteRegisterToMemory(71, this.directRegisterValue0);
                    Program.mainForm.bitViewerForm.RefreshAllBits();
                    if (liveUpdateCheckBox.Checked)
                    {
                        DevSelectForm.memory.WriteRegisterToEVM(71, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    }
                    Program.mainForm.RefreshOutputs();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Recomputes the PLL4 P, Q and R values for a new N while keeping M fixed, then packs N,
        /// R, Q and P across registers 72-75.
        /// </summary>
        private void pLL4N0TextBox_Leave(object sender, EventArgs e)
        {
            double FVCO4 = 0.0;
            uint P4 = 0;
            uint Q4 = 0;
            uint R4 = 0;
            try
            {
                // Acts only while this form is shown or the main form has FVCO listeners active.
                // Otherwise the edit is ignored.
                if (this.Visible || Program.mainForm.ActiveFvcoListeners)
                {
                    // Empty or "NaN" text is restored without recalculating. Unchanged text also
                    // skips all work.
                    if ((this.pLL4N0TextBox.Text == "") || this.pLL4N0TextBox.Text == "NaN")
                    {
                        this.pLL4N0TextBox.Text = (this.lastN4_0);
                    }
                    else if (this.pLL4N0TextBox.Text != this.lastN4_0)
                    {
                        // N is a 12-bit field, so the range is 1-4095.
                        if (((Convert.ToDouble(this.pLL4N0TextBox.Text) >= 1.0) &&
                             (Convert.ToDouble(this.pLL4N0TextBox.Text) <= 4095.0)))
                        {
                            // M is recovered from the previous N and the current P, Q and R as
                            // (N*2^P - R)/Q. For example, N=100, P=1, R=0, Q=20 gives M=10.
                            this.m_Operation = Math.Round(
                                (Convert.ToDouble(this.lastN4_0)*Math.Pow(2.0, Convert.ToDouble(this.pLL4P0TextBox.Text)) -
                                 Convert.ToDouble(this.pLL4R0TextBox.Text))/
                                 Convert.ToDouble(this.pLL4Q0TextBox.Text));
                            // P = 4 - floor(log2(N/M)). For example, N=157 and M=10 give ratio
                            // 15.7, log 3, so P=1. A ratio of 16-31 gives P=0, and 32 or more
                            // wraps the uint past 7. Both are rejected below.
                            P4 =
                                (uint) (4 -
                                        (uint)
                                        Math.Log(Convert.ToDouble(this.pLL4N0TextBox.Text)/this.m_Operation, 2.0));
                            // Q = floor(N*2^P/M). For example, 314/10 gives 31. A valid P puts
                            // N*2^P/M in [16,32), so Q lands in 16-31.
                            Q4 = (uint) (Convert.ToDouble(this.pLL4N0TextBox.Text)*Math.Pow(2.0, P4)/this.m_Operation);
                            // R is the remainder N*2^P - M*Q, which lies in 0 to M-1. For example,
                            // 314 - 310 gives R=4.
                            R4 =
                                (uint)
                                (Convert.ToDouble(this.pLL4N0TextBox.Text)*Math.Pow(2.0, P4) - this.m_Operation*Q4);
                            // FVCO = Fin*N/M. For example, Fin=10 with N=157 and M=10 gives 157.
                            FVCO4 = Convert.ToDouble(this.FinTextBox.Text)*
                                    (Convert.ToDouble(this.pLL4N0TextBox.Text)/Convert.ToDouble(this.m_Operation));
                            // The 80-230 FVCO window is enforced only while the main form's
                            // validation box is checked. The P, Q and R limits always apply.
                            if (((FVCO4 >= 80.0) && (FVCO4 <= 230.0) || !Program.mainForm.validationCheckBox.Checked) &&
                                ((P4 >= 1) && (P4 <= 7)) && ((Q4 >= 16) && (Q4 <= 63)) && ((R4 >= 0) && (R4 <= 511)))
                            {
                                // Without a wizard form nothing is written, and the last-value
                                // fields keep their old text.
                                if (Program.wizardForm != null)
                                {
                                    // The boxes are filled before packing because the register
                                    // writes below read R, Q and P back from this text.
                                    this.pLL4R0TextBox.Text = Convert.ToString(R4);
                                    this.pLL4Q0TextBox.Text = Convert.ToString(Q4);
                                    this.pLL4P0TextBox.Text = Convert.ToString(P4);
                                    this.lastN4_0 = this.pLL4N0TextBox.Text;
                                    this.lastR4_0 = this.pLL4R0TextBox.Text;
                                    this.lastQ4_0 = this.pLL4Q0TextBox.Text;
                                    this.lastP4_0 = this.pLL4P0TextBox.Text;
                                    DevSelectForm.memory.ReadRegisterFromMemory(72, ref directRegisterValue0);
                                    // Register 72 is replaced entirely with N bits 11-4. For
                                    // example, N=157 (0x09D) gives 0x09.
                                    this.directRegisterValue0 =
                                        (uint) ((Convert.ToUInt32(this.pLL4N0TextBox.Text)) & 0xFF0) >> 4;
                                    DevSelectForm.memory.WriteRegisterToMemory(72, this.directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(72, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    DevSelectForm.memory.ReadRegisterFromMemory(73, ref directRegisterValue0);
                                    // N bits 3-0 go into register 73 bits 7-4, and the low nibble
                                    // is kept. For example, 0x09D gives 0xD0.
                                    this.directRegisterValue0 =
                                        (uint)
                                        (this.directRegisterValue0 & 0xF |
                                         ((Convert.ToUInt32(this.pLL4N0TextBox.Text)) & 15) << 4);
                                    DevSelectForm.memory.WriteRegisterToMemory(73, this.directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(73, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    // Read back so the N nibble just stored survives when R is
                                    // merged into the low nibble.
                                    DevSelectForm.memory.ReadRegisterFromMemory(73, ref directRegisterValue0);

                                    // R bits 8-5 go into register 73 bits 3-0. For R=4 this is 0,
                                    // leaving 0xD0.
                                    this.directRegisterValue0 =
                                        (uint)
                                        ((this.directRegisterValue0 & 0xF0) |
                                         (Convert.ToUInt32(this.pLL4R0TextBox.Text) & 0x1E0) >> 5);
                                    DevSelectForm.memory.WriteRegisterToMemory(73, this.directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                   if (liveUpdateCheckBox.Checked)
                                   {
                                       DevSelectForm.memory.WriteRegisterToEVM(73, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                   }

                                    DevSelectForm.memory.ReadRegisterFromMemory(74, ref directRegisterValue0);
                                    // R bits 4-0 go into register 74 bits 7-3, and bits 2-0 are
                                    // kept. For example, R=4 gives 0x20.
                                    this.directRegisterValue0 =
                                        (uint)
                                        (this.directRegisterValue0 & 0x7 |
                                         ((Convert.ToUInt32(this.pLL4R0TextBox.Text)) & 0x1F) << 3);
                                    DevSelectForm.memory.WriteRegisterToMemory(74, this.directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(74, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    DevSelectForm.memory.ReadRegisterFromMemory(74, ref directRegisterValue0);

                                    // Q bits 5-3 go into register 74 bits 2-0. For example, Q=31
                                    // adds 3, giving 0x23.
                                    this.directRegisterValue0 =
                                        (uint)
                                        ((this.directRegisterValue0 & 0xF8) |
                                         (Convert.ToUInt32(this.pLL4Q0TextBox.Text) & 0x38) >> 3);
                                    DevSelectForm.memory.WriteRegisterToMemory(74, this.directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(74, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    DevSelectForm.memory.ReadRegisterFromMemory(75, ref directRegisterValue0);
                                    // Q bits 2-0 go into register 75 bits 7-5, and bits 4-0 are
                                    // kept. For example, Q=31 gives 0xE0.
                                    this.directRegisterValue0 =
                                        (uint)
                                        (this.directRegisterValue0 & 0x1F |
                                         ((Convert.ToUInt32(this.pLL4Q0TextBox.Text)) & 0x7) << 5);
                                    DevSelectForm.memory.WriteRegisterToMemory(75, this.directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(75, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    DevSelectForm.memory.ReadRegisterFromMemory(75, ref directRegisterValue0);
                                    // P goes into register 75 bits 4-2. 0xE3 keeps the Q bits and
                                    // bits 1-0. For example, P=1 adds 0x04.
                                    this.directRegisterValue0 =
                                        (uint)
                                        ((this.directRegisterValue0 & 0xE3) |
                                         (Convert.ToUInt32(this.pLL4P0TextBox.Text) & 0x7) << 2);
                                    DevSelectForm.memory.WriteRegisterToMemory(75, this.directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(75, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    // FVCO band: below 125 is 0, 125-150 is 1, 150-175 is 2, and
                                    // 175 or more is 3. For example, 157 falls in band 2.
                                    if (FVCO4 < 125.0)
                                        fVCO4_0ComboBox.SelectedIndex = 0;
                                    else if ((FVCO4 >= 125.0) && (FVCO4 < 150.00))
                                        fVCO4_0ComboBox.SelectedIndex = 1;
                                    else if ((FVCO4 >= 150.0) && (FVCO4 < 175.00))
                                        fVCO4_0ComboBox.SelectedIndex = 2;
                                    else if (FVCO4 >= 175.00)
                                        fVCO4_0ComboBox.SelectedIndex = 3;

                                    // update GUI if PLL4 is selected
                                    if (this.pLL4_0GroupBox.ForeColor == Color.RoyalBlue)
                                    {
                                        Program.mainForm.n4TextBox.Text = this.pLL4N0TextBox.Text;
                                        // M is recomputed from the new N, P, R and Q for display.
                                        // For example, (157*2 - 4)/31 gives 10.
                                        Program.mainForm.m4TextBox.Text =
                                            Convert.ToString(
                                                (Convert.ToDouble(this.pLL4N0TextBox.Text)*Math.Pow(2.0, P4) - R4)/Q4);
                                        Program.mainForm.fVCO4TextBox.Text = Convert.ToString(FVCO4);
                                        if (FVCO4 < 125.0)
                                            Program.mainForm.fvco14ComboBox.SelectedIndex = 0;
                                        else if ((FVCO4 >= 125.0) && (FVCO4 < 150.00))
                                            Program.mainForm.fvco14ComboBox.SelectedIndex = 1;
                                        else if ((FVCO4 >= 150.0) && (FVCO4 < 175.00))
                                            Program.mainForm.fvco14ComboBox.SelectedIndex = 2;
                                        else if (FVCO4 >= 175.00)
                                            Program.mainForm.fvco14ComboBox.SelectedIndex = 3;
                                        // Stores the main form's last values so its own later
                                        // edits start from this setting.
                                        Program.mainForm.lastN4 = this.pLL4N0TextBox.Text;
                                        Program.mainForm.lastM4 = Program.mainForm.m4TextBox.Text;
                                        Program.mainForm.lastFVCO4 = Convert.ToString(FVCO4);
                                        Program.mainForm.RefreshOutputs();
                                    }
                                }
                            }
                            else
                            {
                                // Each failed bound gets its own message. The FVCO message also
                                // appears with validation off when another bound caused the
                                // rejection.
                                if ((FVCO4 < 80.0) || (FVCO4 > 230.00))
                                    MessageBox.Show("FVCO4 = " + FVCO4 + ", value is out of range (80MHz - 230 MHz)");
                                if ((P4 < 1) || (P4 > 7))
                                    MessageBox.Show("P = " + P4 + ", value is out of range (1 - 7)");
                                if ((Q4 < 16) | (Q4 > 63))
                                    MessageBox.Show("Q = " + Q4 + ", value is out of range (16 - 63)");
                                if ((R4 < 0) || (R4 > 511))
                                    MessageBox.Show("R = " + R4 + ", value is out of range (0 - 511)");
                                // Reverts N only. The previous R, Q and P boxes and registers are
                                // left as they were.
                                this.pLL4N0TextBox.Text = this.lastN4_0;
                            }
                        }
                        else
                        {
                            // Out-of-range N reverts both this box and the main form's N4 box.
                            MessageBox.Show("N4 = " + pLL4N0TextBox.Text + ", value is out of range (1 - 4095).");
                            this.pLL4N0TextBox.Text = this.lastN4_0;
                            Program.mainForm.n4TextBox.Text = this.lastN4_0;
                        }
                    }
                }
            }   
            catch
            {
            }
        }
    }
}
