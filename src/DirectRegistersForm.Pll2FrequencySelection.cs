/*
 * Keeps single bits of three device register bytes in step with a set of combo boxes, where each
 * handler owns one bit. The bits are register 21 bits 6–7, register 35 bits 0–7 and register 37
 * bits 0–1, and the three-digit suffix of each combo box name, read as binary, equals its bit
 * position. Every handler runs the same pipeline: read the byte from DevSelectForm.memory into the
 * shared directRegisterValue0 field, splice in the new bit unless a file is being opened, store
 * the byte back, refresh the bit viewer, and send it to the board when live update is on. After
 * that, and only for a combo box drawn in RoyalBlue, the handler recolors the paired labels or
 * group boxes and updates main form controls, some only when a wizard form exists. Any exception
 * is shown in an error box naming the method and the current selection.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CDCE949Project
{
    public partial class DirectRegistersForm : Form
    {
        /// <summary>
        /// Handles a change of the combo box that owns bit 6 of register 21. Steps must run in
        /// order: read, splice, store, refresh the viewer, then write to the board, because each
        /// step uses the value the previous one left in directRegisterValue0.
        /// </summary>
        private void pLL1OutputStateDefinition110ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region try/catch
            try
            {
                #region Use ReadRegisterFromMemory() to get the memory values.
                // The register is read again here because directRegisterValue0 is shared by every
                // handler in this class and may still hold a byte from register 35 or 37. Without
                // the read, this bit would be spliced into the wrong register's value.
                DevSelectForm.memory.ReadRegisterFromMemory(21, ref directRegisterValue0);
                #endregion Use ReadRegisterFromMemory() to get the memory values.

                // While fileOpenFlag is set, the byte is written back exactly as read, so the new
                // selection does not change memory. The store, bit viewer refresh, live update and
                // UI sync below still run in that case.
                if (!Program.mainForm.fileOpenFlag)
                {
                    // The mask 0xFF & ~(1 << 6) is 0xBF. It clears bit 6 and anything above bit 7
                    // while keeping bits 0–5 and 7, and the selected index is then ORed in at bit
                    // 6. Example: stored 0x3C with index 1 gives (0x3C & 0xBF) | 0x40 = 0x7C, and
                    // index 0 applied to 0x7C gives back 0x3C. Only bit 6 changes when the index
                    // is 0 or 1.
                    directRegisterValue0 = (uint)((directRegisterValue0 & (0xFF & ~(1 << 6))) | (pLL1OutputStateDefinition110ComboBox.SelectedIndex << 6));
                }

                #region Use WriteRegisterToMemory() to write the new memory values.
                // Memory is updated before the bit viewer refresh and the board write, so both
                // work from the new byte. The board write below sends this same local value rather
                // than reading memory again.
                DevSelectForm.memory.WriteRegisterToMemory(21, directRegisterValue0);
                #endregion Use WriteRegisterToMemory() to write the new memory values.

                // Update BitViewerForm
                Program.mainForm.bitViewerForm.RefreshAllBits();

                #region Live Update

                // The board is written only while the live update box is checked; otherwise the
                // change stays in memory alone. The write goes through the handle stored for the
                // current deviceIndex, so it reaches whichever device is selected at that moment.
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(21, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                #endregion Live Update

                // The follow-up UI work runs only when this combo box is drawn in RoyalBlue. In
                // any other color, the handler ends once the register steps above are done.
                if (pLL1OutputStateDefinition110ComboBox.ForeColor == Color.RoyalBlue)
                {
                    // With a wizard form present, the main form's sTx1 combo box takes the same
                    // index, so its selection matches this bit's value.
                    if (Program.wizardForm != null) Program.mainForm.sTx1ComboBox.SelectedIndex = pLL1OutputStateDefinition110ComboBox.SelectedIndex;

                    // Index 0 highlights the ST0 label and takes the output 2 status from the ST0
                    // combo box. Any other index highlights ST1 and reads the ST1 combo box
                    // instead. The -1 check leaves the status untouched when that combo box has no
                    // selection, and the status is set only when a wizard form exists.
                    if (pLL1OutputStateDefinition110ComboBox.SelectedIndex == 0)
                    {
                        y2Y3_ST0Label.ForeColor = Color.RoyalBlue;
                        y2Y3_ST1Label.ForeColor = Color.Black;
                        if(Program.wizardForm != null && y2Y3_ST0ComboBox.SelectedIndex != -1) Program.mainForm.output2Button.status = (uint)y2Y3_ST0ComboBox.SelectedIndex;
                    }
                    else
                    {
                        y2Y3_ST0Label.ForeColor = Color.Black;
                        y2Y3_ST1Label.ForeColor = Color.RoyalBlue;
                        if (Program.wizardForm != null && y2Y3_ST1ComboBox.SelectedIndex != -1) Program.mainForm.output2Button.status = (uint)y2Y3_ST1ComboBox.SelectedIndex;
                    }


                    // The main form's output 2 click handler is called whether or not a wizard
                    // form exists. The image below is then picked from the button's status as it
                    // stands after that call.
                    Program.mainForm.output2Button_Click(Program.mainForm.output2Button, e);
                    // Status 0, 1, 2 and 3 each map to one unpressed image. Any other status
                    // leaves the button's current image in place.
                    if (Program.mainForm.output2Button.status == 0)
                        Program.mainForm.output2Button.Image = CDCE949Project.Properties.Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output2Button.status == 1)
                        Program.mainForm.output2Button.Image = CDCE949Project.Properties.Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output2Button.status == 2)
                        Program.mainForm.output2Button.Image = CDCE949Project.Properties.Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output2Button.status == 3)
                        Program.mainForm.output2Button.Image = CDCE949Project.Properties.Resources.OutputEnableUnpressed;
                }

            }
            catch (Exception exception)
            {
                // Exceptions from any step above end up here. The box shows the method name, the
                // selected index and the full exception text, then the handler returns without
                // undoing earlier steps, such as a memory write that already happened.
                MessageBox.Show("Method: pLL1OutputStateDefinition110ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n" +
                                " pLL1OutputStateDefinition110ComboBox.SelectedIndex = " + pLL1OutputStateDefinition110ComboBox.SelectedIndex + "\r\n" +
                                "\r\nError Message:\r\n" + exception.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion try/catch
        }
        /// <summary>
        /// Handles a change of the combo box that owns bit 7, the top bit of register 21, using the
        /// same read, splice, store, refresh and live-update pipeline as the bit 6 handler.
        /// </summary>
        private void pLL1OutputStateDefinition111ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region try/catch
            try
            {
                #region Use ReadRegisterFromMemory() to get the memory values.
                // Fresh read of register 21, needed because directRegisterValue0 is shared across
                // handlers and may hold another register's byte.
                DevSelectForm.memory.ReadRegisterFromMemory(21, ref directRegisterValue0);
                #endregion Use ReadRegisterFromMemory() to get the memory values.

                // When a file is being opened, bit 7 is left as read and the unchanged byte is
                // stored again.
                if (!Program.mainForm.fileOpenFlag)
                {
                    // Here 0xFF & ~(1 << 7) is 0x7F, so bits 0–6 are kept and bit 7 is replaced by
                    // the index. Example: stored 0x7C with index 1 gives 0x7C | 0x80 = 0xFC, and
                    // index 0 applied to 0xFC gives 0x7C.
                    directRegisterValue0 = (uint)((directRegisterValue0 & (0xFF & ~(1 << 7))) | (pLL1OutputStateDefinition111ComboBox.SelectedIndex << 7));
                }

                #region Use WriteRegisterToMemory() to write the new memory values.
                // Memory holds the updated byte before the viewer refresh and the optional board
                // write that follow.
                DevSelectForm.memory.WriteRegisterToMemory(21, directRegisterValue0);
                #endregion Use WriteRegisterToMemory() to write the new memory values.

                // Update BitViewerForm
                Program.mainForm.bitViewerForm.RefreshAllBits();

                #region Live Update

                // The board write happens only with live update checked and uses the handle of the
                // currently selected device.
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(21, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                #endregion Live Update

                // As with bit 6, the UI sync below is limited to the RoyalBlue case.
                if (pLL1OutputStateDefinition111ComboBox.ForeColor == Color.RoyalBlue)
                {
                    // Both register 21 handlers write the same sTx1 combo box, so whichever ran
                    // last decides its index.
                    if (Program.wizardForm != null) Program.mainForm.sTx1ComboBox.SelectedIndex = pLL1OutputStateDefinition111ComboBox.SelectedIndex;

                    // The choice between the ST0 and ST1 labels and combo boxes follows this bit
                    // exactly as in the bit 6 handler. The output 2 status is taken from the
                    // matching combo box only with a wizard form present and a non-empty
                    // selection.
                    if (pLL1OutputStateDefinition111ComboBox.SelectedIndex == 0)
                    {
                        y2Y3_ST0Label.ForeColor = Color.RoyalBlue;
                        y2Y3_ST1Label.ForeColor = Color.Black;
                        if (Program.wizardForm != null && y2Y3_ST0ComboBox.SelectedIndex != -1) Program.mainForm.output2Button.status = (uint)y2Y3_ST0ComboBox.SelectedIndex;
                    }
                    else
                    {
                        y2Y3_ST0Label.ForeColor = Color.Black;
                        y2Y3_ST1Label.ForeColor = Color.RoyalBlue;
                        if (Program.wizardForm != null && y2Y3_ST1ComboBox.SelectedIndex != -1) Program.mainForm.output2Button.status = (uint)y2Y3_ST1ComboBox.SelectedIndex;
                    }

                    // The output 2 image follows the status left after this click call. A status
                    // outside 0–3 keeps the current image.
                    Program.mainForm.output2Button_Click(Program.mainForm.output2Button, e);
                    if (Program.mainForm.output2Button.status == 0)
                        Program.mainForm.output2Button.Image = CDCE949Project.Properties.Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output2Button.status == 1)
                        Program.mainForm.output2Button.Image = CDCE949Project.Properties.Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output2Button.status == 2)
                        Program.mainForm.output2Button.Image = CDCE949Project.Properties.Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output2Button.status == 3)
                        Program.mainForm.output2Button.Image = CDCE949Project.Properties.Resources.OutputEnableUnpressed;
                }

            }
            catch (Exception exception)
            {
                // Reports the failure with this method's name and selection; steps completed
                // before the exception are not rolled back.
                MessageBox.Show("Method: pLL1OutputStateDefinition111ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n" +
                                " pLL1OutputStateDefinition111ComboBox.SelectedIndex = " + pLL1OutputStateDefinition111ComboBox.SelectedIndex + "\r\n" +
                                "\r\nError Message:\r\n" + exception.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion try/catch
        }
        /// <summary>
        /// Handles bit 0 of register 35. The eight PLL2 frequency selection handlers that follow
        /// differ only in bit position 0 through 7, which matches the binary suffix of their combo
        /// box names. All eight drive the same two group boxes and the same main form combo box.
        /// </summary>
        private void pLL2FrequencySelection000ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region try/catch
            try
            {
                #region Use ReadRegisterFromMemory() to get the memory values.
                // Register 35 is read fresh because directRegisterValue0 may still hold a byte
                // from register 21 or 37 left by another handler.
                DevSelectForm.memory.ReadRegisterFromMemory(35, ref directRegisterValue0);
                #endregion Use ReadRegisterFromMemory() to get the memory values.

                // While a file is being opened, register 35 is stored back unchanged, so these
                // eight combo boxes do not alter it.
                if (!Program.mainForm.fileOpenFlag)
                {
                    // Since 1 << 0 is 1, the mask is 0xFE and the index lands in bit 0 unshifted.
                    // Example: stored 0x80 with index 1 gives 0x81, and stored 0x81 with index 0
                    // gives 0x80.
                    directRegisterValue0 = (uint)((directRegisterValue0 & (0xFF & ~(1 << 0))) | (pLL2FrequencySelection000ComboBox.SelectedIndex << 0));
                }

                #region Use WriteRegisterToMemory() to write the new memory values.
                // The store happens before the bit viewer refresh, so the viewer can show the new
                // bit 0.
                DevSelectForm.memory.WriteRegisterToMemory(35, directRegisterValue0);
                #endregion Use WriteRegisterToMemory() to write the new memory values.

                // Update BitViewerForm
                Program.mainForm.bitViewerForm.RefreshAllBits();

                #region Live Update

                // With live update checked, the same byte goes to the board through the current
                // device's handle; unchecked, only memory changes.
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(35, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                #endregion Live Update

                // Only a RoyalBlue combo box moves the highlight between the two PLL2 group boxes.
                if (pLL2FrequencySelection000ComboBox.ForeColor == Color.RoyalBlue)
                {
                    // Index 0 highlights the pLL2_0 group box and turns pLL2_1 black; any other
                    // index does the reverse. Either way, exactly one of the two group boxes ends
                    // up RoyalBlue.
                    if (pLL2FrequencySelection000ComboBox.SelectedIndex == 0)
                    {
                        pLL2_0GroupBox.ForeColor = Color.RoyalBlue;
                        pLL2_1GroupBox.ForeColor = Color.Black;
                    }
                    else
                    {
                        pLL2_0GroupBox.ForeColor = Color.Black;
                        pLL2_1GroupBox.ForeColor = Color.RoyalBlue;
                    }

                    // The main form's pLL2 combo box gets this index only when a wizard form
                    // exists. The group box colors above change either way.
                    if (Program.wizardForm != null) Program.mainForm.pLL2ComboBox.SelectedIndex = pLL2FrequencySelection000ComboBox.SelectedIndex;
                }

            }
            catch (Exception exception)
            {
                // Shows the failing method and its selected index; the handler then returns with
                // any completed steps left in place.
                MessageBox.Show("Method: pLL2FrequencySelection000ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n" +
                                " pLL2FrequencySelection000ComboBox.SelectedIndex = " + pLL2FrequencySelection000ComboBox.SelectedIndex + "\r\n" +
                                "\r\nError Message:\r\n" + exception.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion try/catch
        }
        /// <summary>
        /// Handles bit 1 of register 35 with the same pipeline as the bit 0 handler.
        /// </summary>
        private void pLL2FrequencySelection001ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region try/catch
            try
            {
                #region Use ReadRegisterFromMemory() to get the memory values.
                // Re-read register 35 so the splice starts from its stored byte, not from whatever
                // the shared field last held.
                DevSelectForm.memory.ReadRegisterFromMemory(35, ref directRegisterValue0);
                #endregion Use ReadRegisterFromMemory() to get the memory values.

                if (!Program.mainForm.fileOpenFlag)
                {
                    // The mask 0xFF & ~0x02 is 0xFD. Example: stored 0x80 with index 1 gives 0x82,
                    // and stored 0x83 with index 0 gives 0x81.
                    directRegisterValue0 = (uint)((directRegisterValue0 & (0xFF & ~(1 << 1))) | (pLL2FrequencySelection001ComboBox.SelectedIndex << 1));
                }

                #region Use WriteRegisterToMemory() to write the new memory values.
                DevSelectForm.memory.WriteRegisterToMemory(35, directRegisterValue0);
                #endregion Use WriteRegisterToMemory() to write the new memory values.

                // Update BitViewerForm
                Program.mainForm.bitViewerForm.RefreshAllBits();

                #region Live Update

                if (liveUpdateCheckBox.Checked)
                {
                    // The board receives the byte only while live update is checked.
                    DevSelectForm.memory.WriteRegisterToEVM(35, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                #endregion Live Update

                // Every register 35 handler drives the same two group boxes and the same pLL2
                // combo box, so the most recent change wins regardless of which bit it came from.
                if (pLL2FrequencySelection001ComboBox.ForeColor == Color.RoyalBlue)
                {
                    // Index 0 selects the pLL2_0 highlight; any other index selects pLL2_1.
                    if (pLL2FrequencySelection001ComboBox.SelectedIndex == 0)
                    {
                        pLL2_0GroupBox.ForeColor = Color.RoyalBlue;
                        pLL2_1GroupBox.ForeColor = Color.Black;
                    }
                    else
                    {
                        pLL2_0GroupBox.ForeColor = Color.Black;
                        pLL2_1GroupBox.ForeColor = Color.RoyalBlue;
                    }

                    if (Program.wizardForm != null) Program.mainForm.pLL2ComboBox.SelectedIndex = pLL2FrequencySelection001ComboBox.SelectedIndex;
                }

            }
            catch (Exception exception)
            {
                // Error report for the bit 1 handler; earlier steps are not undone.
                MessageBox.Show("Method: pLL2FrequencySelection001ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n" +
                                " pLL2FrequencySelection001ComboBox.SelectedIndex = " + pLL2FrequencySelection001ComboBox.SelectedIndex + "\r\n" +
                                "\r\nError Message:\r\n" + exception.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion try/catch
        }
        /// <summary>
        /// Handles bit 2 of register 35.
        /// </summary>
        private void pLL2FrequencySelection010ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region try/catch
            try
            {
                #region Use ReadRegisterFromMemory() to get the memory values.
                DevSelectForm.memory.ReadRegisterFromMemory(35, ref directRegisterValue0);
                #endregion Use ReadRegisterFromMemory() to get the memory values.

                if (!Program.mainForm.fileOpenFlag)
                {
                    // The mask 0xFF & ~0x04 is 0xFB. Example: stored 0x00 with index 1 gives 0x04,
                    // and stored 0x05 with index 0 gives 0x01.
                    directRegisterValue0 = (uint)((directRegisterValue0 & (0xFF & ~(1 << 2))) | (pLL2FrequencySelection010ComboBox.SelectedIndex << 2));
                }

                #region Use WriteRegisterToMemory() to write the new memory values.
                DevSelectForm.memory.WriteRegisterToMemory(35, directRegisterValue0);
                #endregion Use WriteRegisterToMemory() to write the new memory values.

                // Update BitViewerForm
                Program.mainForm.bitViewerForm.RefreshAllBits();

                #region Live Update

                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(35, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                #endregion Live Update

                // The group box recoloring and the main form sync below apply only to a RoyalBlue
                // combo box.
                if (pLL2FrequencySelection010ComboBox.ForeColor == Color.RoyalBlue)
                {
                    if (pLL2FrequencySelection010ComboBox.SelectedIndex == 0)
                    {
                        pLL2_0GroupBox.ForeColor = Color.RoyalBlue;
                        pLL2_1GroupBox.ForeColor = Color.Black;
                    }
                    else
                    {
                        pLL2_0GroupBox.ForeColor = Color.Black;
                        pLL2_1GroupBox.ForeColor = Color.RoyalBlue;
                    }

                    // Mirrors this bit's index onto the main form's pLL2 combo box, and only when
                    // a wizard form exists.
                    if (Program.wizardForm != null) Program.mainForm.pLL2ComboBox.SelectedIndex = pLL2FrequencySelection010ComboBox.SelectedIndex;
                }

            }
            catch (Exception exception)
            {
                // Error report for the bit 2 handler.
                MessageBox.Show("Method: pLL2FrequencySelection010ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n" +
                                " pLL2FrequencySelection010ComboBox.SelectedIndex = " + pLL2FrequencySelection010ComboBox.SelectedIndex + "\r\n" +
                                "\r\nError Message:\r\n" + exception.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion try/catch
        }
        /// <summary>
        /// Handles bit 3 of register 35.
        /// </summary>
        private void pLL2FrequencySelection011ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region try/catch
            try
            {
                #region Use ReadRegisterFromMemory() to get the memory values.
                DevSelectForm.memory.ReadRegisterFromMemory(35, ref directRegisterValue0);
                #endregion Use ReadRegisterFromMemory() to get the memory values.

                if (!Program.mainForm.fileOpenFlag)
                {
                    // The mask 0xFF & ~0x08 is 0xF7. Example: stored 0x04 with index 1 gives 0x0C,
                    // and index 0 applied to 0x0C gives 0x04.
                    directRegisterValue0 = (uint)((directRegisterValue0 & (0xFF & ~(1 << 3))) | (pLL2FrequencySelection011ComboBox.SelectedIndex << 3));
                }

                #region Use WriteRegisterToMemory() to write the new memory values.
                DevSelectForm.memory.WriteRegisterToMemory(35, directRegisterValue0);
                #endregion Use WriteRegisterToMemory() to write the new memory values.

                // Update BitViewerForm
                Program.mainForm.bitViewerForm.RefreshAllBits();

                #region Live Update

                if (liveUpdateCheckBox.Checked)
                {
                    // Live update sends this byte to the board through the handle for the selected
                    // device index.
                    DevSelectForm.memory.WriteRegisterToEVM(35, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                #endregion Live Update

                // Same RoyalBlue gate as the other frequency selection handlers.
                if (pLL2FrequencySelection011ComboBox.ForeColor == Color.RoyalBlue)
                {
                    if (pLL2FrequencySelection011ComboBox.SelectedIndex == 0)
                    {
                        pLL2_0GroupBox.ForeColor = Color.RoyalBlue;
                        pLL2_1GroupBox.ForeColor = Color.Black;
                    }
                    else
                    {
                        pLL2_0GroupBox.ForeColor = Color.Black;
                        pLL2_1GroupBox.ForeColor = Color.RoyalBlue;
                    }

                    if (Program.wizardForm != null) Program.mainForm.pLL2ComboBox.SelectedIndex = pLL2FrequencySelection011ComboBox.SelectedIndex;
                }

            }
            catch (Exception exception)
            {
                // Error report for the bit 3 handler.
                MessageBox.Show("Method: pLL2FrequencySelection011ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n" +
                                " pLL2FrequencySelection011ComboBox.SelectedIndex = " + pLL2FrequencySelection011ComboBox.SelectedIndex + "\r\n" +
                                "\r\nError Message:\r\n" + exception.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion try/catch
        }
        /// <summary>
        /// Handles bit 4 of register 35.
        /// </summary>
        private void pLL2FrequencySelection100ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region try/catch
            try
            {
                #region Use ReadRegisterFromMemory() to get the memory values.
                DevSelectForm.memory.ReadRegisterFromMemory(35, ref directRegisterValue0);
                #endregion Use ReadRegisterFromMemory() to get the memory values.

                if (!Program.mainForm.fileOpenFlag)
                {
                    // The mask 0xFF & ~0x10 is 0xEF. Example: stored 0x0F with index 1 gives 0x1F,
                    // and index 0 applied to 0x1F gives 0x0F.
                    directRegisterValue0 = (uint)((directRegisterValue0 & (0xFF & ~(1 << 4))) | (pLL2FrequencySelection100ComboBox.SelectedIndex << 4));
                }

                #region Use WriteRegisterToMemory() to write the new memory values.
                DevSelectForm.memory.WriteRegisterToMemory(35, directRegisterValue0);
                #endregion Use WriteRegisterToMemory() to write the new memory values.

                // Update BitViewerForm
                Program.mainForm.bitViewerForm.RefreshAllBits();

                #region Live Update

                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(35, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                #endregion Live Update

                if (pLL2FrequencySelection100ComboBox.ForeColor == Color.RoyalBlue)
                {
                    // Index 0 highlights pLL2_0; any other index highlights pLL2_1.
                    if (pLL2FrequencySelection100ComboBox.SelectedIndex == 0)
                    {
                        pLL2_0GroupBox.ForeColor = Color.RoyalBlue;
                        pLL2_1GroupBox.ForeColor = Color.Black;
                    }
                    else
                    {
                        pLL2_0GroupBox.ForeColor = Color.Black;
                        pLL2_1GroupBox.ForeColor = Color.RoyalBlue;
                    }

                    if (Program.wizardForm != null) Program.mainForm.pLL2ComboBox.SelectedIndex = pLL2FrequencySelection100ComboBox.SelectedIndex;
                }

            }
            catch (Exception exception)
            {
                // Error report for the bit 4 handler.
                MessageBox.Show("Method: pLL2FrequencySelection100ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n" +
                                " pLL2FrequencySelection100ComboBox.SelectedIndex = " + pLL2FrequencySelection100ComboBox.SelectedIndex + "\r\n" +
                                "\r\nError Message:\r\n" + exception.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion try/catch
        }
        /// <summary>
        /// Handles bit 5 of register 35.
        /// </summary>
        private void pLL2FrequencySelection101ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region try/catch
            try
            {
                #region Use ReadRegisterFromMemory() to get the memory values.
                DevSelectForm.memory.ReadRegisterFromMemory(35, ref directRegisterValue0);
                #endregion Use ReadRegisterFromMemory() to get the memory values.

                if (!Program.mainForm.fileOpenFlag)
                {
                    // The mask 0xFF & ~0x20 is 0xDF. Example: stored 0x1F with index 1 gives 0x3F,
                    // and index 0 applied to 0x3F gives 0x1F.
                    directRegisterValue0 = (uint)((directRegisterValue0 & (0xFF & ~(1 << 5))) | (pLL2FrequencySelection101ComboBox.SelectedIndex << 5));
                }

                #region Use WriteRegisterToMemory() to write the new memory values.
                DevSelectForm.memory.WriteRegisterToMemory(35, directRegisterValue0);
                #endregion Use WriteRegisterToMemory() to write the new memory values.

                // Update BitViewerForm
                Program.mainForm.bitViewerForm.RefreshAllBits();

                #region Live Update

                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(35, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                #endregion Live Update

                if (pLL2FrequencySelection101ComboBox.ForeColor == Color.RoyalBlue)
                {
                    if (pLL2FrequencySelection101ComboBox.SelectedIndex == 0)
                    {
                        pLL2_0GroupBox.ForeColor = Color.RoyalBlue;
                        pLL2_1GroupBox.ForeColor = Color.Black;
                    }
                    else
                    {
                        pLL2_0GroupBox.ForeColor = Color.Black;
                        pLL2_1GroupBox.ForeColor = Color.RoyalBlue;
                    }

                    // With a wizard form present, the main form's pLL2 combo box takes this index.
                    if (Program.wizardForm != null) Program.mainForm.pLL2ComboBox.SelectedIndex = pLL2FrequencySelection101ComboBox.SelectedIndex;
                }

            }
            catch (Exception exception)
            {
                // Error report for the bit 5 handler.
                MessageBox.Show("Method: pLL2FrequencySelection101ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n" +
                                " pLL2FrequencySelection101ComboBox.SelectedIndex = " + pLL2FrequencySelection101ComboBox.SelectedIndex + "\r\n" +
                                "\r\nError Message:\r\n" + exception.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion try/catch
        }
        /// <summary>
        /// Handles bit 6 of register 35.
        /// </summary>
        private void pLL2FrequencySelection110ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region try/catch
            try
            {
                #region Use ReadRegisterFromMemory() to get the memory values.
                DevSelectForm.memory.ReadRegisterFromMemory(35, ref directRegisterValue0);
                #endregion Use ReadRegisterFromMemory() to get the memory values.

                if (!Program.mainForm.fileOpenFlag)
                {
                    // The mask 0xFF & ~0x40 is 0xBF. Example: stored 0xFF with index 0 gives 0xBF,
                    // and index 1 applied to 0xBF gives 0xFF.
                    directRegisterValue0 = (uint)((directRegisterValue0 & (0xFF & ~(1 << 6))) | (pLL2FrequencySelection110ComboBox.SelectedIndex << 6));
                }

                #region Use WriteRegisterToMemory() to write the new memory values.
                DevSelectForm.memory.WriteRegisterToMemory(35, directRegisterValue0);
                #endregion Use WriteRegisterToMemory() to write the new memory values.

                // Update BitViewerForm
                Program.mainForm.bitViewerForm.RefreshAllBits();

                #region Live Update

                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(35, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                #endregion Live Update

                // Same RoyalBlue gate; other colors skip the group box and main form updates.
                if (pLL2FrequencySelection110ComboBox.ForeColor == Color.RoyalBlue)
                {
                    if (pLL2FrequencySelection110ComboBox.SelectedIndex == 0)
                    {
                        pLL2_0GroupBox.ForeColor = Color.RoyalBlue;
                        pLL2_1GroupBox.ForeColor = Color.Black;
                    }
                    else
                    {
                        pLL2_0GroupBox.ForeColor = Color.Black;
                        pLL2_1GroupBox.ForeColor = Color.RoyalBlue;
                    }

                    if (Program.wizardForm != null) Program.mainForm.pLL2ComboBox.SelectedIndex = pLL2FrequencySelection110ComboBox.SelectedIndex;
                }

            }
            catch (Exception exception)
            {
                // Error report for the bit 6 handler.
                MessageBox.Show("Method: pLL2FrequencySelection110ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n" +
                                " pLL2FrequencySelection110ComboBox.SelectedIndex = " + pLL2FrequencySelection110ComboBox.SelectedIndex + "\r\n" +
                                "\r\nError Message:\r\n" + exception.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion try/catch
        }
        /// <summary>
        /// Handles bit 7, the top bit of register 35, and is the last of the eight frequency
        /// selection handlers.
        /// </summary>
        private void pLL2FrequencySelection111ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region try/catch
            try
            {
                #region Use ReadRegisterFromMemory() to get the memory values.
                DevSelectForm.memory.ReadRegisterFromMemory(35, ref directRegisterValue0);
                #endregion Use ReadRegisterFromMemory() to get the memory values.

                if (!Program.mainForm.fileOpenFlag)
                {
                    // The mask 0xFF & ~0x80 is 0x7F. It also clears anything above bit 7 that the
                    // read returned, so with an index of 0 or 1 the stored value stays within
                    // 0x00–0xFF. Example: stored 0x01 with index 1 gives 0x81.
                    directRegisterValue0 = (uint)((directRegisterValue0 & (0xFF & ~(1 << 7))) | (pLL2FrequencySelection111ComboBox.SelectedIndex << 7));
                }

                #region Use WriteRegisterToMemory() to write the new memory values.
                DevSelectForm.memory.WriteRegisterToMemory(35, directRegisterValue0);
                #endregion Use WriteRegisterToMemory() to write the new memory values.

                // Update BitViewerForm
                Program.mainForm.bitViewerForm.RefreshAllBits();

                #region Live Update

                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(35, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                #endregion Live Update

                if (pLL2FrequencySelection111ComboBox.ForeColor == Color.RoyalBlue)
                {
                    if (pLL2FrequencySelection111ComboBox.SelectedIndex == 0)
                    {
                        pLL2_0GroupBox.ForeColor = Color.RoyalBlue;
                        pLL2_1GroupBox.ForeColor = Color.Black;
                    }
                    else
                    {
                        pLL2_0GroupBox.ForeColor = Color.Black;
                        pLL2_1GroupBox.ForeColor = Color.RoyalBlue;
                    }

                    // Mirrors the index onto the main form's pLL2 combo box when a wizard form
                    // exists.
                    if (Program.wizardForm != null) Program.mainForm.pLL2ComboBox.SelectedIndex = pLL2FrequencySelection111ComboBox.SelectedIndex;
                }

            }
            catch (Exception exception)
            {
                // Error report for the bit 7 handler.
                MessageBox.Show("Method: pLL2FrequencySelection111ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n" +
                                " pLL2FrequencySelection111ComboBox.SelectedIndex = " + pLL2FrequencySelection111ComboBox.SelectedIndex + "\r\n" +
                                "\r\nError Message:\r\n" + exception.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion try/catch
        }
        /// <summary>
        /// Handles bit 0 of register 37, which pairs with the y4Y5 ST0 and ST1 labels, the output 4
        /// button and the main form's sTx2 combo box.
        /// </summary>
        private void pLL2OutputStateDefinition000ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region try/catch
            try
            {
                #region Use ReadRegisterFromMemory() to get the memory values.
                // Register 37 is read fresh for the same reason as the others:
                // directRegisterValue0 is shared by every handler.
                DevSelectForm.memory.ReadRegisterFromMemory(37, ref directRegisterValue0);
                #endregion Use ReadRegisterFromMemory() to get the memory values.

                if (!Program.mainForm.fileOpenFlag)
                {
                    // Since 1 << 0 is 1, the mask is 0xFE. Example: stored 0x02 with index 1 gives
                    // 0x03, and index 0 applied to 0x03 gives 0x02.
                    directRegisterValue0 = (uint)((directRegisterValue0 & (0xFF & ~(1 << 0))) | (pLL2OutputStateDefinition000ComboBox.SelectedIndex << 0));
                }

                #region Use WriteRegisterToMemory() to write the new memory values.
                DevSelectForm.memory.WriteRegisterToMemory(37, directRegisterValue0);
                #endregion Use WriteRegisterToMemory() to write the new memory values.

                // Update BitViewerForm
                Program.mainForm.bitViewerForm.RefreshAllBits();

                #region Live Update

                // Live update writes register 37 to the board only while the box is checked.
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(37, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                #endregion Live Update

                // Labels, the output 4 button and sTx2 are updated only for a RoyalBlue combo box.
                if (pLL2OutputStateDefinition000ComboBox.ForeColor == Color.RoyalBlue)
                {
                    // Index 0 highlights the y4Y5 ST0 label and takes the output 4 status from the
                    // ST0 combo box; any other index uses ST1. The status is set only with a
                    // wizard form present and a selection other than -1.
                    if (pLL2OutputStateDefinition000ComboBox.SelectedIndex == 0)
                    {
                        y4Y5_ST0Label.ForeColor = Color.RoyalBlue;
                        y4Y5_ST1Label.ForeColor = Color.Black;
                        if (Program.wizardForm != null && y4Y5_ST0ComboBox.SelectedIndex != -1) Program.mainForm.output4Button.status = (uint)y4Y5_ST0ComboBox.SelectedIndex;
                    }
                    else
                    {
                        y4Y5_ST0Label.ForeColor = Color.Black;
                        y4Y5_ST1Label.ForeColor = Color.RoyalBlue;
                        if (Program.wizardForm != null && y4Y5_ST1ComboBox.SelectedIndex != -1) Program.mainForm.output4Button.status = (uint)y4Y5_ST1ComboBox.SelectedIndex;
                    }

                    Program.mainForm.output4Button_Click(Program.mainForm.output2Button, e);
                    // The output 4 image is picked from output4Button's status after the click
                    // call. Status 0–3 each map to one unpressed image, and any other value keeps
                    // the current image.
                    if (Program.mainForm.output4Button.status == 0)
                        Program.mainForm.output4Button.Image = CDCE949Project.Properties.Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output4Button.status == 1)
                        Program.mainForm.output4Button.Image = CDCE949Project.Properties.Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output4Button.status == 2)
                        Program.mainForm.output4Button.Image = CDCE949Project.Properties.Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output4Button.status == 3)
                        Program.mainForm.output4Button.Image = CDCE949Project.Properties.Resources.OutputEnableUnpressed;

                    // In this handler, sTx2 is set as the last step of the RoyalBlue branch, after
                    // the button update; the bit 1 handler sets it first.
                    if (Program.wizardForm != null) Program.mainForm.sTx2ComboBox.SelectedIndex = pLL2OutputStateDefinition000ComboBox.SelectedIndex;
                }

            }
            catch (Exception exception)
            {
                // Error report for the register 37 bit 0 handler; completed steps stay in effect.
                MessageBox.Show("Method: pLL2OutputStateDefinition000ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n" +
                                " pLL2OutputStateDefinition000ComboBox.SelectedIndex = " + pLL2OutputStateDefinition000ComboBox.SelectedIndex + "\r\n" +
                                "\r\nError Message:\r\n" + exception.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion try/catch
        }
        /// <summary>
        /// Handles bit 1 of register 37, with the same pipeline and the same output 4 follow-up as
        /// the bit 0 handler.
        /// </summary>
        private void pLL2OutputStateDefinition001ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region try/catch
            try
            {
                #region Use ReadRegisterFromMemory() to get the memory values.
                // Fresh read of register 37 before splicing bit 1.
                DevSelectForm.memory.ReadRegisterFromMemory(37, ref directRegisterValue0);
                #endregion Use ReadRegisterFromMemory() to get the memory values.

                if (!Program.mainForm.fileOpenFlag)
                {
                    // The mask 0xFF & ~0x02 is 0xFD. Example: stored 0x01 with index 1 gives 0x03,
                    // and index 0 applied to 0x03 gives 0x01.
                    directRegisterValue0 = (uint)((directRegisterValue0 & (0xFF & ~(1 << 1))) | (pLL2OutputStateDefinition001ComboBox.SelectedIndex << 1));
                }

                #region Use WriteRegisterToMemory() to write the new memory values.
                DevSelectForm.memory.WriteRegisterToMemory(37, directRegisterValue0);
                #endregion Use WriteRegisterToMemory() to write the new memory values.

                // Update BitViewerForm
                Program.mainForm.bitViewerForm.RefreshAllBits();

                #region Live Update

                if (liveUpdateCheckBox.Checked)
                {
                    // Board write only with live update on, through the current device's handle.
                    DevSelectForm.memory.WriteRegisterToEVM(37, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                #endregion Live Update

                if (pLL2OutputStateDefinition001ComboBox.ForeColor == Color.RoyalBlue)
                {
                    // Both register 37 handlers write the main form's sTx2 combo box, so the last
                    // one to run decides its index.
                    if (Program.wizardForm != null) Program.mainForm.sTx2ComboBox.SelectedIndex = pLL2OutputStateDefinition001ComboBox.SelectedIndex;

                    // Index 0 highlights ST0 and reads the y4Y5 ST0 combo box for the output 4
                    // status; any other index uses ST1. A -1 selection leaves the status as it
                    // was.
                    if (pLL2OutputStateDefinition001ComboBox.SelectedIndex == 0)
                    {
                        y4Y5_ST0Label.ForeColor = Color.RoyalBlue;
                        y4Y5_ST1Label.ForeColor = Color.Black;
                        if (Program.wizardForm != null && y4Y5_ST0ComboBox.SelectedIndex != -1) Program.mainForm.output4Button.status = (uint)y4Y5_ST0ComboBox.SelectedIndex;
                    }
                    else
                    {
                        y4Y5_ST0Label.ForeColor = Color.Black;
                        y4Y5_ST1Label.ForeColor = Color.RoyalBlue;
                        if (Program.wizardForm != null && y4Y5_ST1ComboBox.SelectedIndex != -1) Program.mainForm.output4Button.status = (uint)y4Y5_ST1ComboBox.SelectedIndex;
                    }

                    // The output 4 image is then picked from the status as it stands after this
                    // call, with status outside 0–3 leaving the image unchanged.
                    Program.mainForm.output4Button_Click(Program.mainForm.output2Button, e);
                    if (Program.mainForm.output4Button.status == 0)
                        Program.mainForm.output4Button.Image = CDCE949Project.Properties.Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output4Button.status == 1)
                        Program.mainForm.output4Button.Image = CDCE949Project.Properties.Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output4Button.status == 2)
                        Program.mainForm.output4Button.Image = CDCE949Project.Properties.Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output4Button.status == 3)
                        Program.mainForm.output4Button.Image = CDCE949Project.Properties.Resources.OutputEnableUnpressed;
                }

            }
            catch (Exception exception)
            {
                // Error report for the register 37 bit 1 handler; the memory write and any board
                // write already done are kept.
                MessageBox.Show("Method: pLL2OutputStateDefinition001ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n" +
                                " pLL2OutputStateDefinition001ComboBox.SelectedIndex = " + pLL2OutputStateDefinition001ComboBox.SelectedIndex + "\r\n" +
                                "\r\nError Message:\r\n" + exception.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion try/catch
        }
    }
}
