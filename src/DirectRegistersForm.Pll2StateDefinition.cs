/*
 * Handles selection changes on combo boxes that each own one bit of a device register: six of them
 * set bits 2 through 7 of register 0x25, and five set bits 0 through 4 of register 0x33. Every
 * handler takes the same path. It loads the register's cached byte from DevSelectForm.memory into
 * the shared field directRegisterValue0, splices in the selected index unless the main form's
 * fileOpenFlag is set, stores the byte back, redraws the bit viewer, and pushes it to the board
 * when live update is ticked. When the combo box is drawn in RoyalBlue, the handler then mirrors
 * the choice onto the main form and recolors the related labels or group boxes. Any exception is
 * shown in a message box and swallowed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CDCE949Project.Properties;


namespace CDCE949Project
{
    /// <summary>
    /// Summary description for DirectRegistersForm.
    /// </summary>
    public partial class DirectRegistersForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Owns bit 2 of register 0x25 through a read-modify-write that keeps the other bits of the
        /// cached byte. For example, a cached 0x81 with index 1 gives (0x81 &amp; 0xFB) | 0x04 =
        /// 0x85, and with index 0 it stays 0x81.
        /// </summary>
        private void pLL2OutputStateDefinition010ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Everything from the register read to the output image sits in one try block. A
            // failure at any step therefore skips the steps after it, and steps already done, such
            // as the memory store, are not undone.
            try
            {
                // The byte is reloaded first because directRegisterValue0 is a field shared by
                // every handler here. Whatever another handler left in it may belong to the other
                // register or be older than the memory image.
                DevSelectForm.memory.ReadRegisterFromMemory(0x25, ref directRegisterValue0);

                //Don't mask out on file open
                if(!Program.mainForm.fileOpenFlag)
                {
                    // The mask also clears every bit above bit 7 of the UInt32, so only the low
                    // byte survives the splice. While fileOpenFlag is set, this step is skipped
                    // and the byte just read is stored back unchanged, so this control's index is
                    // not forced onto it.
                    directRegisterValue0 = (directRegisterValue0 & 0xFB) | (UInt32)((pLL2OutputStateDefinition010ComboBox.SelectedIndex) << 2);
                }

                // The byte is stored even when it did not change. The bit viewer on the main form
                // is redrawn only after this store, and the hardware is touched only in the
                // following step.
                DevSelectForm.memory.WriteRegisterToMemory(0x25, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();

                // The board receives the byte only when live update is ticked. Otherwise the
                // change stays in the memory image alone, and the hardware keeps its previous
                // value.
                if (liveUpdateCheckBox.Checked)
                {
                    // The handle is taken from ftHandle at the memory object's deviceIndex as it
                    // stands at call time. The write therefore goes to whichever device that index
                    // points to at that moment.
                    DevSelectForm.memory.WriteRegisterToEVM(0x25, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                //Change output2 in sync if selection is verified
                if (pLL2OutputStateDefinition010ComboBox.ForeColor == Color.RoyalBlue)
                {
                    // This block runs only when this combo box's ForeColor equals Color.RoyalBlue;
                    // with any other color the register still changes but the main form does not.
                    // sTx2ComboBox is mirrored only while a wizard form exists. Assigning it a
                    // different SelectedIndex makes WinForms raise that combo box's own
                    // SelectedIndexChanged event.
                    if (Program.wizardForm != null)
                        Program.mainForm.sTx2ComboBox.SelectedIndex = pLL2OutputStateDefinition010ComboBox.SelectedIndex;

                    // Index 0 picks the ST0 side. Every other index, including -1 when nothing is
                    // selected, falls to the ST1 branch.
                    if (pLL2OutputStateDefinition010ComboBox.SelectedIndex == 0) //Y4
                    {
                        // After either branch, exactly one of the two ST labels is RoyalBlue and
                        // the other is black. This matches the blue-means-selected convention
                        // checked on the combo box above.
                        y4Y5_ST0Label.ForeColor = Color.RoyalBlue;
                        y4Y5_ST1Label.ForeColor = Color.Black;

                        // The status of output4Button is copied from the ST0 combo box only when a
                        // wizard form exists and that box has a selection. Otherwise the status
                        // keeps its previous value, and that value then drives the click call and
                        // the image below.
                        if(Program.wizardForm != null && y4Y5_ST0ComboBox.SelectedIndex!=-1)
                            Program.mainForm.output4Button.status = (UInt32)y4Y5_ST0ComboBox.SelectedIndex;
                    }
                    else //Y5
                    {
                        y4Y5_ST0Label.ForeColor = Color.Black;
                        y4Y5_ST1Label.ForeColor = Color.RoyalBlue;

                        // This is the same copy as in the ST0 branch, taken from the ST1 combo
                        // box. For example, ST1 at index 2 sets the status to 2, which later
                        // selects the ground image.
                        if (Program.wizardForm != null && y4Y5_ST1ComboBox.SelectedIndex != -1)
                            Program.mainForm.output4Button.status = (UInt32)y4Y5_ST1ComboBox.SelectedIndex;
                    }
                    
                    // output4Button_Click is called directly with output2Button as the sender. The
                    // image is chosen afterwards from the status as it stands when that call
                    // returns. Statuses 0 to 3 map to the four unpressed images, and any other
                    // value leaves the current image in place.
                    Program.mainForm.output4Button_Click(Program.mainForm.output2Button, e);

                    //Image
                    if (Program.mainForm.output4Button.status == 0)
                        Program.mainForm.output4Button.Image = Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output4Button.status == 1)
                        Program.mainForm.output4Button.Image = Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output4Button.status == 2)
                        Program.mainForm.output4Button.Image = Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output4Button.status == 3)
                        Program.mainForm.output4Button.Image = Resources.OutputEnableUnpressed;
                }
            }
            catch (Exception a)
            {
                // The exception is consumed here, so the event source sees a normal return. The
                // message names the method and the selected index, which tells which register bit
                // was being set when the failure happened.
                MessageBox.Show("Method: pLL2OutputStateDefinition010ComboBox_SelectedIndexChanged()" +
                                "\r\n\r\nVariables:" +
                                "\r\n pLL2OutputStateDefinition010ComboBox.SelectedIndex = " + pLL2OutputStateDefinition010ComboBox.SelectedIndex +
                                "\r\n\r\nError Message:\r\n" + a.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Follows the same sequence as the bit 2 handler, applied to bit 3 of register 0x25. For
        /// example, a cached 0x00 with index 1 becomes 0x08.
        /// </summary>
        private void pLL2OutputStateDefinition011ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The byte is reloaded for the same reason as in every handler here: the shared
                // field may hold another handler's value.
                DevSelectForm.memory.ReadRegisterFromMemory(0x25, ref directRegisterValue0);

                //Don't mask out on file open
                if (!Program.mainForm.fileOpenFlag)
                {
                    // 0xF7 clears only bit 3. A cached 0xFF with index 0 becomes 0xF7, and with
                    // index 1 it stays 0xFF.
                    directRegisterValue0 = (directRegisterValue0 & 0xF7) | (UInt32)((pLL2OutputStateDefinition011ComboBox.SelectedIndex) << 3);
                }

                DevSelectForm.memory.WriteRegisterToMemory(0x25, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();

                if (liveUpdateCheckBox.Checked)
                {
                    // This is the same live write as the other 0x25 handlers, so each bit change
                    // sends the whole byte, not just the single bit.
                    DevSelectForm.memory.WriteRegisterToEVM(0x25, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                //Change output2 in sync if selection is verified
                if (pLL2OutputStateDefinition011ComboBox.ForeColor == Color.RoyalBlue)
                {
                    // This handler also drives sTx2ComboBox, the same control the other five 0x25
                    // handlers drive. Whichever of them runs last decides its index.
                    if (Program.wizardForm != null)
                        Program.mainForm.sTx2ComboBox.SelectedIndex = pLL2OutputStateDefinition011ComboBox.SelectedIndex;

                    // As in the bit 2 handler, a zero index takes the ST0 side and anything else
                    // takes ST1.
                    if (pLL2OutputStateDefinition011ComboBox.SelectedIndex == 0) //Y4
                    {
                        y4Y5_ST0Label.ForeColor = Color.RoyalBlue;
                        y4Y5_ST1Label.ForeColor = Color.Black;

                        // Without a wizard form, or with no ST0 selection, the status is left as
                        // it was before this event.
                        if(Program.wizardForm != null && y4Y5_ST0ComboBox.SelectedIndex!=-1)
                            Program.mainForm.output4Button.status = (UInt32)y4Y5_ST0ComboBox.SelectedIndex;
                    }
                    else //Y5
                    {
                        y4Y5_ST0Label.ForeColor = Color.Black;
                        y4Y5_ST1Label.ForeColor = Color.RoyalBlue;

                        if (Program.wizardForm != null && y4Y5_ST1ComboBox.SelectedIndex != -1)
                            Program.mainForm.output4Button.status = (UInt32)y4Y5_ST1ComboBox.SelectedIndex;
                    }

                    // This is the same direct call with output2Button as the sender. The image
                    // choice must stay after it, because it reads the status only once the click
                    // handler has run.
                    Program.mainForm.output4Button_Click(Program.mainForm.output2Button, e);

                    //Image
                    if (Program.mainForm.output4Button.status == 0)
                        Program.mainForm.output4Button.Image = Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output4Button.status == 1)
                        Program.mainForm.output4Button.Image = Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output4Button.status == 2)
                        Program.mainForm.output4Button.Image = Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output4Button.status == 3)
                        Program.mainForm.output4Button.Image = Resources.OutputEnableUnpressed;
                }
            }
            catch (Exception a)
            {
                // The message names this method so that a failure on bit 3 can be told apart from
                // the identical handlers.
                MessageBox.Show("Method: pLL2OutputStateDefinition011ComboBox_SelectedIndexChanged()" +
                                "\r\n\r\nVariables:" +
                                "\r\n pLL2OutputStateDefinition011ComboBox.SelectedIndex = " + pLL2OutputStateDefinition011ComboBox.SelectedIndex +
                                "\r\n\r\nError Message:\r\n" + a.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Owns bit 4 of register 0x25. For example, a cached 0x0C with index 1 becomes 0x1C, and
        /// with index 0 stays 0x0C.
        /// </summary>
        private void pLL2OutputStateDefinition100ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                DevSelectForm.memory.ReadRegisterFromMemory(0x25, ref directRegisterValue0);

                //Don't mask out on file open
                if (!Program.mainForm.fileOpenFlag)
                {
                    // 0xEF clears bit 4, and index 1 shifted left by 4 gives 0x10.
                    directRegisterValue0 = (directRegisterValue0 & 0xEF) | (UInt32)((pLL2OutputStateDefinition100ComboBox.SelectedIndex) << 4);
                }

                DevSelectForm.memory.WriteRegisterToMemory(0x25, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();

                if (liveUpdateCheckBox.Checked)
                {
                    // The same byte that went to memory is sent to the board, so the memory image
                    // and the hardware agree after this step when live update is on.
                    DevSelectForm.memory.WriteRegisterToEVM(0x25, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                //Change output2 in sync if selection is verified
                if (pLL2OutputStateDefinition100ComboBox.ForeColor == Color.RoyalBlue)
                {
                    // The sync is skipped entirely unless the combo box is RoyalBlue. The mirror
                    // into sTx2ComboBox also needs a wizard form.
                    if (Program.wizardForm != null)
                        Program.mainForm.sTx2ComboBox.SelectedIndex = pLL2OutputStateDefinition100ComboBox.SelectedIndex;

                    // A zero index highlights the ST0 label, and any other index highlights the
                    // ST1 label.
                    if (pLL2OutputStateDefinition100ComboBox.SelectedIndex == 0) //Y4
                    {
                        y4Y5_ST0Label.ForeColor = Color.RoyalBlue;
                        y4Y5_ST1Label.ForeColor = Color.Black;

                        // The status is copied only from a combo box that has a selection, because
                        // -1 would not map to any of the four images.
                        if (Program.wizardForm != null && y4Y5_ST0ComboBox.SelectedIndex != -1)
                            Program.mainForm.output4Button.status = (UInt32)y4Y5_ST0ComboBox.SelectedIndex;
                    }
                    else //Y5
                    {
                        y4Y5_ST0Label.ForeColor = Color.Black;
                        y4Y5_ST1Label.ForeColor = Color.RoyalBlue;

                        if (Program.wizardForm != null && y4Y5_ST1ComboBox.SelectedIndex != -1)
                            Program.mainForm.output4Button.status = (UInt32)y4Y5_ST1ComboBox.SelectedIndex;
                    }

                    // The image below is picked from the status after this call.
                    Program.mainForm.output4Button_Click(Program.mainForm.output2Button, e);

                    //Image
                    if (Program.mainForm.output4Button.status == 0)
                        Program.mainForm.output4Button.Image = Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output4Button.status == 1)
                        Program.mainForm.output4Button.Image = Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output4Button.status == 2)
                        Program.mainForm.output4Button.Image = Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output4Button.status == 3)
                        Program.mainForm.output4Button.Image = Resources.OutputEnableUnpressed;
                }
            }
            catch (Exception a)
            {
                // The exception is swallowed, so any earlier memory store for bit 4 stays in
                // place.
                MessageBox.Show("Method: pLL2OutputStateDefinition100ComboBox_SelectedIndexChanged()" +
                                "\r\n\r\nVariables:" +
                                "\r\n pLL2OutputStateDefinition100ComboBox.SelectedIndex = " + pLL2OutputStateDefinition100ComboBox.SelectedIndex +
                                "\r\n\r\nError Message:\r\n" + a.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Owns bit 5 of register 0x25. For example, a cached 0x00 with index 1 becomes 0x20.
        /// </summary>
        private void pLL2OutputStateDefinition101ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                DevSelectForm.memory.ReadRegisterFromMemory(0x25, ref directRegisterValue0);

                //Don't mask out on file open
                if (!Program.mainForm.fileOpenFlag)
                {
                    // 0xDF clears only bit 5. A cached 0xFF with index 0 becomes 0xDF.
                    directRegisterValue0 = (directRegisterValue0 & 0xDF) | (UInt32)((pLL2OutputStateDefinition101ComboBox.SelectedIndex) << 5);
                }

                DevSelectForm.memory.WriteRegisterToMemory(0x25, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();

                // Without live update, only the memory image and the bit viewer reflect the new
                // bit 5.
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(0x25, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                //Change output2 in sync if selection is verified
                if (pLL2OutputStateDefinition101ComboBox.ForeColor == Color.RoyalBlue)
                {
                    // Mirroring needs both the RoyalBlue color checked above and a wizard form to
                    // exist.
                    if (Program.wizardForm != null)
                        Program.mainForm.sTx2ComboBox.SelectedIndex = pLL2OutputStateDefinition101ComboBox.SelectedIndex;

                    // A zero index takes the ST0 side, and any other index takes ST1.
                    if (pLL2OutputStateDefinition101ComboBox.SelectedIndex == 0) //Y4
                    {
                        y4Y5_ST0Label.ForeColor = Color.RoyalBlue;
                        y4Y5_ST1Label.ForeColor = Color.Black;

                        if (Program.wizardForm != null && y4Y5_ST0ComboBox.SelectedIndex != -1)
                            Program.mainForm.output4Button.status = (UInt32)y4Y5_ST0ComboBox.SelectedIndex;
                    }
                    else //Y5
                    {
                        y4Y5_ST0Label.ForeColor = Color.Black;
                        y4Y5_ST1Label.ForeColor = Color.RoyalBlue;

                        if (Program.wizardForm != null && y4Y5_ST1ComboBox.SelectedIndex != -1)
                            Program.mainForm.output4Button.status = (UInt32)y4Y5_ST1ComboBox.SelectedIndex;
                    }

                    // Called with output2Button as the sender, as in every 0x25 handler. The
                    // status at return picks the image.
                    Program.mainForm.output4Button_Click(Program.mainForm.output2Button, e);

                    //Image
                    if (Program.mainForm.output4Button.status == 0)
                        Program.mainForm.output4Button.Image = Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output4Button.status == 1)
                        Program.mainForm.output4Button.Image = Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output4Button.status == 2)
                        Program.mainForm.output4Button.Image = Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output4Button.status == 3)
                        Program.mainForm.output4Button.Image = Resources.OutputEnableUnpressed;
                }
            }
            catch (Exception a)
            {
                // The message shows the selected index for bit 5 along with the full exception
                // text.
                MessageBox.Show("Method: pLL2OutputStateDefinition101ComboBox_SelectedIndexChanged()" +
                                "\r\n\r\nVariables:" +
                                "\r\n pLL2OutputStateDefinition101ComboBox.SelectedIndex = " + pLL2OutputStateDefinition101ComboBox.SelectedIndex +
                                "\r\n\r\nError Message:\r\n" + a.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Owns bit 6 of register 0x25. For example, a cached 0x01 with index 1 becomes 0x41.
        /// </summary>
        private void pLL2OutputStateDefinition110ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                DevSelectForm.memory.ReadRegisterFromMemory(0x25, ref directRegisterValue0);

                //Don't mask out on file open
                if (!Program.mainForm.fileOpenFlag)
                {
                    // 0xBF clears bit 6, and index 1 shifted left by 6 gives 0x40.
                    directRegisterValue0 = (directRegisterValue0 & 0xBF) | (UInt32)((pLL2OutputStateDefinition110ComboBox.SelectedIndex) << 6);
                }

                DevSelectForm.memory.WriteRegisterToMemory(0x25, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();

                if (liveUpdateCheckBox.Checked)
                {
                    // The whole byte, including the untouched bits, is written to the selected
                    // device.
                    DevSelectForm.memory.WriteRegisterToEVM(0x25, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                //Change output2 in sync if selection is verified
                if (pLL2OutputStateDefinition110ComboBox.ForeColor == Color.RoyalBlue)
                {
                    // sTx2ComboBox follows this index only when a wizard form exists.
                    if (Program.wizardForm != null)
                        Program.mainForm.sTx2ComboBox.SelectedIndex = pLL2OutputStateDefinition110ComboBox.SelectedIndex;

                    // The ST0 and ST1 labels swap highlight on a zero versus non-zero index.
                    if (pLL2OutputStateDefinition110ComboBox.SelectedIndex == 0) //Y4
                    {
                        y4Y5_ST0Label.ForeColor = Color.RoyalBlue;
                        y4Y5_ST1Label.ForeColor = Color.Black;

                        if (Program.wizardForm != null && y4Y5_ST0ComboBox.SelectedIndex != -1)
                            Program.mainForm.output4Button.status = (UInt32)y4Y5_ST0ComboBox.SelectedIndex;
                    }
                    else //Y5
                    {
                        y4Y5_ST0Label.ForeColor = Color.Black;
                        y4Y5_ST1Label.ForeColor = Color.RoyalBlue;

                        if (Program.wizardForm != null && y4Y5_ST1ComboBox.SelectedIndex != -1)
                            Program.mainForm.output4Button.status = (UInt32)y4Y5_ST1ComboBox.SelectedIndex;
                    }

                    // The same click call as in the other handlers, so the output button's image
                    // tracks the status copied just above.
                    Program.mainForm.output4Button_Click(Program.mainForm.output2Button, e);

                    //Image
                    if (Program.mainForm.output4Button.status == 0)
                        Program.mainForm.output4Button.Image = Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output4Button.status == 1)
                        Program.mainForm.output4Button.Image = Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output4Button.status == 2)
                        Program.mainForm.output4Button.Image = Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output4Button.status == 3)
                        Program.mainForm.output4Button.Image = Resources.OutputEnableUnpressed;
                }
            }
            catch (Exception a)
            {
                // The message names bit 6's handler and its index.
                MessageBox.Show("Method: pLL2OutputStateDefinition110ComboBox_SelectedIndexChanged()" +
                                "\r\n\r\nVariables:" +
                                "\r\n pLL2OutputStateDefinition110ComboBox.SelectedIndex = " + pLL2OutputStateDefinition110ComboBox.SelectedIndex +
                                "\r\n\r\nError Message:\r\n" + a.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Owns bit 7, the top bit of register 0x25. For example, a cached 0x80 with index 0
        /// becomes 0x00, and with index 1 stays 0x80.
        /// </summary>
        private void pLL2OutputStateDefinition111ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                DevSelectForm.memory.ReadRegisterFromMemory(0x25, ref directRegisterValue0);

                //Don't mask out on file open
                if (!Program.mainForm.fileOpenFlag)
                {
                    // 0x7F clears bit 7, and index 1 shifted left by 7 gives 0x80.
                    directRegisterValue0 = (directRegisterValue0 & 0x7F) | (UInt32)((pLL2OutputStateDefinition111ComboBox.SelectedIndex) << 7);
                }

                DevSelectForm.memory.WriteRegisterToMemory(0x25, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();

                if (liveUpdateCheckBox.Checked)
                {
                    // The live write for bit 7 uses the same handle lookup as the other handlers.
                    DevSelectForm.memory.WriteRegisterToEVM(0x25, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                //Change output2 in sync if selection is verified
                if (pLL2OutputStateDefinition111ComboBox.ForeColor == Color.RoyalBlue)
                {
                    // This is the last of the six handlers that write sTx2ComboBox.
                    if (Program.wizardForm != null)
                        Program.mainForm.sTx2ComboBox.SelectedIndex = pLL2OutputStateDefinition111ComboBox.SelectedIndex;

                    // A zero index highlights ST0, and any other index highlights ST1.
                    if (pLL2OutputStateDefinition111ComboBox.SelectedIndex == 0) //Y4
                    {
                        y4Y5_ST0Label.ForeColor = Color.RoyalBlue;
                        y4Y5_ST1Label.ForeColor = Color.Black;

                        if (Program.wizardForm != null && y4Y5_ST0ComboBox.SelectedIndex != -1)
                            Program.mainForm.output4Button.status = (UInt32)y4Y5_ST0ComboBox.SelectedIndex;
                    }
                    else //Y5
                    {
                        y4Y5_ST0Label.ForeColor = Color.Black;
                        y4Y5_ST1Label.ForeColor = Color.RoyalBlue;

                        if (Program.wizardForm != null && y4Y5_ST1ComboBox.SelectedIndex != -1)
                            Program.mainForm.output4Button.status = (UInt32)y4Y5_ST1ComboBox.SelectedIndex;
                    }

                    // The image step after this call reads the status only once it returns.
                    Program.mainForm.output4Button_Click(Program.mainForm.output2Button, e);

                    //Image
                    if (Program.mainForm.output4Button.status == 0)
                        Program.mainForm.output4Button.Image = Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output4Button.status == 1)
                        Program.mainForm.output4Button.Image = Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output4Button.status == 2)
                        Program.mainForm.output4Button.Image = Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output4Button.status == 3)
                        Program.mainForm.output4Button.Image = Resources.OutputEnableUnpressed;
                }
            }
            catch (Exception a)
            {
                // The exception is shown and consumed, leaving bit 7's memory store in place if it
                // already happened.
                MessageBox.Show("Method: pLL2OutputStateDefinition111ComboBox_SelectedIndexChanged()" +
                                "\r\n\r\nVariables:" +
                                "\r\n pLL2OutputStateDefinition111ComboBox.SelectedIndex = " + pLL2OutputStateDefinition111ComboBox.SelectedIndex +
                                "\r\n\r\nError Message:\r\n" + a.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Owns bit 0 of register 0x33, and the index is ORed in without a shift. For example, a
        /// cached 0x1E with index 1 gives (0x1E &amp; 0xFE) | 0x01 = 0x1F. Unlike the 0x25
        /// handlers, the sync here recolors two group boxes and mirrors into pLL3ComboBox, with no
        /// button click or image.
        /// </summary>
        private void pLL3FrequencySelection000ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Reading register 0x33 overwrites whatever a 0x25 handler left in the shared
                // field.
                DevSelectForm.memory.ReadRegisterFromMemory(0x33, ref directRegisterValue0);

                //Don't mask out on file open
                if (!Program.mainForm.fileOpenFlag)
                {
                    // While fileOpenFlag is set, the cached byte for 0x33 is stored back as read.
                    directRegisterValue0 = (directRegisterValue0 & 0xFE) | (UInt32)(pLL3FrequencySelection000ComboBox.SelectedIndex);
                }

                DevSelectForm.memory.WriteRegisterToMemory(0x33, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();

                if (liveUpdateCheckBox.Checked)
                {
                    // This live write goes to register 0x33 with the same handle lookup used for
                    // 0x25.
                    DevSelectForm.memory.WriteRegisterToEVM(0x33, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                //Change pLL3 in sync if selection is verified
                if (pLL3FrequencySelection000ComboBox.ForeColor == Color.RoyalBlue)
                {
                    // A zero index highlights pLL3_0GroupBox, and any other index, including -1,
                    // highlights pLL3_1GroupBox. The group boxes are recolored before the main
                    // form is synced.
                    if (pLL3FrequencySelection000ComboBox.SelectedIndex == 0)
                    {
                        pLL3_0GroupBox.ForeColor = Color.RoyalBlue;
                        pLL3_1GroupBox.ForeColor = Color.Black;
                    }
                    else
                    {
                        pLL3_0GroupBox.ForeColor = Color.Black;
                        pLL3_1GroupBox.ForeColor = Color.RoyalBlue;
                    }

                    // pLL3ComboBox follows this index only while a wizard form exists. As with
                    // sTx2ComboBox, a changed SelectedIndex raises that control's own event.
                    if (Program.wizardForm != null)
                        Program.mainForm.pLL3ComboBox.SelectedIndex = pLL3FrequencySelection000ComboBox.SelectedIndex;
                }
            }
            catch (Exception a)
            {
                // The message names the bit 0 handler and its selected index.
                MessageBox.Show("Method: pLL3FrequencySelection000ComboBox_SelectedIndexChanged()" +
                                "\r\n\r\nVariables:" +
                                "\r\n pLL3FrequencySelection000ComboBox.SelectedIndex = " + pLL3FrequencySelection000ComboBox.SelectedIndex +
                                "\r\n\r\nError Message:\r\n" + a.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Owns bit 1 of register 0x33. For example, a cached 0x01 with index 1 becomes 0x03.
        /// </summary>
        private void pLL3FrequencySelection001ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                DevSelectForm.memory.ReadRegisterFromMemory(0x33, ref directRegisterValue0);

                //Don't mask out on file open
                if (!Program.mainForm.fileOpenFlag)
                {
                    // 0xFD clears only bit 1, and the index is shifted left by 1.
                    directRegisterValue0 = (directRegisterValue0 & 0xFD) | (UInt32)((pLL3FrequencySelection001ComboBox.SelectedIndex) << 1);
                }

                DevSelectForm.memory.WriteRegisterToMemory(0x33, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();

                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(0x33, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                //Change pLL3 in sync if selection is verified
                if (pLL3FrequencySelection001ComboBox.ForeColor == Color.RoyalBlue)
                {
                    // The same pair of group boxes is recolored by all five 0x33 handlers, so the
                    // last one to run with RoyalBlue decides the highlight.
                    if(pLL3FrequencySelection001ComboBox.SelectedIndex == 0)
                    {
                        pLL3_0GroupBox.ForeColor = Color.RoyalBlue;
                        pLL3_1GroupBox.ForeColor = Color.Black;
                    }
                    else
                    {
                        pLL3_0GroupBox.ForeColor = Color.Black;
                        pLL3_1GroupBox.ForeColor = Color.RoyalBlue;
                    }
                    
                    // Every 0x33 handler writes the same pLL3ComboBox, so the last verified
                    // selection wins.
                    if (Program.wizardForm != null)
                        Program.mainForm.pLL3ComboBox.SelectedIndex = pLL3FrequencySelection001ComboBox.SelectedIndex;
                }
            }
            catch (Exception a)
            {
                MessageBox.Show("Method: pLL3FrequencySelection001ComboBox_SelectedIndexChanged()" +
                                "\r\n\r\nVariables:" +
                                "\r\n pLL3FrequencySelection001ComboBox.SelectedIndex = " + pLL3FrequencySelection001ComboBox.SelectedIndex +
                                "\r\n\r\nError Message:\r\n" + a.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Owns bit 2 of register 0x33. It uses the same mask and shift as the bit 2 handler of
        /// 0x25, but on the other register. For example, a cached 0x03 with index 1 becomes 0x07.
        /// </summary>
        private void pLL3FrequencySelection010ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                DevSelectForm.memory.ReadRegisterFromMemory(0x33, ref directRegisterValue0);

                //Don't mask out on file open
                if (!Program.mainForm.fileOpenFlag)
                {
                    // 0xFB clears bit 2 and keeps bits 0, 1 and 3 to 7 of the low byte.
                    directRegisterValue0 = (directRegisterValue0 & 0xFB) | (UInt32)((pLL3FrequencySelection010ComboBox.SelectedIndex) << 2);
                }

                DevSelectForm.memory.WriteRegisterToMemory(0x33, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();

                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(0x33, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                //Change pLL3 in sync if selection is verified
                if (pLL3FrequencySelection010ComboBox.ForeColor == Color.RoyalBlue)
                {
                    // A zero index highlights the first group box, and any other index highlights
                    // the second.
                    if (pLL3FrequencySelection010ComboBox.SelectedIndex == 0)
                    {
                        pLL3_0GroupBox.ForeColor = Color.RoyalBlue;
                        pLL3_1GroupBox.ForeColor = Color.Black;
                    }
                    else
                    {
                        pLL3_0GroupBox.ForeColor = Color.Black;
                        pLL3_1GroupBox.ForeColor = Color.RoyalBlue;
                    }

                    if (Program.wizardForm != null)
                        Program.mainForm.pLL3ComboBox.SelectedIndex = pLL3FrequencySelection010ComboBox.SelectedIndex;
                }
            }
            catch (Exception a)
            {
                // The message names the bit 2 handler for register 0x33.
                MessageBox.Show("Method: pLL3FrequencySelection010ComboBox_SelectedIndexChanged()" +
                                "\r\n\r\nVariables:" +
                                "\r\n pLL3FrequencySelection010ComboBox.SelectedIndex = " + pLL3FrequencySelection010ComboBox.SelectedIndex +
                                "\r\n\r\nError Message:\r\n" + a.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Owns bit 3 of register 0x33. For example, a cached 0x07 with index 1 becomes 0x0F.
        /// </summary>
        private void pLL3FrequencySelection011ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                DevSelectForm.memory.ReadRegisterFromMemory(0x33, ref directRegisterValue0);

                //Don't mask out on file open
                if (!Program.mainForm.fileOpenFlag)
                {
                    // 0xF7 clears bit 3, and index 1 shifted left by 3 gives 0x08.
                    directRegisterValue0 = (directRegisterValue0 & 0xF7) | (UInt32)((pLL3FrequencySelection011ComboBox.SelectedIndex) << 3);
                }

                DevSelectForm.memory.WriteRegisterToMemory(0x33, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();

                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(0x33, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                //Change pLL3 in sync if selection is verified
                if (pLL3FrequencySelection011ComboBox.ForeColor == Color.RoyalBlue)
                {
                    // The group box highlight follows the zero versus non-zero index, as in the
                    // other 0x33 handlers.
                    if (pLL3FrequencySelection011ComboBox.SelectedIndex == 0)
                    {
                        pLL3_0GroupBox.ForeColor = Color.RoyalBlue;
                        pLL3_1GroupBox.ForeColor = Color.Black;
                    }
                    else
                    {
                        pLL3_0GroupBox.ForeColor = Color.Black;
                        pLL3_1GroupBox.ForeColor = Color.RoyalBlue;
                    }

                    if (Program.wizardForm != null)
                        Program.mainForm.pLL3ComboBox.SelectedIndex = pLL3FrequencySelection011ComboBox.SelectedIndex;
                }
            }
            catch (Exception a)
            {
                // The message names the bit 3 handler and its index.
                MessageBox.Show("Method: pLL3FrequencySelection011ComboBox_SelectedIndexChanged()" +
                                "\r\n\r\nVariables:" +
                                "\r\n pLL3FrequencySelection011ComboBox.SelectedIndex = " + pLL3FrequencySelection011ComboBox.SelectedIndex +
                                "\r\n\r\nError Message:\r\n" + a.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Owns bit 4, the highest bit of register 0x33 set in this file. Bits 5 to 7 pass through
        /// the masks of all five 0x33 handlers unchanged. For example, a cached 0xE0 with index 1
        /// becomes 0xF0.
        /// </summary>
        private void pLL3FrequencySelection100ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                DevSelectForm.memory.ReadRegisterFromMemory(0x33, ref directRegisterValue0);

                //Don't mask out on file open
                if (!Program.mainForm.fileOpenFlag)
                {
                    // 0xEF clears bit 4, and index 1 shifted left by 4 gives 0x10.
                    directRegisterValue0 = (directRegisterValue0 & 0xEF) | (UInt32)((pLL3FrequencySelection100ComboBox.SelectedIndex) << 4);
                }

                DevSelectForm.memory.WriteRegisterToMemory(0x33, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();

                if (liveUpdateCheckBox.Checked)
                {
                    // The full byte for register 0x33 goes to the board only with live update
                    // ticked.
                    DevSelectForm.memory.WriteRegisterToEVM(0x33, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                //Change pLL3 in sync if selection is verified
                if (pLL3FrequencySelection100ComboBox.ForeColor == Color.RoyalBlue)
                {
                    // A zero index highlights pLL3_0GroupBox, and any other index highlights
                    // pLL3_1GroupBox.
                    if (pLL3FrequencySelection100ComboBox.SelectedIndex == 0)
                    {
                        pLL3_0GroupBox.ForeColor = Color.RoyalBlue;
                        pLL3_1GroupBox.ForeColor = Color.Black;
                    }
                    else
                    {
                        pLL3_0GroupBox.ForeColor = Color.Black;
                        pLL3_1GroupBox.ForeColor = Color.RoyalBlue;
                    }

                    // pLL3ComboBox is mirrored only while a wizard form exists.
                    if (Program.wizardForm != null)
                        Program.mainForm.pLL3ComboBox.SelectedIndex = pLL3FrequencySelection100ComboBox.SelectedIndex;
                }
            }
            catch (Exception a)
            {
                // The exception is swallowed, so bit 4's memory store stays in place if it already
                // happened.
                MessageBox.Show("Method: pLL3FrequencySelection100ComboBox_SelectedIndexChanged()" +
                                "\r\n\r\nVariables:" +
                                "\r\n pLL3FrequencySelection100ComboBox.SelectedIndex = " + pLL3FrequencySelection100ComboBox.SelectedIndex +
                                "\r\n\r\nError Message:\r\n" + a.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }// DirectRegistersForm Class
}   // CDCE949Project Namespace
