/*
 * Handles edits on the direct-register form for the Y2/Y3 outputs, the Pdiv2/Pdiv3 dividers and
 * the first PLL's N value, turning each into a read-modify-write of a register image held in
 * DevSelectForm.memory. Each handler reloads its register into the shared scratch field
 * directRegisterValue0 and replaces only its own bit field. It then stores the value back and
 * refreshes the bit viewer. When live update is checked, it also sends the byte to the EVM through
 * the current device's handle. Where a control mirrors one on Program.mainForm, the handler copies
 * the value there too. Text boxes keep a last accepted value and fall back to it on empty or
 * out-of-range input.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CDCE949Project
{
    public partial class DirectRegistersForm : Form
    {
        //****************************Connect/Disconnect Controls***********************
        private void m2ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {                
                // The index is pushed into the main form's divider 2 mux button before its click
                // handler runs, and the image is chosen afterwards from whatever status the button
                // then holds.
                Program.mainForm.divider2MuxButton.status = (uint)m2ComboBox.SelectedIndex;
                Program.mainForm.divider2MuxButton_Click(Program.mainForm.divider2MuxButton, e);
                if (Program.mainForm.divider2MuxButton.status == 1) Program.mainForm.divider2MuxButton.Image = Properties.Resources.AUXMuxUpUnpressed;
                else if (Program.mainForm.divider2MuxButton.status == 0) Program.mainForm.divider2MuxButton.Image = Properties.Resources.AUXMuxDownUnpressed;

                // Register 20 bit 6 is inverted relative to the list: index 0 sets it (0xbf clears
                // bit 6, 0x40 sets it) and any other index clears it. Example: 0x12 with index 0
                // becomes 0x52.
                DevSelectForm.memory.ReadRegisterFromMemory(20, ref directRegisterValue0);
                if (m2ComboBox.SelectedIndex == 0) directRegisterValue0 = (directRegisterValue0 & 0xbf) | 0x40;
                else directRegisterValue0 &= 0xbf;
                DevSelectForm.memory.WriteRegisterToMemory(20, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits(); //update bitviewer registers

                // Memory is updated every time; the hardware is written only while live update is
                // checked, so with it off only the memory image changes.
                if (liveUpdateCheckBox.Checked)
                {
                    // The handle is taken from ftHandle at the currently selected device index.
                    DevSelectForm.memory.WriteRegisterToEVM(20, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
            }
            catch (Exception ex)
            {
                // The message names the method and the selected index; the exception is shown, not
                // rethrown, so the form stays open.
                MessageBox.Show("Method: m2ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n m2ComboBox.SelectedIndex = " + m2ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void m3ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {                
                Program.mainForm.divider3MuxButton.status = (uint)m3ComboBox.SelectedIndex;
                Program.mainForm.divider3MuxButton_Click(Program.mainForm.divider3MuxButton, e);
                // This mux has three positions, so status 2 gets the middle image.
                if (Program.mainForm.divider3MuxButton.status == 1) Program.mainForm.divider3MuxButton.Image = Properties.Resources.AUXMuxUpUnpressed;
                else if (Program.mainForm.divider3MuxButton.status == 2) Program.mainForm.divider3MuxButton.Image = Properties.Resources.AUXMuxMiddleUnpressed;
                else if (Program.mainForm.divider3MuxButton.status == 0) Program.mainForm.divider3MuxButton.Image = Properties.Resources.AUXMuxDownUnpressed;

                DevSelectForm.memory.ReadRegisterFromMemory(20, ref directRegisterValue0);
                // Bits 5:4 of register 20 take the index directly: 0xcf clears them and index << 4
                // fills them. Example: index 2 puts 0x20 there, so 0xff becomes 0xef.
                directRegisterValue0 = (directRegisterValue0 & 0xcf) | (uint)(m3ComboBox.SelectedIndex << 4);
                DevSelectForm.memory.WriteRegisterToMemory(20, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits(); //update bitviewer registers

                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(20, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }                
            }
            catch (Exception ex)
            {
                MessageBox.Show("Method: m3ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n m3ComboBox.SelectedIndex = " + m3ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void y2Y3_ST1ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The main form's output2 button is driven only while this label is RoyalBlue; the
                // register write below happens either way.
                if (y2Y3_ST1Label.ForeColor == Color.RoyalBlue)
                {
                    Program.mainForm.output2Button.status = (uint)y2Y3_ST1ComboBox.SelectedIndex;
                    Program.mainForm.output2Button_Click(Program.mainForm.output2Button, e);
                    if (Program.mainForm.output2Button.status == 0) Program.mainForm.output2Button.Image = Properties.Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output2Button.status == 1) Program.mainForm.output2Button.Image = Properties.Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output2Button.status == 2) Program.mainForm.output2Button.Image = Properties.Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output2Button.status == 3) Program.mainForm.output2Button.Image = Properties.Resources.OutputEnableUnpressed;
                }

                DevSelectForm.memory.ReadRegisterFromMemory(20, ref directRegisterValue0);
                // Bits 3:2 of register 20; mask 0xf3 keeps the other bits. Example: index 3 ORs in
                // 0x0c.
                directRegisterValue0 = (directRegisterValue0 & 0xf3) | (uint)(y2Y3_ST1ComboBox.SelectedIndex << 2);
                DevSelectForm.memory.WriteRegisterToMemory(20, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits(); //update bitviewer registers

                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(20, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Method: y2Y3_ST1ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n y2Y3_ST1ComboBox.SelectedIndex = " + y2Y3_ST1ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void y2Y3_ST0ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // This list also drives output2Button, but only while its own label is RoyalBlue.
                if (y2Y3_ST0Label.ForeColor == Color.RoyalBlue)
                {
                    Program.mainForm.output2Button.status = (uint)y2Y3_ST0ComboBox.SelectedIndex;
                    Program.mainForm.output2Button_Click(Program.mainForm.output2Button, e);
                    if (Program.mainForm.output2Button.status == 0) Program.mainForm.output2Button.Image = Properties.Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output2Button.status == 1) Program.mainForm.output2Button.Image = Properties.Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output2Button.status == 2) Program.mainForm.output2Button.Image = Properties.Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output2Button.status == 3) Program.mainForm.output2Button.Image = Properties.Resources.OutputEnableUnpressed;
                }

                DevSelectForm.memory.ReadRegisterFromMemory(20, ref directRegisterValue0);
                // Bits 1:0 of register 20, the lowest field, so the index is ORed in unshifted
                // after 0xfc clears them.
                directRegisterValue0 = (directRegisterValue0 & 0xfc) | ((uint)y2Y3_ST0ComboBox.SelectedIndex);
                DevSelectForm.memory.WriteRegisterToMemory(20, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits(); //update bitviewer registers

                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(20, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Method: y2Y3_ST0ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n y2Y3_ST0ComboBox.SelectedIndex = " + y2Y3_ST0ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void sSC1DCcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Copying the index to the main form's combo box keeps both forms showing the same
                // setting.
                Program.mainForm.sSC1ComboBox.SelectedIndex = sSC1DCcomboBox.SelectedIndex;

                DevSelectForm.memory.ReadRegisterFromMemory(22, ref directRegisterValue0);
                // Bit 7 of register 22; 0x7f keeps bits 6:0, which the Pdiv2 handlers fill while
                // keeping bit 7 with mask 0x80. Index 1 sets 0x80.
                directRegisterValue0 = (directRegisterValue0 & 0x7f) | (uint)(sSC1DCcomboBox.SelectedIndex << 7);
                DevSelectForm.memory.WriteRegisterToMemory(22, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits(); //update bitviewer registers

                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(22, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Method: sSC1DCcomboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n sSC1DCcomboBox.SelectedIndex = " + sSC1DCcomboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        private void pDiv2TextBox_TextChanged(object sender, EventArgs e)
        {            
            // Only integer validation runs per keystroke; the range check and register write wait
            // for Leave or Enter.
            Program.wizardForm.ValidateIntegerTextBox(pDiv2TextBox);
        }

        private void pDiv2TextBox_Leave(object sender, EventArgs e)
        {
            // Any exception, such as text that cannot be converted, is swallowed by the empty
            // catch, and the steps after it are skipped.
            try
            {
                // An empty box falls back to the last accepted Pdiv2 instead of being converted.
                if (((TextBox)sender).Text == "") ((TextBox)sender).Text = Program.mainForm.lastPdiv2;
                // Accepted range is 1 to 127, the seven bits below bit 7 of register 22; an
                // out-of-range value is reported and replaced by lastPdiv2, so whatever is written
                // below is in range.
                if (Convert.ToDouble(((TextBox)sender).Text) < 1 || Convert.ToDouble(((TextBox)sender).Text) > 127)
                {
                    MessageBox.Show("Pdiv2 value out of range (1 - 127)");
                    pDiv2TextBox.Text = Program.mainForm.lastPdiv2;
                }
                else Program.mainForm.lastPdiv2 = pDiv2TextBox.Text;
                // The main form's Pdiv2 box gets the same text, including a reverted value.
                Program.mainForm.pDiv2TextBox.Text = Convert.ToString(((TextBox)sender).Text);
                
                DevSelectForm.memory.ReadRegisterFromMemory(22, ref directRegisterValue0);
                // Keeps only bit 7 (the SSC1 setting) and puts Pdiv2 in bits 6:0. Example: 100 is
                // 0x64; with bit 7 set the register becomes 0xe4.
                directRegisterValue0 = (directRegisterValue0 & 0x80) | Convert.ToUInt32(pDiv2TextBox.Text);
                DevSelectForm.memory.WriteRegisterToMemory(22, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits(); //update bitviewer registers

                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(22, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
                // The main form's outputs are refreshed last, once memory and, with live update,
                // the hardware hold the new value.
                Program.mainForm.RefreshOutputs();
            }
            catch
            {

            }
        }

        private void pDiv2TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter (character 13) commits the value with the same steps as Leave; other keys
                // change nothing here.
                if (e.KeyChar == 13)
                {
                    if (((TextBox)sender).Text == "") ((TextBox)sender).Text = Program.mainForm.lastPdiv2;
                    if (Convert.ToDouble(((TextBox)sender).Text) < 1 || Convert.ToDouble(((TextBox)sender).Text) > 127)
                    {
                        MessageBox.Show("Pdiv2 value out of range (1 - 127)");
                        pDiv2TextBox.Text = Program.mainForm.lastPdiv2;
                    }
                    else Program.mainForm.lastPdiv2 = pDiv2TextBox.Text;
                    Program.mainForm.pDiv2TextBox.Text = Convert.ToString(((TextBox)sender).Text);

                    DevSelectForm.memory.ReadRegisterFromMemory(22, ref directRegisterValue0);
                    directRegisterValue0 = (directRegisterValue0 & 0x80) | Convert.ToUInt32(pDiv2TextBox.Text);
                    DevSelectForm.memory.WriteRegisterToMemory(22, directRegisterValue0);
                    Program.mainForm.bitViewerForm.RefreshAllBits(); //update bitviewer registers

                    if (liveUpdateCheckBox.Checked)
                    {
                        DevSelectForm.memory.WriteRegisterToEVM(22, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    }
                    Program.mainForm.RefreshOutputs();
                }
            }
            catch
            {

            }
        }

        private void pDiv3TextBox_TextChanged(object sender, EventArgs e)
        {
            Program.wizardForm.ValidateIntegerTextBox(pDiv3TextBox);
        }

        private void pDiv3TextBox_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same flow as Pdiv2, but with lastPdiv3 and register 23.
                if (((TextBox)sender).Text == "") ((TextBox)sender).Text = Program.mainForm.lastPdiv3;
                if (Convert.ToDouble(((TextBox)sender).Text) < 1 || Convert.ToDouble(((TextBox)sender).Text) > 127)
                {
                    MessageBox.Show("Pdiv3 value out of range (1 - 127)");
                    pDiv3TextBox.Text = Program.mainForm.lastPdiv3;
                }
                else Program.mainForm.lastPdiv3 = pDiv3TextBox.Text;
                Program.mainForm.pDiv3TextBox.Text = Convert.ToString(((TextBox)sender).Text);

                DevSelectForm.memory.ReadRegisterFromMemory(23, ref directRegisterValue0);
                // Register 23 takes Pdiv3 in bits 6:0 and keeps bit 7.
                directRegisterValue0 = (directRegisterValue0 & 0x80) | Convert.ToUInt32(pDiv3TextBox.Text);
                DevSelectForm.memory.WriteRegisterToMemory(23, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits(); //update bitviewer registers

                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(23, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
                Program.mainForm.RefreshOutputs();
            }
            catch
            {

            }
        }

        private void pDiv3TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter commits Pdiv3 exactly as Leave does.
                if (e.KeyChar == 13)
                {
                    if (((TextBox)sender).Text == "") ((TextBox)sender).Text = Program.mainForm.lastPdiv3;
                    if (Convert.ToDouble(((TextBox)sender).Text) < 1 || Convert.ToDouble(((TextBox)sender).Text) > 127)
                    {
                        MessageBox.Show("Pdiv3 value out of range (1 - 127)");
                        pDiv3TextBox.Text = Program.mainForm.lastPdiv3;
                    }
                    else Program.mainForm.lastPdiv3 = pDiv3TextBox.Text;
                    Program.mainForm.pDiv3TextBox.Text = Convert.ToString(((TextBox)sender).Text);

                    DevSelectForm.memory.ReadRegisterFromMemory(23, ref directRegisterValue0);
                    directRegisterValue0 = (directRegisterValue0 & 0x80) | Convert.ToUInt32(pDiv3TextBox.Text);
                    DevSelectForm.memory.WriteRegisterToMemory(23, directRegisterValue0);
                    Program.mainForm.bitViewerForm.RefreshAllBits(); //update bitviewer registers

                    if (liveUpdateCheckBox.Checked)
                    {
                        DevSelectForm.memory.WriteRegisterToEVM(23, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    }
                    Program.mainForm.RefreshOutputs();
                }
            }
            catch
            {

            }
        }

        private void pLL1N0TextBox_TextChanged(object sender, EventArgs e)
        {
            // Validation is skipped while Program.wizardForm is null.
            if (Program.wizardForm != null) Program.wizardForm.ValidateIntegerTextBox(pLL1N0TextBox);
        }
        public void pLL1N0TextBox_Leave(object sender, EventArgs e)
        {
            double fvco1 = 0;
            uint p = 0, m = 0, r = 0;
            // Conversion errors and any other exceptions end the method silently; a failure
            // partway through the register writes leaves the earlier writes in place.
            try
            {
                // The method is public, and this check lets it run while the form is hidden as
                // long as the main form has ActiveFvcoListeners set.
                if (this.Visible || Program.mainForm.ActiveFvcoListeners)
                {                    
                    // Empty or "NaN" text restores lastN1_0; text equal to lastN1_0 counts as
                    // unchanged and nothing is written.
                    if (pLL1N0TextBox.Text == "" || pLL1N0TextBox.Text == "NaN") pLL1N0TextBox.Text = lastN1_0;
                    else if (pLL1N0TextBox.Text != lastN1_0)
                    {
                        #region Evaluate PLL
                        // N is a 12-bit value split across registers 24 and 25, so it must be 1 to
                        // 4095.
                        if (Convert.ToDouble(pLL1N0TextBox.Text) >= 1 && Convert.ToDouble(pLL1N0TextBox.Text) <= 4095)
                        {
                            // m_Operation is the divider M recovered from the previous settings, M
                            // = (N·2^P − R)/Q, using lastN1_0 and the P, R and Q boxes, which
                            // still hold the old values here. Example: old N 100, P 2, Q 16, R 0
                            // gives M = round(400/16) = 25.
                            m_Operation = Math.Round((Convert.ToDouble(lastN1_0) * Math.Pow(2, Convert.ToDouble(pLL1P0TextBox.Text)) - Convert.ToDouble(pLL1R0TextBox.Text)) / Convert.ToDouble(pLL1Q0TextBox.Text));                            
                            // P is 4 minus the truncated log2(N/M), which scales N·2^P/M into 16
                            // to under 32 before truncation. Example: new N 150 with M 25 gives
                            // log2 6 ≈ 2.58, truncated to 2, so P = 2.
                            p = 4 - (uint)Math.Log(Convert.ToDouble(pLL1N0TextBox.Text) / m_Operation, 2);
                            // Q is the integer part of N·2^P/M: 150·4/25 = 24.
                            m = (uint)(Convert.ToDouble(pLL1N0TextBox.Text) * Math.Pow(2, p) / m_Operation);
                            // R is the remainder N·2^P − M·Q, so N·2^P = M·Q + R exactly; here 600
                            // − 25·24 = 0.
                            r = (uint)(Convert.ToDouble(pLL1N0TextBox.Text) * Math.Pow(2, p) - m_Operation * m);
                            // FVCO1 is Fin·N/M; with Fin 25 the example gives 25·150/25 = 150.
                            fvco1 = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL1N0TextBox.Text) / Convert.ToDouble(m_Operation));
                        #endregion       
                            // All limits must hold: P 1–7, Q 16–63, R 0–511, and FVCO1 80–230
                            // unless the main form's validation box is unchecked, which waives
                            // only the FVCO1 check.
                            if ((fvco1 >= 80 && fvco1 <= 230 || !Program.mainForm.validationCheckBox.Checked) && (p >= 1 && p <= 7 && m >= 16 && m <= 63 && r >= 0 && r <= 511))
                            {                             
                                // Without Program.wizardForm nothing is stored or written; the new
                                // N stays in the box while lastN1_0 keeps its old value.
                                if (Program.wizardForm != null)
                                {
                                    pLL1R0TextBox.Text = Convert.ToString(r);
                                    pLL1Q0TextBox.Text = Convert.ToString(m);
                                    pLL1P0TextBox.Text = Convert.ToString(p);
                                    // The last values are set before the writes, so the next Leave
                                    // with the same N is treated as unchanged.
                                    lastN1_0 = pLL1N0TextBox.Text;
                                    lastR1_0 = pLL1R0TextBox.Text;
                                    lastQ1_0 = pLL1Q0TextBox.Text;
                                    lastP1_0 = pLL1P0TextBox.Text;

                                    DevSelectForm.memory.ReadRegisterFromMemory(24, ref directRegisterValue0);
                                    // Register 24 is overwritten whole with N bits 11:4, and the
                                    // value just read is discarded. Example: N 150 = 0x096 gives
                                    // 0x09.
                                    directRegisterValue0 = (Convert.ToUInt32(pLL1N0TextBox.Text) & 0xff0) >> 4;
                                    DevSelectForm.memory.WriteRegisterToMemory(24, directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits(); //update bitviewer registers

                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(24, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    DevSelectForm.memory.ReadRegisterFromMemory(25, ref directRegisterValue0);
                                    // Register 25 bits 7:4 take N bits 3:0 (0x6 becomes 0x60 for N
                                    // 150), and its low nibble is kept.
                                    directRegisterValue0 = (directRegisterValue0 & 0xf) | ((Convert.ToUInt32(pLL1N0TextBox.Text) & 0xf) << 4);
                                    DevSelectForm.memory.WriteRegisterToMemory(25, directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits(); //update bitviewer registers

                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(25, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    // Register 25 is read again so that its low nibble, R bits
                                    // 8:5, is merged with the N nibble just written; each paired
                                    // write depends on this re-read.
                                    DevSelectForm.memory.ReadRegisterFromMemory(25, ref directRegisterValue0);
                                    directRegisterValue0 = (directRegisterValue0 & 0xf0) | ((Convert.ToUInt32(pLL1R0TextBox.Text) & 0x1e0) >> 5);
                                    DevSelectForm.memory.WriteRegisterToMemory(25, directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits(); //update bitviewer registers

                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(25, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    DevSelectForm.memory.ReadRegisterFromMemory(26, ref directRegisterValue0);
                                    // Register 26 bits 7:3 take R bits 4:0; bits 2:0 are kept for
                                    // Q.
                                    directRegisterValue0 = (directRegisterValue0 & 0x07) | ((Convert.ToUInt32(pLL1R0TextBox.Text) & 0x1f) << 3);
                                    DevSelectForm.memory.WriteRegisterToMemory(26, directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits(); //update bitviewer registers

                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(26, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    DevSelectForm.memory.ReadRegisterFromMemory(26, ref directRegisterValue0);
                                    // Register 26 bits 2:0 take Q bits 5:3. Example: Q 24 =
                                    // 0b011000 puts 3 there.
                                    directRegisterValue0 = (directRegisterValue0 & 0xf8) | ((Convert.ToUInt32(pLL1Q0TextBox.Text) & 0x38) >> 3);
                                    DevSelectForm.memory.WriteRegisterToMemory(26, directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits(); //update bitviewer registers

                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(26, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    DevSelectForm.memory.ReadRegisterFromMemory(27, ref directRegisterValue0);
                                    // Register 27 bits 7:5 take Q bits 2:0 (0 for Q 24); bits 4:0
                                    // are kept, and bits 1:0 are never changed here.
                                    directRegisterValue0 = (directRegisterValue0 & 0x1f) | ((Convert.ToUInt32(pLL1Q0TextBox.Text) & 0x07) << 5);
                                    DevSelectForm.memory.WriteRegisterToMemory(27, directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits(); //update bitviewer registers

                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(27, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    DevSelectForm.memory.ReadRegisterFromMemory(27, ref directRegisterValue0);
                                    // The mask clears bits 4 to 2, and P's three bits are placed
                                    // in bits 4 to 2.
                                    directRegisterValue0 = (directRegisterValue0 & 0xe3) | ((Convert.ToUInt32(pLL1P0TextBox.Text) & 0x07) << 2);
                                    DevSelectForm.memory.WriteRegisterToMemory(27, directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits(); //update bitviewer registers

                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(27, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    // FVCO1 is bucketed for the range combo: below 125 gives 0,
                                    // 125–150 gives 1, 150–175 gives 2, and 175 or more gives 3.
                                    // The example's 150 gives index 2.
                                    if (fvco1 < 125) fVCO1_0ComboBox.SelectedIndex = 0;
                                    else if (fvco1 >= 125 && fvco1 < 150) fVCO1_0ComboBox.SelectedIndex = 1;
                                    else if (fvco1 >= 150 && fvco1 < 175) fVCO1_0ComboBox.SelectedIndex = 2;
                                    else if (fvco1 >= 175) fVCO1_0ComboBox.SelectedIndex = 3;

                                    // The main form is updated only while this group box is
                                    // RoyalBlue.
                                    if (pLL1_0GroupBox.ForeColor == Color.RoyalBlue)
                                    {
                                        Program.mainForm.n1TextBox.Text = pLL1N0TextBox.Text;
                                        // M1 is recomputed as (N·2^P − R)/Q, which equals
                                        // m_Operation because R came from the split above.
                                        Program.mainForm.m1TextBox.Text = Convert.ToString((Convert.ToDouble(pLL1N0TextBox.Text) * Math.Pow(2, p) - r) / m);
                                        Program.mainForm.fVCO1TextBox.Text = Convert.ToString(fvco1);

                                        if (fvco1 < 125) Program.mainForm.fvco11ComboBox.SelectedIndex = 0;
                                        else if (fvco1 >= 125 && fvco1 < 150) Program.mainForm.fvco11ComboBox.SelectedIndex = 1;
                                        else if (fvco1 >= 150 && fvco1 < 175) Program.mainForm.fvco11ComboBox.SelectedIndex = 2;
                                        else if (fvco1 >= 175) Program.mainForm.fvco11ComboBox.SelectedIndex = 3;

                                        // The main form's last values are set to match what it now
                                        // shows.
                                        Program.mainForm.lastN1 = pLL1N0TextBox.Text;
                                        Program.mainForm.lastM1 = Program.mainForm.m1TextBox.Text;
                                        Program.mainForm.lastFVCO1 = Convert.ToString(fvco1);
                                        Program.mainForm.RefreshOutputs();
                                    }
                                }
                            }
                            else
                            {
                                // Each failed limit gets its own message, and N reverts to
                                // lastN1_0 while P, Q and R stay as they were.
                                if (fvco1 < 80 || fvco1 > 230) MessageBox.Show("FVCO1 = " + fvco1 + ", value is out of range (80MHz - 230 MHz)");
                                if (p < 1 || p > 7) MessageBox.Show("P = " + p + ", value is out of range (1 - 7)");
                                if (m < 16 || m > 63) MessageBox.Show("Q = " + m + ", value is out of range (16 - 63)");
                                if (r < 0 || r > 511) MessageBox.Show("R = " + r + ", value is out of range (0 - 511)");
                                pLL1N0TextBox.Text = lastN1_0;
                            }
                        }
                        else
                        {
                            // An out-of-range N is reverted both here and in the main form's N1
                            // box.
                            MessageBox.Show("N1 = " + pLL1N0TextBox.Text + ", value is out of range (1 - 4095)."); 
                            pLL1N0TextBox.Text = lastN1_0;
                            Program.mainForm.n1TextBox.Text = lastN1_0;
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
