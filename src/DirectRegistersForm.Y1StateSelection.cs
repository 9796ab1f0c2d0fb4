/*
 * Event handlers that keep single bits of two device registers in step with combo boxes on the
 * direct-register form. When the changed combo is the active one, they also pass the choice on to
 * the main form. Each handler reads the byte held for register 4 or 19 from DevSelectForm.memory
 * into the shared field directRegisterValue0, replaces one bit with the combo's SelectedIndex, and
 * stores the byte back. It then refreshes the bit viewer and, when live update is checked, writes
 * the same byte to the EVM. Eight handlers cover bits 0 to 7 of register 4 and three cover bits 0
 * to 2 of register 19. Any exception is caught and shown in a dialog that names the handler and
 * the selected index.
 */
namespace CDCE949Project
{
    using CDCE949Project.Properties;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class DirectRegistersForm : Form
    {
        /// <summary>
        /// Keeps bit 0 of register 4 equal to this combo's index. When the combo is marked active,
        /// it highlights the matching Y1 state label, syncs sTxComboBox and replays a click on
        /// output1Button. It is the only handler here that saves the statuses of output buttons 2,
        /// 4, 6 and 8 into the main form's backup fields before that click.
        /// </summary>
        private void outputStateSelection000ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every step below sits inside one try block, so a failure partway leaves the earlier
            // steps applied. For example, memory is already written if the EVM write throws.
            try
            {
                // Reload the byte from memory first so that bits owned by other handlers are kept.
                // directRegisterValue0 is scratch storage shared by every handler in this file,
                // and this read overwrites whatever it held before.
                DevSelectForm.memory.ReadRegisterFromMemory(4, ref this.directRegisterValue0);

                // When fileOpenFlag is set, the merge is skipped and the byte read is written back
                // unchanged. The bit viewer refresh and the optional EVM write below still run.
                if (!Program.mainForm.fileOpenFlag)
                {
                    // Mask 0xFE clears bit 0 and keeps bits 1 to 7, then the index is ORed in. The
                    // combo must hold 0 or 1, since a larger index would spill into bit 1.
                    // Example: 0xA4 with index 1 gives 0xA4 | 0x01 = 0xA5. The 8-bit mask also
                    // zeroes anything above bit 7.
                    this.directRegisterValue0 = (this.directRegisterValue0 & 0xFE) | (uint)this.outputStateSelection000ComboBox.SelectedIndex;
                }

                // The merged byte returns to the in-memory register map before any hardware write.
                // With live update on, memory and the device then hold the same value.
                DevSelectForm.memory.WriteRegisterToMemory(4, this.directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();

                // The device is written only when live update is checked; otherwise the change
                // stays in memory. The handle is taken from ftHandle at the current deviceIndex
                // and passed by ref.
                if (this.liveUpdateCheckBox.Checked)
                { DevSelectForm.memory.WriteRegisterToEVM(4, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]); }

                // A RoyalBlue fore color marks this combo as the selection in effect. For any
                // other color the handler ends after the register update, and the main form is
                // left untouched.
                if (outputStateSelection000ComboBox.ForeColor == Color.RoyalBlue)
                {
                    // Assigning SelectedIndex on the main form's combo raises that combo's own
                    // SelectedIndexChanged handler whenever the index actually changes. That
                    // handler runs before this method continues.
                    Program.mainForm.sTxComboBox.SelectedIndex = this.outputStateSelection000ComboBox.SelectedIndex;
                    // Index 0 highlights the state 0 label and, when a wizard form exists, takes
                    // output1's status from y1ST0ComboBox. Any other index uses the state 1 label
                    // and y1ST1ComboBox instead.
                    if (this.outputStateSelection000ComboBox.SelectedIndex == 0)
                    {
                        this.y1ST0Label.ForeColor = Color.RoyalBlue;
                        this.y1ST1Label.ForeColor = Color.Black;
                        if (Program.wizardForm != null) Program.mainForm.output1Button.status = (uint)y1ST0ComboBox.SelectedIndex;
                    }
                    else
                    {
                        this.y1ST0Label.ForeColor = Color.Black;
                        this.y1ST1Label.ForeColor = Color.RoyalBlue;
                        if (Program.wizardForm != null) Program.mainForm.output1Button.status = (uint)y1ST1ComboBox.SelectedIndex;
                    }

                    // The statuses of output buttons 2, 4, 6 and 8 are copied into the backup
                    // fields immediately before the replayed click. No other handler in this file
                    // does this.
                    Program.mainForm.backupstatus2 = Program.mainForm.output2Button.status;
                    Program.mainForm.backupstatus4 = Program.mainForm.output4Button.status;
                    Program.mainForm.backupstatus6 = Program.mainForm.output6Button.status;
                    Program.mainForm.backupstatus8 = Program.mainForm.output8Button.status;

                    // Replays the main form's output1 click, with output1Button as sender and this
                    // event's args. It runs after status has been set above, so the click sees the
                    // new state.
                    Program.mainForm.output1Button_Click(Program.mainForm.output1Button, e);

                    // Status values 0 to 3 each select one unpressed image for output1Button. Any
                    // other value leaves the current image in place.
                    if (Program.mainForm.output1Button.status == 0) Program.mainForm.output1Button.Image = Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output1Button.status == 1) Program.mainForm.output1Button.Image = Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output1Button.status == 2) Program.mainForm.output1Button.Image = Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output1Button.status == 3) Program.mainForm.output1Button.Image = Resources.OutputEnableUnpressed;
                }
            }
            catch (Exception exception1)
            {
                // The dialog shows the handler name, the combo's current index and the full
                // exception text. The exception is not rethrown, so the UI keeps running.
                MessageBox.Show("Method: outputStateSelection000ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n outputStateSelection000ComboBox.SelectedIndex = " + this.outputStateSelection000ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + exception1.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }
        }

        /// <summary>
        /// Same flow as the bit-0 handler, applied to bit 1 of register 4. It does not save the
        /// backup statuses of the other output buttons.
        /// </summary>
        private void outputStateSelection001ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DevSelectForm.memory.ReadRegisterFromMemory(4, ref this.directRegisterValue0);

                if (!Program.mainForm.fileOpenFlag)
                {
                    // 0xFD clears bit 1, and the index shifted left by one lands there. Example:
                    // 0x37 with index 0 gives 0x37 & 0xFD = 0x35. With index 1 the byte stays
                    // 0x37.
                    this.directRegisterValue0 = (this.directRegisterValue0 & 0xFD) | (uint)(this.outputStateSelection001ComboBox.SelectedIndex << 1);
                }

                DevSelectForm.memory.WriteRegisterToMemory(4, this.directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();

                // The whole byte is sent, not just bit 1, so every bit of register 4 on the device
                // is set from the memory copy.
                if (this.liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(4, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                // Only the active combo drives the label colors and the main-form sync below.
                if (outputStateSelection001ComboBox.ForeColor == Color.RoyalBlue)
                {
                    Program.mainForm.sTxComboBox.SelectedIndex = this.outputStateSelection001ComboBox.SelectedIndex;
                    // Index 0 selects the state 0 label and combo as the source for output1's
                    // status; index 1 selects the state 1 pair.
                    if (this.outputStateSelection001ComboBox.SelectedIndex == 0)
                    {
                        this.y1ST0Label.ForeColor = Color.RoyalBlue;
                        this.y1ST1Label.ForeColor = Color.Black;
                        if (Program.wizardForm != null) 
                            Program.mainForm.output1Button.status = (uint)y1ST0ComboBox.SelectedIndex;

                    }
                    else
                    {
                        this.y1ST0Label.ForeColor = Color.Black;
                        this.y1ST1Label.ForeColor = Color.RoyalBlue;
                        if (Program.wizardForm != null) 
                            Program.mainForm.output1Button.status = (uint)y1ST1ComboBox.SelectedIndex;
                    }

                    // The click is replayed with output1Button as sender whichever branch ran, and
                    // whether or not a wizard form exists.
                    Program.mainForm.output1Button_Click(Program.mainForm.output1Button, e);

                    // The four status values map to four unpressed images. A status outside 0 to 3
                    // keeps the existing image.
                    if (Program.mainForm.output1Button.status == 0) Program.mainForm.output1Button.Image = Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output1Button.status == 1) Program.mainForm.output1Button.Image = Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output1Button.status == 2) Program.mainForm.output1Button.Image = Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output1Button.status == 3) Program.mainForm.output1Button.Image = Resources.OutputEnableUnpressed;
                }
            }
            catch (Exception exception1)
            {
                // The error report names this handler, so a failure here can be told apart from
                // the other bits' handlers.
                MessageBox.Show("Method: outputStateSelection001ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n outputStateSelection001ComboBox.SelectedIndex = " + this.outputStateSelection001ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + exception1.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }
        }

        /// <summary>
        /// Same flow, applied to bit 2 of register 4.
        /// </summary>
        private void outputStateSelection010ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DevSelectForm.memory.ReadRegisterFromMemory(4, ref this.directRegisterValue0);

                if (!Program.mainForm.fileOpenFlag)
                {
                    // 0xFB clears bit 2, and index 1 shifted left by two adds 0x04. Example: 0x5A
                    // with index 1 gives (0x5A & 0xFB) | 0x04 = 0x5A | 0x04 = 0x5E.
                    this.directRegisterValue0 = (this.directRegisterValue0 & 0xFB) | (uint)(this.outputStateSelection010ComboBox.SelectedIndex << 2);
                }

                DevSelectForm.memory.WriteRegisterToMemory(4, this.directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();

                if (this.liveUpdateCheckBox.Checked)
                {
                    // Writes the merged byte to the device selected by deviceIndex, under the same
                    // register number 4 used for memory.
                    DevSelectForm.memory.WriteRegisterToEVM(4, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                // For a non-active combo, only the register bit changes.
                if (outputStateSelection010ComboBox.ForeColor == Color.RoyalBlue)
                {
                    Program.mainForm.sTxComboBox.SelectedIndex = this.outputStateSelection010ComboBox.SelectedIndex;
                    // As in the other register-4 handlers, exactly one of y1ST0Label and
                    // y1ST1Label ends up RoyalBlue.
                    if (this.outputStateSelection010ComboBox.SelectedIndex == 0)
                    {
                        this.y1ST0Label.ForeColor = Color.RoyalBlue;
                        this.y1ST1Label.ForeColor = Color.Black;
                        if (Program.wizardForm != null) Program.mainForm.output1Button.status = (uint)y1ST0ComboBox.SelectedIndex;
                    }
                    else
                    {
                        this.y1ST0Label.ForeColor = Color.Black;
                        this.y1ST1Label.ForeColor = Color.RoyalBlue;
                        if (Program.wizardForm != null) Program.mainForm.output1Button.status = (uint)y1ST1ComboBox.SelectedIndex;
                    }

                    // The click runs after the status assignment, so the main form handles the new
                    // output1 state.
                    Program.mainForm.output1Button_Click(Program.mainForm.output1Button, e);

                    if (Program.mainForm.output1Button.status == 0) Program.mainForm.output1Button.Image = Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output1Button.status == 1) Program.mainForm.output1Button.Image = Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output1Button.status == 2) Program.mainForm.output1Button.Image = Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output1Button.status == 3) Program.mainForm.output1Button.Image = Resources.OutputEnableUnpressed;
                }
            }
            catch (Exception exception1)
            {
                MessageBox.Show("Method: outputStateSelection010ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n outputStateSelection010ComboBox.SelectedIndex = " + this.outputStateSelection010ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + exception1.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }
        }

        /// <summary>
        /// Same flow, applied to bit 3 of register 4.
        /// </summary>
        private void outputStateSelection011ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DevSelectForm.memory.ReadRegisterFromMemory(4, ref this.directRegisterValue0);

                if (!Program.mainForm.fileOpenFlag)
                {
                    // 0xF7 clears bit 3, and index 1 shifted left by three adds 0x08. Example:
                    // 0x0F with index 0 gives 0x0F & 0xF7 = 0x07.
                    this.directRegisterValue0 = (this.directRegisterValue0 & 0xF7) | (uint)(this.outputStateSelection011ComboBox.SelectedIndex << 3);
                }

                DevSelectForm.memory.WriteRegisterToMemory(4, this.directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();

                if (this.liveUpdateCheckBox.Checked)
                {
                    // Sent only when live update is checked, after memory already holds the new
                    // byte.
                    DevSelectForm.memory.WriteRegisterToEVM(4, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                if (outputStateSelection011ComboBox.ForeColor == Color.RoyalBlue)
                {
                    // sTxComboBox takes the same index as this combo, so both show state 0 or
                    // state 1 together.
                    Program.mainForm.sTxComboBox.SelectedIndex = this.outputStateSelection011ComboBox.SelectedIndex;
                    if (this.outputStateSelection011ComboBox.SelectedIndex == 0)
                    {
                        this.y1ST0Label.ForeColor = Color.RoyalBlue;
                        this.y1ST1Label.ForeColor = Color.Black;
                        if (Program.wizardForm != null) 
                            Program.mainForm.output1Button.status = (uint)y1ST0ComboBox.SelectedIndex;
                     }
                    else
                    {
                        this.y1ST0Label.ForeColor = Color.Black;
                        this.y1ST1Label.ForeColor = Color.RoyalBlue;
                        if (Program.wizardForm != null) 
                            Program.mainForm.output1Button.status = (uint)y1ST1ComboBox.SelectedIndex;
                    }

                    Program.mainForm.output1Button_Click(Program.mainForm.output1Button, e);

                    if (Program.mainForm.output1Button.status == 0) Program.mainForm.output1Button.Image = Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output1Button.status == 1) Program.mainForm.output1Button.Image = Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output1Button.status == 2) Program.mainForm.output1Button.Image = Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output1Button.status == 3) Program.mainForm.output1Button.Image = Resources.OutputEnableUnpressed;
                }
            }
            catch (Exception exception1)
            {
                MessageBox.Show("Method: outputStateSelection011ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n outputStateSelection011ComboBox.SelectedIndex = " + this.outputStateSelection011ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + exception1.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }
        }

        /// <summary>
        /// Same flow, applied to bit 4 of register 4. It is the only handler here that checks
        /// y1ST0ComboBox has a selection before copying its index.
        /// </summary>
        private void outputStateSelection100ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DevSelectForm.memory.ReadRegisterFromMemory(4, ref this.directRegisterValue0);

                if (!Program.mainForm.fileOpenFlag)
                {
                    // 0xEF clears bit 4, and index 1 shifted left by four adds 0x10. Example: 0x00
                    // with index 1 gives 0x10.
                    this.directRegisterValue0 = (this.directRegisterValue0 & 0xEF) | (uint)(this.outputStateSelection100ComboBox.SelectedIndex << 4);
                }

                DevSelectForm.memory.WriteRegisterToMemory(4, this.directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();

                if (this.liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(4, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                if (outputStateSelection100ComboBox.ForeColor == Color.RoyalBlue)
                {
                    Program.mainForm.sTxComboBox.SelectedIndex = this.outputStateSelection100ComboBox.SelectedIndex;
                    if (this.outputStateSelection100ComboBox.SelectedIndex == 0)
                    {
                        this.y1ST0Label.ForeColor = Color.RoyalBlue;
                        this.y1ST1Label.ForeColor = Color.Black;
                        // The copy is skipped when y1ST0ComboBox has no selection (-1). Cast to
                        // uint, -1 would be 0xFFFFFFFF and match none of the image cases below. In
                        // that case output1's status keeps its prior value.
                        if ((Program.wizardForm != null) && (y1ST0ComboBox.SelectedIndex!=-1))
                            Program.mainForm.output1Button.status = (uint)y1ST0ComboBox.SelectedIndex;
                    }
                    else
                    {
                        this.y1ST0Label.ForeColor = Color.Black;
                        this.y1ST1Label.ForeColor = Color.RoyalBlue;
                        // The state 1 branch copies y1ST1ComboBox's index without the -1 check
                        // made on the state 0 branch.
                        if (Program.wizardForm != null) 
                            Program.mainForm.output1Button.status = (uint)y1ST1ComboBox.SelectedIndex;
                    }

                    Program.mainForm.output1Button_Click(Program.mainForm.output1Button, e);

                    // A status copied from the state combo here is 0 to 3, so one of the four
                    // images is set.
                    if (Program.mainForm.output1Button.status == 0) Program.mainForm.output1Button.Image = Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output1Button.status == 1) Program.mainForm.output1Button.Image = Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output1Button.status == 2) Program.mainForm.output1Button.Image = Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output1Button.status == 3) Program.mainForm.output1Button.Image = Resources.OutputEnableUnpressed;
                }
            }
            catch (Exception exception1)
            {
                MessageBox.Show("Method: outputStateSelection100ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n outputStateSelection100ComboBox.SelectedIndex = " + this.outputStateSelection100ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + exception1.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }
        }

        /// <summary>
        /// Same flow, applied to bit 5 of register 4.
        /// </summary>
        private void outputStateSelection101ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DevSelectForm.memory.ReadRegisterFromMemory(4, ref this.directRegisterValue0);

                if (!Program.mainForm.fileOpenFlag)
                {
                    // 0xDF clears bit 5, and index 1 shifted left by five adds 0x20. Example: 0xFF
                    // with index 0 gives 0xDF.
                    this.directRegisterValue0 = (this.directRegisterValue0 & 0xDF) | (uint)(this.outputStateSelection101ComboBox.SelectedIndex << 5);
                }

                DevSelectForm.memory.WriteRegisterToMemory(4, this.directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();

                if (this.liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(4, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                if (outputStateSelection101ComboBox.ForeColor == Color.RoyalBlue)
                {
                    // The main combo follows this combo's index before the Y1 labels are
                    // recolored.
                    Program.mainForm.sTxComboBox.SelectedIndex = this.outputStateSelection101ComboBox.SelectedIndex;
                    if (this.outputStateSelection101ComboBox.SelectedIndex == 0)
                    {
                        this.y1ST0Label.ForeColor = Color.RoyalBlue;
                        this.y1ST1Label.ForeColor = Color.Black;
                        if (Program.wizardForm != null) 
                            Program.mainForm.output1Button.status = (uint)y1ST0ComboBox.SelectedIndex;
                    }
                    else
                    {
                        this.y1ST0Label.ForeColor = Color.Black;
                        this.y1ST1Label.ForeColor = Color.RoyalBlue;
                        if (Program.wizardForm != null) 
                            Program.mainForm.output1Button.status = (uint)y1ST1ComboBox.SelectedIndex;
                    }

                    // The replayed click runs only for the active combo, after the status and
                    // label updates.
                    Program.mainForm.output1Button_Click(Program.mainForm.output1Button, e);

                    if (Program.mainForm.output1Button.status == 0) Program.mainForm.output1Button.Image = Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output1Button.status == 1) Program.mainForm.output1Button.Image = Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output1Button.status == 2) Program.mainForm.output1Button.Image = Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output1Button.status == 3) Program.mainForm.output1Button.Image = Resources.OutputEnableUnpressed;
                }
            }
            catch (Exception exception1)
            {
                MessageBox.Show("Method: outputStateSelection101ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n outputStateSelection101ComboBox.SelectedIndex = " + this.outputStateSelection101ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + exception1.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }
        }

        /// <summary>
        /// Same flow, applied to bit 6 of register 4.
        /// </summary>
        private void outputStateSelection110ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DevSelectForm.memory.ReadRegisterFromMemory(4, ref this.directRegisterValue0);

                if (!Program.mainForm.fileOpenFlag)
                {
                    // 0xBF clears bit 6, and index 1 shifted left by six adds 0x40. Example: 0x81
                    // with index 1 gives 0x81 | 0x40 = 0xC1.
                    this.directRegisterValue0 = (this.directRegisterValue0 & 0xBF) | (uint)(this.outputStateSelection110ComboBox.SelectedIndex << 6);
                }

                DevSelectForm.memory.WriteRegisterToMemory(4, this.directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();

                if (this.liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(4, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                // A combo not marked active still updates register 4 and, with live update on, the
                // device.
                if (outputStateSelection110ComboBox.ForeColor == Color.RoyalBlue)
                {
                    Program.mainForm.sTxComboBox.SelectedIndex = this.outputStateSelection110ComboBox.SelectedIndex;
                    if (this.outputStateSelection110ComboBox.SelectedIndex == 0)
                    {
                        this.y1ST0Label.ForeColor = Color.RoyalBlue;
                        this.y1ST1Label.ForeColor = Color.Black;
                        if (Program.wizardForm != null)
                            Program.mainForm.output1Button.status = (uint)y1ST0ComboBox.SelectedIndex;

                    }
                    else
                    {
                        this.y1ST0Label.ForeColor = Color.Black;
                        this.y1ST1Label.ForeColor = Color.RoyalBlue;
                        if (Program.wizardForm != null)
                            Program.mainForm.output1Button.status = (uint)y1ST1ComboBox.SelectedIndex;
                    }

                    // output1Button_Click is a member of the main form called directly, not raised
                    // through the button's event.
                    Program.mainForm.output1Button_Click(Program.mainForm.output1Button, e);

                    if (Program.mainForm.output1Button.status == 0) Program.mainForm.output1Button.Image = Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output1Button.status == 1) Program.mainForm.output1Button.Image = Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output1Button.status == 2) Program.mainForm.output1Button.Image = Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output1Button.status == 3) Program.mainForm.output1Button.Image = Resources.OutputEnableUnpressed;
                }
            }
            catch (Exception exception1)
            {
                MessageBox.Show("Method: outputStateSelection110ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n outputStateSelection110ComboBox.SelectedIndex = " + this.outputStateSelection110ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + exception1.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }
        }

        /// <summary>
        /// Same flow, applied to bit 7, the top bit of register 4's byte.
        /// </summary>
        private void outputStateSelection111ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DevSelectForm.memory.ReadRegisterFromMemory(4, ref this.directRegisterValue0);

                if (!Program.mainForm.fileOpenFlag)
                {
                    // 0x7F clears bit 7, and index 1 shifted left by seven adds 0x80. Example:
                    // 0xC3 with index 0 gives 0xC3 & 0x7F = 0x43.
                    this.directRegisterValue0 = (this.directRegisterValue0 & 0x7F) | (uint)(this.outputStateSelection111ComboBox.SelectedIndex << 7);
                }

                DevSelectForm.memory.WriteRegisterToMemory(4, this.directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();

                if (this.liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(4, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                if (outputStateSelection111ComboBox.ForeColor == Color.RoyalBlue)
                {
                    // After this assignment, sTxComboBox reflects the state chosen by the active
                    // combo for bit 7.
                    Program.mainForm.sTxComboBox.SelectedIndex = this.outputStateSelection111ComboBox.SelectedIndex;
                    if (this.outputStateSelection111ComboBox.SelectedIndex == 0)
                    {
                        this.y1ST0Label.ForeColor = Color.RoyalBlue;
                        this.y1ST1Label.ForeColor = Color.Black;
                        if (Program.wizardForm != null) 
                            Program.mainForm.output1Button.status = (uint)y1ST0ComboBox.SelectedIndex;

                    }
                    else
                    {
                        this.y1ST0Label.ForeColor = Color.Black;
                        this.y1ST1Label.ForeColor = Color.RoyalBlue;
                        if (Program.wizardForm != null) 
                            Program.mainForm.output1Button.status = (uint)y1ST1ComboBox.SelectedIndex;
                    }

                    Program.mainForm.output1Button_Click(Program.mainForm.output1Button, e);

                    if (Program.mainForm.output1Button.status == 0) Program.mainForm.output1Button.Image = Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output1Button.status == 1) Program.mainForm.output1Button.Image = Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output1Button.status == 2) Program.mainForm.output1Button.Image = Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output1Button.status == 3) Program.mainForm.output1Button.Image = Resources.OutputEnableUnpressed;
                }
            }
            catch (Exception exception1)
            {
                MessageBox.Show("Method: outputStateSelection111ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n outputStateSelection111ComboBox.SelectedIndex = " + this.outputStateSelection111ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + exception1.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }
        }

        /// <summary>
        /// Drives bit 0 of register 19 from this combo. When the combo is marked active, it
        /// highlights the PLL1 group box for the chosen setting and, with a wizard form present,
        /// syncs the main form's pLL1ComboBox. The register-19 handlers never touch the output
        /// buttons.
        /// </summary>
        private void pLL1FrequencySelection000ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Register 19 is read here instead of 4; the read, merge and write steps are
                // otherwise the same.
                DevSelectForm.memory.ReadRegisterFromMemory(19, ref this.directRegisterValue0);

                if (!Program.mainForm.fileOpenFlag)
                {
                    // 0xFE clears bit 0. Example: 0x10 with index 1 gives 0x11.
                    this.directRegisterValue0 = (this.directRegisterValue0 & 0xFE) | (uint)this.pLL1FrequencySelection000ComboBox.SelectedIndex;
                }

                DevSelectForm.memory.WriteRegisterToMemory(19, this.directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();

                if (this.liveUpdateCheckBox.Checked)
                {
                    // The same register number 19 addresses both the memory copy and the device.
                    DevSelectForm.memory.WriteRegisterToEVM(19, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                if (pLL1FrequencySelection000ComboBox.ForeColor == Color.RoyalBlue)
                {
                    // Index 0 marks pLL1_0GroupBox and any other index marks pLL1_1GroupBox, so
                    // exactly one of the two is RoyalBlue afterwards.
                    if (this.pLL1FrequencySelection000ComboBox.SelectedIndex == 0)
                    {
                        this.pLL1_0GroupBox.ForeColor = Color.RoyalBlue;
                        this.pLL1_1GroupBox.ForeColor = Color.Black;
                    }
                    else
                    {
                        this.pLL1_0GroupBox.ForeColor = Color.Black;
                        this.pLL1_1GroupBox.ForeColor = Color.RoyalBlue;
                    }
                    // pLL1ComboBox receives this combo's index only while a wizard form exists.
                    // The group box colors above change regardless.
                    if (Program.wizardForm != null) Program.mainForm.pLL1ComboBox.SelectedIndex = pLL1FrequencySelection000ComboBox.SelectedIndex;
                }
            }
            catch (Exception exception1)
            {
                // Errors from the register-19 path are reported the same way, naming this handler
                // and its index.
                MessageBox.Show("Method: pLL1FrequencySelection000ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n pLL1FrequencySelection000ComboBox.SelectedIndex = " + this.pLL1FrequencySelection000ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + exception1.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }
        }

        /// <summary>
        /// Same flow as the bit-0 PLL1 handler, applied to bit 1 of register 19.
        /// </summary>
        private void pLL1FrequencySelection001ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DevSelectForm.memory.ReadRegisterFromMemory(19, ref this.directRegisterValue0);

                if (!Program.mainForm.fileOpenFlag)
                {
                    // 0xFD clears bit 1, and index 1 shifted left by one adds 0x02. Example: 0x11
                    // with index 1 gives 0x13.
                    this.directRegisterValue0 = (this.directRegisterValue0 & 0xFD) | (uint)(this.pLL1FrequencySelection001ComboBox.SelectedIndex << 1);
                }

                DevSelectForm.memory.WriteRegisterToMemory(19, this.directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();

                if (this.liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(19, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                // Only the active PLL1 combo recolors the group boxes.
                if (pLL1FrequencySelection001ComboBox.ForeColor == Color.RoyalBlue)
                {
                    if (this.pLL1FrequencySelection001ComboBox.SelectedIndex == 0)
                    {
                        this.pLL1_0GroupBox.ForeColor = Color.RoyalBlue;
                        this.pLL1_1GroupBox.ForeColor = Color.Black;
                    }
                    else
                    {
                        this.pLL1_0GroupBox.ForeColor = Color.Black;
                        this.pLL1_1GroupBox.ForeColor = Color.RoyalBlue;
                    }
                    // Setting the main form's SelectedIndex raises that combo's change handler
                    // whenever the index differs.
                    if (Program.wizardForm != null) Program.mainForm.pLL1ComboBox.SelectedIndex = pLL1FrequencySelection001ComboBox.SelectedIndex;
                }
            }
            catch (Exception exception1)
            {
                MessageBox.Show("Method: pLL1FrequencySelection001ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n pLL1FrequencySelection001ComboBox.SelectedIndex = " + this.pLL1FrequencySelection001ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + exception1.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }
        }

        /// <summary>
        /// Same flow, applied to bit 2 of register 19.
        /// </summary>
        private void pLL1FrequencySelection010ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DevSelectForm.memory.ReadRegisterFromMemory(19, ref this.directRegisterValue0);

                if (!Program.mainForm.fileOpenFlag)
                {
                    // 0xFB clears bit 2. Example: 0x13 with index 0 stays 0x13, since bit 2 is
                    // already clear; with index 1 it becomes 0x17.
                    this.directRegisterValue0 = (this.directRegisterValue0 & 0xFB) | (uint)(this.pLL1FrequencySelection010ComboBox.SelectedIndex << 2);
                }

                DevSelectForm.memory.WriteRegisterToMemory(19, this.directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();

                if (this.liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(19, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                if (pLL1FrequencySelection010ComboBox.ForeColor == Color.RoyalBlue)
                {
                    if (this.pLL1FrequencySelection010ComboBox.SelectedIndex == 0)
                    {
                        this.pLL1_0GroupBox.ForeColor = Color.RoyalBlue;
                        this.pLL1_1GroupBox.ForeColor = Color.Black;
                    }
                    else
                    {
                        this.pLL1_0GroupBox.ForeColor = Color.Black;
                        this.pLL1_1GroupBox.ForeColor = Color.RoyalBlue;
                    }
                    // This runs after the group boxes are recolored, so the form reflects the
                    // choice even without a wizard form.
                    if (Program.wizardForm != null) Program.mainForm.pLL1ComboBox.SelectedIndex = pLL1FrequencySelection010ComboBox.SelectedIndex;

                }
            }
            catch (Exception exception1)
            {
                // The report names this handler; as elsewhere, nothing is rethrown.
                MessageBox.Show("Method: pLL1FrequencySelection010ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n pLL1FrequencySelection010ComboBox.SelectedIndex = " + this.pLL1FrequencySelection010ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + exception1.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }
        }
    }
}
