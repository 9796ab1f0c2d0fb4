/*
 * Turns choices in this form's combo boxes and two divider text boxes into bit fields of registers
 * 32, 33, 34, 0x24, 0x26 and 0x27, and keeps matching controls on Program.mainForm in step. Every
 * handler does a read-modify-write. It reads the register from DevSelectForm.memory into the
 * shared field directRegisterValue0, clears the field's bits with a mask and ORs in the new value.
 * It then writes the byte back to memory and refreshes the main form's bit viewer. Only when
 * liveUpdateCheckBox is checked does it also send the byte to the device selected by
 * memory.deviceIndex. Combo box handlers report failures in a message box, while the text box
 * handlers drop them silently.
 */
using System;
using System.Windows.Forms;

namespace CDCE949Project
{
    public partial class DirectRegistersForm : Form
    {
        /// <summary>
        /// Stores a 3-bit selection split across two registers: bit 2 of the index becomes bit 0 of
        /// register 33, and bits 0–1 become bits 6–7 of register 34. For index 5 (binary 101), (5
        /// &amp; 4) &gt;&gt; 2 = 1 sets register 33 bit 0, and (5 &amp; 3) &lt;&lt; 6 = 0x40 leaves
        /// bits 6–7 of register 34 as 01.
        /// </summary>
        private void pLL2SSCSelection010ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The main form's combo box is updated only while this control is drawn in
                // RoyalBlue, so the colour decides whether this field is linked to it; setting
                // SelectedIndex there raises that combo box's SelectedIndexChanged event when the
                // index actually changes.
                if (pLL2SSCSelection010ComboBox.ForeColor == System.Drawing.Color.RoyalBlue) Program.mainForm.sSC2_1DCComboBox.SelectedIndex = pLL2SSCSelection010ComboBox.SelectedIndex;
                // directRegisterValue0 is a form field used as scratch by every handler, so the
                // fresh read must come first; otherwise a byte left over from another register
                // would be written back here.
                DevSelectForm.memory.ReadRegisterFromMemory(33, ref directRegisterValue0);
                // Mask 0xFE clears only bit 0, so the other seven bits of register 33 stay as
                // read.
                directRegisterValue0 = (directRegisterValue0 & 0xFE) | ((uint)(pLL2SSCSelection010ComboBox.SelectedIndex & 0x04) >> 2);
                // Memory is updated before the bit viewer refresh so the viewer shows the new bit.
                DevSelectForm.memory.WriteRegisterToMemory(33, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                // With live update off, only the in-memory copy changes and nothing is sent to the
                // device here.
                if (liveUpdateCheckBox.Checked)
                {
                    // The handle is taken from ftHandle at memory.deviceIndex, so the byte goes to
                    // whichever device is selected at the time of the call.
                    DevSelectForm.memory.WriteRegisterToEVM(33, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
                // Register 34 gets its own full read-modify-write; between the two device writes,
                // the device holds register 33's new bit alongside register 34's old bits.
                DevSelectForm.memory.ReadRegisterFromMemory(34, ref directRegisterValue0);
                // Mask 0x3F keeps bits 0–5, and the low two index bits are shifted into bits 6–7.
                directRegisterValue0 = (directRegisterValue0 & 0x3F) | (uint)((pLL2SSCSelection010ComboBox.SelectedIndex & 0x03) << 6);
                DevSelectForm.memory.WriteRegisterToMemory(34, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(34, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
            }
            catch (Exception error)
            {
                // The message gives the handler name, the selected index and the full exception
                // text, so a failed register access can be traced to the control that caused it.
                MessageBox.Show("Method: pLL2SSCSelection010ComboBox_SelectedIndexChanged()" +
                     "\r\n\r\nVariables:" +
                     "\r\n pLL2SSCSelection010ComboBox.SelectedIndex = " + pLL2SSCSelection010ComboBox.SelectedIndex +
                     "\r\n\r\nError Message:\r\n" + error.ToString(),
                     "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the whole index into bits 1–3 of register 33. Mask 0xF1 clears those three bits
        /// and the shift by 1 places the index there, so index 6 gives 6 &lt;&lt; 1 = 0x0C. The
        /// index is not masked, so the field stays within bits 1–3 only for indexes 0 to 7.
        /// </summary>
        private void pLL2SSCSelection011ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Same RoyalBlue-gated mirroring onto the main form's combo box as the other
                // selection handlers in this file.
                if (pLL2SSCSelection011ComboBox.ForeColor == System.Drawing.Color.RoyalBlue) Program.mainForm.sSC2_1DCComboBox.SelectedIndex = pLL2SSCSelection011ComboBox.SelectedIndex;
                DevSelectForm.memory.ReadRegisterFromMemory(33, ref directRegisterValue0);
                directRegisterValue0 = (directRegisterValue0 & 0xF1) | (uint)(pLL2SSCSelection011ComboBox.SelectedIndex << 1);                
                DevSelectForm.memory.WriteRegisterToMemory(33, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(33, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show("Method: pLL2SSCSelection011ComboBox_SelectedIndexChanged()" +
                     "\r\n\r\nVariables:" +
                     "\r\n pLL2SSCSelection011ComboBox.SelectedIndex = " + pLL2SSCSelection011ComboBox.SelectedIndex +
                     "\r\n\r\nError Message:\r\n" + error.ToString(),
                     "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the index into bits 4–6 of register 33, and mask 0x8F keeps bit 7 and bits 0–3.
        /// Index 3 gives 3 &lt;&lt; 4 = 0x30, so a register reading 0xFF becomes 0x8F | 0x30 =
        /// 0xBF.
        /// </summary>
        private void pLL2SSCSelection100ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (pLL2SSCSelection100ComboBox.ForeColor == System.Drawing.Color.RoyalBlue) Program.mainForm.sSC2_1DCComboBox.SelectedIndex = pLL2SSCSelection100ComboBox.SelectedIndex;
                DevSelectForm.memory.ReadRegisterFromMemory(33, ref directRegisterValue0);
                directRegisterValue0 = (directRegisterValue0 & 0x8F) | (uint)(pLL2SSCSelection100ComboBox.SelectedIndex << 4);
                DevSelectForm.memory.WriteRegisterToMemory(33, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(33, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show("Method: pLL2SSCSelection100ComboBox_SelectedIndexChanged()" +
                     "\r\n\r\nVariables:" +
                     "\r\n pLL2SSCSelection100ComboBox.SelectedIndex = " + pLL2SSCSelection100ComboBox.SelectedIndex +
                     "\r\n\r\nError Message:\r\n" + error.ToString(),
                     "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Splits a 3-bit index across registers 33 and 32: bit 0 of the index goes to bit 7 of
        /// register 33, and bits 1–2 go to bits 0–1 of register 32. Index 6 (binary 110) gives (6
        /// &amp; 1) &lt;&lt; 7 = 0, clearing register 33 bit 7, and (6 &amp; 6) &gt;&gt; 1 = 3,
        /// setting both low bits of register 32.
        /// </summary>
        private void pLL2SSCSelection101ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (pLL2SSCSelection101ComboBox.ForeColor == System.Drawing.Color.RoyalBlue) Program.mainForm.sSC2_1DCComboBox.SelectedIndex = pLL2SSCSelection101ComboBox.SelectedIndex;
                DevSelectForm.memory.ReadRegisterFromMemory(33, ref directRegisterValue0);
                directRegisterValue0 = (directRegisterValue0 & 0x7F) | (uint)((pLL2SSCSelection101ComboBox.SelectedIndex & 0x01) << 7);
                DevSelectForm.memory.WriteRegisterToMemory(33, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(33, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
                // Register 32 must be re-read into the shared field because directRegisterValue0
                // still holds register 33's byte at this point.
                DevSelectForm.memory.ReadRegisterFromMemory(32, ref directRegisterValue0);
                // Mask 0xFC keeps bits 2–7 of register 32, which hold the fields written by the
                // 110 handler (bits 2–4) and the 111 handler (bits 5–7).
                directRegisterValue0 = (directRegisterValue0 & 0xFC) | (uint)((pLL2SSCSelection101ComboBox.SelectedIndex & 0x06) >> 1);
                DevSelectForm.memory.WriteRegisterToMemory(32, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(32, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show("Method: pLL2SSCSelection101ComboBox_SelectedIndexChanged()" +
                     "\r\n\r\nVariables:" +
                     "\r\n pLL2SSCSelection101ComboBox.SelectedIndex = " + pLL2SSCSelection101ComboBox.SelectedIndex +
                     "\r\n\r\nError Message:\r\n" + error.ToString(),
                     "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the index into bits 2–4 of register 32, and mask 0xE3 keeps bits 0–1 and 5–7.
        /// Index 4 gives 4 &lt;&lt; 2 = 0x10, setting bit 4 alone.
        /// </summary>
        private void pLL2SSCSelection110ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (pLL2SSCSelection110ComboBox.ForeColor == System.Drawing.Color.RoyalBlue) Program.mainForm.sSC2_1DCComboBox.SelectedIndex = pLL2SSCSelection110ComboBox.SelectedIndex;
                DevSelectForm.memory.ReadRegisterFromMemory(32, ref directRegisterValue0);
                directRegisterValue0 = (directRegisterValue0 & 0xE3) | (uint)(pLL2SSCSelection110ComboBox.SelectedIndex << 2);
                DevSelectForm.memory.WriteRegisterToMemory(32, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(32, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show("Method: pLL2SSCSelection110ComboBox_SelectedIndexChanged()" +
                     "\r\n\r\nVariables:" +
                     "\r\n pLL2SSCSelection110ComboBox.SelectedIndex = " + pLL2SSCSelection110ComboBox.SelectedIndex +
                     "\r\n\r\nError Message:\r\n" + error.ToString(),
                     "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the index into bits 5–7 of register 32, and mask 0x1F keeps bits 0–4. Index 7
        /// gives 7 &lt;&lt; 5 = 0xE0, filling the top three bits.
        /// </summary>
        private void pLL2SSCSelection111ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (pLL2SSCSelection111ComboBox.ForeColor == System.Drawing.Color.RoyalBlue) Program.mainForm.sSC2_1DCComboBox.SelectedIndex = pLL2SSCSelection111ComboBox.SelectedIndex;
                DevSelectForm.memory.ReadRegisterFromMemory(32, ref directRegisterValue0);
                directRegisterValue0 = (directRegisterValue0 & 0x1F) | (uint)(pLL2SSCSelection111ComboBox.SelectedIndex << 5);
                DevSelectForm.memory.WriteRegisterToMemory(32, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(32, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show("Method: pLL2SSCSelection111ComboBox_SelectedIndexChanged()" +
                     "\r\n\r\nVariables:" +
                     "\r\n pLL2SSCSelection111ComboBox.SelectedIndex = " + pLL2SSCSelection111ComboBox.SelectedIndex +
                     "\r\n\r\nError Message:\r\n" + error.ToString(),
                     "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Drives the main form's pLL2MuxButton from this combo box, then sets bit 7 of register
        /// 0x24. The bit is inverted relative to the index: index 0 sets it (0x80) and any other
        /// index clears it.
        /// </summary>
        private void mUX2ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Status is assigned before pLL2MuxButton_Click is called. The image below is
                // chosen from status as it stands after that call: 1 shows the up picture, 0 the
                // down picture, and any other value leaves the image unchanged.
                Program.mainForm.pLL2MuxButton.status = (uint)mUX2ComboBox.SelectedIndex;
                Program.mainForm.pLL2MuxButton_Click(Program.mainForm.pLL2MuxButton, e);
                if (Program.mainForm.pLL2MuxButton.status == 1) Program.mainForm.pLL2MuxButton.Image = CDCE949Project.Properties.Resources.AUXMuxUpUnpressed;
                else if (Program.mainForm.pLL2MuxButton.status == 0) Program.mainForm.pLL2MuxButton.Image = CDCE949Project.Properties.Resources.AUXMuxDownUnpressed;
                // Register 0x24 is shared by five handlers in this file: bit 7 here, bit 6 from
                // m4, bits 4–5 from m5, bits 2–3 from the ST1 combo and bits 0–1 from the ST0
                // combo. Each mask must leave the other handlers' bits alone.
                DevSelectForm.memory.ReadRegisterFromMemory(0x24, ref directRegisterValue0);
                if (mUX2ComboBox.SelectedIndex == 0) directRegisterValue0 = (directRegisterValue0 & 0x7F) | 0x80;
                else directRegisterValue0 = (directRegisterValue0 & 0x7F);
                DevSelectForm.memory.WriteRegisterToMemory(0x24, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(0x24, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show("Method: mUX2ComboBox_SelectedIndexChanged()" +
                     "\r\n\r\nVariables:" +
                     "\r\n mUX2ComboBox.SelectedIndex = " + mUX2ComboBox.SelectedIndex +
                     "\r\n\r\nError Message:\r\n" + error.ToString(),
                     "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same steps as the mUX2 handler but for divider4MuxButton and bit 6 of register 0x24.
        /// Index 0 gives (value &amp; 0xBF) | 0x40, and any other index leaves bit 6 cleared.
        /// </summary>
        private void m4ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Program.mainForm.divider4MuxButton.status = (uint)m4ComboBox.SelectedIndex;
                Program.mainForm.divider4MuxButton_Click(Program.mainForm.divider4MuxButton, e);
                if (Program.mainForm.divider4MuxButton.status == 1) Program.mainForm.divider4MuxButton.Image = CDCE949Project.Properties.Resources.AUXMuxUpUnpressed;
                else if (Program.mainForm.divider4MuxButton.status == 0) Program.mainForm.divider4MuxButton.Image = CDCE949Project.Properties.Resources.AUXMuxDownUnpressed;
                DevSelectForm.memory.ReadRegisterFromMemory(0x24, ref directRegisterValue0);
                if (m4ComboBox.SelectedIndex == 0) directRegisterValue0 = (directRegisterValue0 & 0xBF) | 0x40;
                else directRegisterValue0 = (directRegisterValue0 & 0xBF);
                DevSelectForm.memory.WriteRegisterToMemory(0x24, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(0x24, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show("Method: m4ComboBox_SelectedIndexChanged()" +
                     "\r\n\r\nVariables:" +
                     "\r\n m4ComboBox.SelectedIndex = " + m4ComboBox.SelectedIndex +
                     "\r\n\r\nError Message:\r\n" + error.ToString(),
                     "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Three-position variant: status 2 selects the middle image, and the index goes straight
        /// into bits 4–5 of register 0x24, not inverted. Index 2 gives 2 &lt;&lt; 4 = 0x20, so a
        /// register reading 0xFF becomes 0xCF | 0x20 = 0xEF.
        /// </summary>
        private void m5ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Program.mainForm.divider5MuxButton.status = (uint)m5ComboBox.SelectedIndex;
                Program.mainForm.divider5MuxButton_Click(Program.mainForm.divider5MuxButton, e);
                if (Program.mainForm.divider5MuxButton.status == 1) Program.mainForm.divider5MuxButton.Image = CDCE949Project.Properties.Resources.AUXMuxUpUnpressed;
                else if (Program.mainForm.divider5MuxButton.status == 2) Program.mainForm.divider5MuxButton.Image = CDCE949Project.Properties.Resources.AUXMuxMiddleUnpressed;
                else if (Program.mainForm.divider5MuxButton.status == 0) Program.mainForm.divider5MuxButton.Image = CDCE949Project.Properties.Resources.AUXMuxDownUnpressed;
                DevSelectForm.memory.ReadRegisterFromMemory(0x24, ref directRegisterValue0);
                directRegisterValue0 = (directRegisterValue0 & 0xCF) | (uint)(m5ComboBox.SelectedIndex << 4);
                DevSelectForm.memory.WriteRegisterToMemory(0x24, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(0x24, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show("Method: m5ComboBox_SelectedIndexChanged()" +
                     "\r\n\r\nVariables:" +
                     "\r\n m5ComboBox.SelectedIndex = " + m5ComboBox.SelectedIndex +
                     "\r\n\r\nError Message:\r\n" + error.ToString(),
                     "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the index into bits 2–3 of register 0x24 (mask 0xF3). The main form's
        /// output4Button is updated only while y4Y5_ST1Label, not the combo box, is drawn in
        /// RoyalBlue.
        /// </summary>
        private void y4Y5_ST1ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (y4Y5_ST1Label.ForeColor == System.Drawing.Color.RoyalBlue)
                {
                    // After the click handler runs, status values 0 to 3 map to the four output
                    // images, and any other value leaves the image as it was.
                    Program.mainForm.output4Button.status = (uint)y4Y5_ST1ComboBox.SelectedIndex;
                    Program.mainForm.output4Button_Click(Program.mainForm.output4Button, e);
                    if (Program.mainForm.output4Button.status == 0) Program.mainForm.output4Button.Image = global::CDCE949Project.Properties.Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output4Button.status == 1) Program.mainForm.output4Button.Image = global::CDCE949Project.Properties.Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output4Button.status == 2) Program.mainForm.output4Button.Image = global::CDCE949Project.Properties.Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output4Button.status == 3) Program.mainForm.output4Button.Image = global::CDCE949Project.Properties.Resources.OutputEnableUnpressed;
                }
                DevSelectForm.memory.ReadRegisterFromMemory(0x24, ref directRegisterValue0);
                directRegisterValue0 = (directRegisterValue0 & 0xF3) | (uint)(y4Y5_ST1ComboBox.SelectedIndex << 2);
                DevSelectForm.memory.WriteRegisterToMemory(0x24, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(0x24, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show("Method: y4Y5_ST1ComboBox_SelectedIndexChanged()" +
                     "\r\n\r\nVariables:" +
                     "\r\n y4Y5_ST1ComboBox.SelectedIndex = " + y4Y5_ST1ComboBox.SelectedIndex +
                     "\r\n\r\nError Message:\r\n" + error.ToString(),
                     "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same as the ST1 handler but for bits 0–1 of register 0x24: mask 0xFC, with the index
        /// added unshifted. Both handlers drive output4Button, so the label colours decide which
        /// combo box updates it; if both labels are RoyalBlue, the last combo box changed sets the
        /// button.
        /// </summary>
        private void y4Y5_ST0ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (y4Y5_ST0Label.ForeColor == System.Drawing.Color.RoyalBlue)
                {
                    Program.mainForm.output4Button.status = (uint)y4Y5_ST0ComboBox.SelectedIndex;
                    Program.mainForm.output4Button_Click(Program.mainForm.output4Button, e);
                    if (Program.mainForm.output4Button.status == 0) Program.mainForm.output4Button.Image = global::CDCE949Project.Properties.Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output4Button.status == 1) Program.mainForm.output4Button.Image = global::CDCE949Project.Properties.Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output4Button.status == 2) Program.mainForm.output4Button.Image = global::CDCE949Project.Properties.Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output4Button.status == 3) Program.mainForm.output4Button.Image = global::CDCE949Project.Properties.Resources.OutputEnableUnpressed;
                }
                DevSelectForm.memory.ReadRegisterFromMemory(0x24, ref directRegisterValue0);
                directRegisterValue0 = (directRegisterValue0 & 0xFC) | (uint)y4Y5_ST0ComboBox.SelectedIndex;
                DevSelectForm.memory.WriteRegisterToMemory(0x24, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(0x24, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show("Method: y4Y5_ST0ComboBox_SelectedIndexChanged()" +
                     "\r\n\r\nVariables:" +
                     "\r\n y4Y5_ST0ComboBox.SelectedIndex = " + y4Y5_ST0ComboBox.SelectedIndex +
                     "\r\n\r\nError Message:\r\n" + error.ToString(),
                     "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the index into bit 7 of register 0x26, which it shares with the Pdiv4 value in
        /// bits 0–6. With index 1, 1 &lt;&lt; 7 = 0x80 sets the bit, so only indexes 0 and 1 fit
        /// the field. Mirroring to the main form's sSC2ComboBox is unconditional here, unlike the
        /// RoyalBlue-gated handlers.
        /// </summary>
        private void sSC2DComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Program.mainForm.sSC2ComboBox.SelectedIndex = sSC2DComboBox.SelectedIndex;
                DevSelectForm.memory.ReadRegisterFromMemory(0x26, ref directRegisterValue0);
                directRegisterValue0 = (directRegisterValue0 & 0x7F) | (uint)(sSC2DComboBox.SelectedIndex << 7);
                DevSelectForm.memory.WriteRegisterToMemory(0x26, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(0x26, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show("Method: sSC2DComboBox_SelectedIndexChanged()" +
                     "\r\n\r\nVariables:" +
                     "\r\n sSC2DComboBox.SelectedIndex = " + sSC2DComboBox.SelectedIndex +
                     "\r\n\r\nError Message:\r\n" + error.ToString(),
                     "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs the wizard form's integer check on every keystroke; the range check and register
        /// write wait for Leave or Enter.
        /// </summary>
        private void pDiv4TextBox_TextChanged(object sender, EventArgs e)
        {
            Program.wizardForm.ValidateIntegerTextBox(pDiv4TextBox);
        }

        /// <summary>
        /// Commits the Pdiv4 value when focus leaves the box. Empty text falls back to the last
        /// accepted value. A value outside 1–127 shows a message and restores that value, so only
        /// text that passed the range check is stored in lastPdiv4.
        /// </summary>
        private void pDiv4TextBox_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((TextBox)sender).Text == "") ((TextBox)sender).Text = Program.mainForm.lastPdiv4;
                if (Convert.ToDouble(((TextBox)sender).Text) < 1 || Convert.ToDouble(((TextBox)sender).Text) > 127)
                {
                    MessageBox.Show("Pdiv4 value out of range (1 - 127)");
                    pDiv4TextBox.Text = Program.mainForm.lastPdiv4;
                }
                else Program.mainForm.lastPdiv4 = pDiv4TextBox.Text;
                // The main form's text box is copied after any restore, so it receives the
                // accepted or restored value rather than the rejected one.
                Program.mainForm.pDiv4TextBox.Text = Convert.ToString(((TextBox)sender).Text);
                DevSelectForm.memory.ReadRegisterFromMemory(0x26, ref directRegisterValue0);
                // Mask 0x80 keeps the bit written by sSC2DComboBox, and the range 1–127 fits
                // exactly in bits 0–6. For a register reading 0x85 and text "10", (0x85 & 0x80) |
                // 10 = 0x8A.
                directRegisterValue0 = (directRegisterValue0 & 0x80) | Convert.ToUInt32(pDiv4TextBox.Text);
                DevSelectForm.memory.WriteRegisterToMemory(0x26, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(0x26, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
                //update outputs                
                Program.mainForm.RefreshOutputs();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Performs the same commit as pDiv4TextBox_Leave when Enter is pressed; other keys pass
        /// through untouched. The two handlers repeat the same steps, so a change to one must be
        /// made in the other too.
        /// </summary>
        private void pDiv4TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Character 13 is the carriage return sent by the Enter key.
                if (e.KeyChar == (char)13)
                {
                    // Empty text falls back to lastPdiv4 before conversion, so pressing Enter on
                    // an empty box writes the last accepted value to the register again.
                    if (((TextBox)sender).Text == "") ((TextBox)sender).Text = Program.mainForm.lastPdiv4;
                    if (Convert.ToDouble(((TextBox)sender).Text) < 1 || Convert.ToDouble(((TextBox)sender).Text) > 127)
                    {
                        MessageBox.Show("Pdiv4 value out of range (1 - 127)");
                        pDiv4TextBox.Text = Program.mainForm.lastPdiv4;
                    }
                    else Program.mainForm.lastPdiv4 = pDiv4TextBox.Text;
                    Program.mainForm.pDiv4TextBox.Text = Convert.ToString(((TextBox)sender).Text);
                    DevSelectForm.memory.ReadRegisterFromMemory(0x26, ref directRegisterValue0);
                    directRegisterValue0 = (directRegisterValue0 & 0x80) | Convert.ToUInt32(pDiv4TextBox.Text);
                    DevSelectForm.memory.WriteRegisterToMemory(0x26, directRegisterValue0);
                    Program.mainForm.bitViewerForm.RefreshAllBits();
                    if (liveUpdateCheckBox.Checked)
                    {
                        DevSelectForm.memory.WriteRegisterToEVM(0x26, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    }
                    //update outputs                
                    Program.mainForm.RefreshOutputs();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Per-keystroke integer check for the Pdiv5 box, as for Pdiv4.
        /// </summary>
        private void pDiv5TextBox_TextChanged(object sender, EventArgs e)
        {
            Program.wizardForm.ValidateIntegerTextBox(pDiv5TextBox);
        }

        /// <summary>
        /// Commits Pdiv5 the same way as the Pdiv4 Leave handler, but with the lastPdiv5 fallback
        /// and into register 0x27.
        /// </summary>
        private void pDiv5TextBox_Leave(object sender, EventArgs e)
        {
            try
            {
                // Empty text is replaced by the last accepted Pdiv5 value before any conversion,
                // so the range check never sees an empty string.
                if (((TextBox)sender).Text == "") ((TextBox)sender).Text = Program.mainForm.lastPdiv5;
                if (Convert.ToDouble(((TextBox)sender).Text) < 1 || Convert.ToDouble(((TextBox)sender).Text) > 127)
                {
                    MessageBox.Show("Pdiv5 value out of range (1 - 127)");
                    pDiv5TextBox.Text = Program.mainForm.lastPdiv5;
                }
                else Program.mainForm.lastPdiv5 = pDiv5TextBox.Text;
                Program.mainForm.pDiv5TextBox.Text = Convert.ToString(((TextBox)sender).Text);
                DevSelectForm.memory.ReadRegisterFromMemory(0x27, ref directRegisterValue0);
                // Mask 0x80 preserves bit 7 of register 0x27, which nothing in this file writes,
                // so it keeps whatever memory already holds. The value 127 gives (register & 0x80)
                // | 0x7F, filling bits 0–6.
                directRegisterValue0 = (directRegisterValue0 & 0x80) | Convert.ToUInt32(pDiv5TextBox.Text);
                DevSelectForm.memory.WriteRegisterToMemory(0x27, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(0x27, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
                //update outputs                
                Program.mainForm.RefreshOutputs();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Enter-key counterpart of pDiv5TextBox_Leave with identical steps, committing to register
        /// 0x27.
        /// </summary>
        private void pDiv5TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Only carriage return commits. A conversion failure on this path also lands in
                // the empty catch, leaving the register untouched.
                if (e.KeyChar == (char)13)
                {
                    if (((TextBox)sender).Text == "") ((TextBox)sender).Text = Program.mainForm.lastPdiv5;
                    if (Convert.ToDouble(((TextBox)sender).Text) < 1 || Convert.ToDouble(((TextBox)sender).Text) > 127)
                    {
                        MessageBox.Show("Pdiv5 value out of range (1 - 127)");
                        pDiv5TextBox.Text = Program.mainForm.lastPdiv5;
                    }
                    else Program.mainForm.lastPdiv5 = pDiv5TextBox.Text;
                    Program.mainForm.pDiv5TextBox.Text = Convert.ToString(((TextBox)sender).Text);
                    DevSelectForm.memory.ReadRegisterFromMemory(0x27, ref directRegisterValue0);
                    directRegisterValue0 = (directRegisterValue0 & 0x80) | Convert.ToUInt32(pDiv5TextBox.Text);
                    DevSelectForm.memory.WriteRegisterToMemory(0x27, directRegisterValue0);
                    Program.mainForm.bitViewerForm.RefreshAllBits();
                    if (liveUpdateCheckBox.Checked)
                    {
                        DevSelectForm.memory.WriteRegisterToEVM(0x27, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    }
                    //update outputs                
                    Program.mainForm.RefreshOutputs();
                }
            }
            catch
            {
            }
        }
    }
}
