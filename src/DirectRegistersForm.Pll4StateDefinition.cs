/*
 * Keeps bits 3 to 7 of register 0x45 in step with five combo boxes, one bit per box, and passes
 * the change on to the main form's output controls. Each handler reads the register's stored value
 * from the in-memory register map into the shared field directRegisterValue0, replaces its own
 * bit, and writes the value back. It then refreshes the bit viewer and, when live update is
 * checked, sends the same value to the board through the selected device handle. When the box's
 * text is RoyalBlue, the handler also highlights one of the y8Y9 state labels, copies the chosen
 * state into output8Button and redraws that button's image. Any exception is shown in an error
 * dialog instead of leaving the event handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CDCE949Project
{
    public partial class DirectRegistersForm : Form
    {
        /// <summary>
        /// Sets bit 3 of register 0x45 from this box's index. When the box is RoyalBlue, it also
        /// updates the output8 state shown on the main form.
        /// </summary>
        private void pLL4OutputStateDefinition011ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Reading first makes the change start from the stored value, so bits written by
                // the other handlers sharing register 0x45 are kept rather than overwritten by an
                // old copy left in directRegisterValue0.
                DevSelectForm.memory.ReadRegisterFromMemory(0x45, ref directRegisterValue0);
                // While fileOpenFlag is set, the value read is written back unchanged and the
                // box's index is not merged in.
                if (!Program.mainForm.fileOpenFlag)
                {
                    // Mask 0xF7 clears bit 3, and also any bits above bit 7, before the index is
                    // ORed in at bit 3. Example: stored 0xA5 with index 1 gives 0xA5 & 0xF7 =
                    // 0xA5, then 0xA5 | 0x08 = 0xAD.
                    directRegisterValue0 = ((directRegisterValue0 & 0xF7u) | (uint)(pLL4OutputStateDefinition011ComboBox.SelectedIndex << 3));
                }
                // Storing before RefreshAllBits lets the bit viewer read the new value.
                DevSelectForm.memory.WriteRegisterToMemory(0x45, directRegisterValue0);

                Program.mainForm.bitViewerForm.RefreshAllBits();

                // The board is written only with live update on; otherwise only the in-memory copy
                // changes.
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(0x45, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                // The rest runs only when the box's text colour is RoyalBlue; for any other colour
                // the handler ends after the register write.
                if (pLL4OutputStateDefinition011ComboBox.ForeColor == Color.RoyalBlue)
                {
                    // Copies the index into the main form's sTx4ComboBox, but only when a wizard
                    // form exists.
                    if (Program.wizardForm != null) Program.mainForm.sTx4ComboBox.SelectedIndex = pLL4OutputStateDefinition011ComboBox.SelectedIndex;

                    // Index 0 selects the ST0 state box and any other index selects ST1. The
                    // chosen label turns RoyalBlue and the other turns black.
                    if (pLL4OutputStateDefinition011ComboBox.SelectedIndex == 0)
                    {
                        y8Y9_ST0Label.ForeColor = Color.RoyalBlue;
                        y8Y9_ST1Label.ForeColor = Color.Black;
                        // If the state box has no selection (-1), or there is no wizard form,
                        // output8Button.status keeps its previous value.
                        if (Program.wizardForm != null && y8Y9_ST0ComboBox.SelectedIndex != -1) Program.mainForm.output8Button.status = (uint)y8Y9_ST0ComboBox.SelectedIndex;
                    }
                    else
                    {
                        y8Y9_ST0Label.ForeColor = Color.Black;
                        y8Y9_ST1Label.ForeColor = Color.RoyalBlue;
                        if (Program.wizardForm != null && y8Y9_ST1ComboBox.SelectedIndex != -1) Program.mainForm.output8Button.status = (uint)y8Y9_ST1ComboBox.SelectedIndex;
                    }
                    // The main form's output8 click handler runs with output2Button as sender.
                    // Only after it returns is the image below chosen from the status.
                    Program.mainForm.output8Button_Click(Program.mainForm.output2Button, e);

                    // Statuses 0 to 3 each map to one unpressed image. Any other status leaves the
                    // current image in place.
                    if (Program.mainForm.output8Button.status == 0u) Program.mainForm.output8Button.Image = Properties.Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output8Button.status == 1u) Program.mainForm.output8Button.Image = Properties.Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output8Button.status == 2u) Program.mainForm.output8Button.Image = Properties.Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output8Button.status == 3u) Program.mainForm.output8Button.Image = Properties.Resources.OutputEnableUnpressed;
                }
            }
            catch (Exception exc1)
            {
                // The message is built from the method name read through a StackFrame, the box's
                // current index and the full exception text. The error is reported here and not
                // rethrown.
                MessageBox.Show(@"Method: " + new System.Diagnostics.StackFrame(true).GetMethod().Name + @"()" + @"

Variables:
 pLL4OutputStateDefinition011ComboBox.SelectedIndex = " + pLL4OutputStateDefinition011ComboBox.SelectedIndex + @"

Error Message:
" + exc1.ToString(), @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Follows the same steps as the bit-3 handler but owns bit 4 of register 0x45. It also
        /// drives the same labels, sTx4ComboBox and output8Button.
        /// </summary>
        private void pLL4OutputStateDefinition100ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Starting from the stored register, not the field, keeps bit 3 and bits 5 to 7 as
                // the other handlers left them.
                DevSelectForm.memory.ReadRegisterFromMemory(0x45, ref directRegisterValue0);
                if (!Program.mainForm.fileOpenFlag)
                {
                    // Mask 0xEF clears bit 4. Example: stored 0xFF with index 0 gives 0xEF; with
                    // index 1 the OR puts back 0x10 and the value stays 0xFF.
                    directRegisterValue0 = ((directRegisterValue0 & 0xEFu) | (uint)(pLL4OutputStateDefinition100ComboBox.SelectedIndex << 4));
                }
                DevSelectForm.memory.WriteRegisterToMemory(0x45, directRegisterValue0);

                Program.mainForm.bitViewerForm.RefreshAllBits();

                // The value sent to the board is the same one just stored, so the board and the
                // memory copy agree.
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(0x45, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                // A box whose text is not RoyalBlue updates only the register, not the main form's
                // output controls.
                if (pLL4OutputStateDefinition100ComboBox.ForeColor == Color.RoyalBlue)
                {
                    if (Program.wizardForm != null) Program.mainForm.sTx4ComboBox.SelectedIndex = pLL4OutputStateDefinition100ComboBox.SelectedIndex;

                    // Index 0 highlights the ST0 label and takes output8's state from
                    // y8Y9_ST0ComboBox; any other index uses the ST1 pair.
                    if (pLL4OutputStateDefinition100ComboBox.SelectedIndex == 0)
                    {
                        y8Y9_ST0Label.ForeColor = Color.RoyalBlue;
                        y8Y9_ST1Label.ForeColor = Color.Black;
                        if (Program.wizardForm != null && y8Y9_ST0ComboBox.SelectedIndex != -1) Program.mainForm.output8Button.status = (uint)y8Y9_ST0ComboBox.SelectedIndex;
                    }
                    else
                    {
                        y8Y9_ST0Label.ForeColor = Color.Black;
                        y8Y9_ST1Label.ForeColor = Color.RoyalBlue;
                        if (Program.wizardForm != null && y8Y9_ST1ComboBox.SelectedIndex != -1) Program.mainForm.output8Button.status = (uint)y8Y9_ST1ComboBox.SelectedIndex;
                    }
                    // The click handler must run before the image choice so the image matches the
                    // status it leaves.
                    Program.mainForm.output8Button_Click(Program.mainForm.output2Button, e);

                    if (Program.mainForm.output8Button.status == 0u) Program.mainForm.output8Button.Image = Properties.Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output8Button.status == 1u) Program.mainForm.output8Button.Image = Properties.Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output8Button.status == 2u) Program.mainForm.output8Button.Image = Properties.Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output8Button.status == 3u) Program.mainForm.output8Button.Image = Properties.Resources.OutputEnableUnpressed;
                }
            }
            catch (Exception exc1)
            {
                // Reports the method name, this box's index and the exception text in an error
                // dialog.
                MessageBox.Show(@"Method: " + new System.Diagnostics.StackFrame(true).GetMethod().Name + @"()" + @"

Variables:
 pLL4OutputStateDefinition100ComboBox.SelectedIndex = " + pLL4OutputStateDefinition100ComboBox.SelectedIndex + @"

Error Message:
" + exc1.ToString(), @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Bit-5 version of the same sequence for register 0x45.
        /// </summary>
        private void pLL4OutputStateDefinition101ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DevSelectForm.memory.ReadRegisterFromMemory(0x45, ref directRegisterValue0);
                if (!Program.mainForm.fileOpenFlag)
                {
                    // Mask 0xDF clears bit 5 before the index is shifted into it. Example: stored
                    // 0x00 with index 1 gives 0x00 | 0x20 = 0x20.
                    directRegisterValue0 = ((directRegisterValue0 & 0xDFu) | (uint)(pLL4OutputStateDefinition101ComboBox.SelectedIndex << 5));
                }

                DevSelectForm.memory.WriteRegisterToMemory(0x45, directRegisterValue0);

                // The viewer refresh comes after the memory write, so it shows bit 5 already
                // changed.
                Program.mainForm.bitViewerForm.RefreshAllBits();

                // Unchecked live update leaves the board untouched until something else writes
                // register 0x45 to it.
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(0x45, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                if (pLL4OutputStateDefinition101ComboBox.ForeColor == Color.RoyalBlue)
                {
                    // Without a wizard form, sTx4ComboBox is not changed and output8Button.status
                    // is not copied, but the labels are still recoloured.
                    if (Program.wizardForm != null) Program.mainForm.sTx4ComboBox.SelectedIndex = pLL4OutputStateDefinition101ComboBox.SelectedIndex;

                    if (pLL4OutputStateDefinition101ComboBox.SelectedIndex == 0)
                    {
                        y8Y9_ST0Label.ForeColor = Color.RoyalBlue;
                        y8Y9_ST1Label.ForeColor = Color.Black;
                        if (Program.wizardForm != null && y8Y9_ST0ComboBox.SelectedIndex != -1) Program.mainForm.output8Button.status = (uint)y8Y9_ST0ComboBox.SelectedIndex;
                    }
                    else
                    {
                        y8Y9_ST0Label.ForeColor = Color.Black;
                        y8Y9_ST1Label.ForeColor = Color.RoyalBlue;
                        if (Program.wizardForm != null && y8Y9_ST1ComboBox.SelectedIndex != -1) Program.mainForm.output8Button.status = (uint)y8Y9_ST1ComboBox.SelectedIndex;
                    }
                    Program.mainForm.output8Button_Click(Program.mainForm.output2Button, e);

                    // Picks the unpressed image for the status left by the click handler above.
                    if (Program.mainForm.output8Button.status == 0u) Program.mainForm.output8Button.Image = Properties.Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output8Button.status == 1u) Program.mainForm.output8Button.Image = Properties.Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output8Button.status == 2u) Program.mainForm.output8Button.Image = Properties.Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output8Button.status == 3u) Program.mainForm.output8Button.Image = Properties.Resources.OutputEnableUnpressed;
                }
            }
            catch (Exception exc1)
            {
                // Errors from any step, including the board write, end up in this dialog.
                MessageBox.Show(@"Method: " + new System.Diagnostics.StackFrame(true).GetMethod().Name + @"()" + @"

Variables:
 pLL4OutputStateDefinition101ComboBox.SelectedIndex = " + pLL4OutputStateDefinition101ComboBox.SelectedIndex + @"

Error Message:
" + exc1.ToString(), @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Bit-6 version of the same sequence for register 0x45.
        /// </summary>
        private void pLL4OutputStateDefinition110ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DevSelectForm.memory.ReadRegisterFromMemory(0x45, ref directRegisterValue0);
                if (!Program.mainForm.fileOpenFlag)
                {
                    // Mask 0xBF clears bit 6. Example: stored 0x41 with index 0 gives 0x41 & 0xBF
                    // = 0x01, and the OR adds nothing.
                    directRegisterValue0 = ((directRegisterValue0 & 0xBFu) | (uint)(pLL4OutputStateDefinition110ComboBox.SelectedIndex << 6));
                }
                DevSelectForm.memory.WriteRegisterToMemory(0x45, directRegisterValue0);

                Program.mainForm.bitViewerForm.RefreshAllBits();

                if (liveUpdateCheckBox.Checked)
                {
                    // Uses the handle at deviceIndex in ftHandle, the device chosen in
                    // DevSelectForm's memory object.
                    DevSelectForm.memory.WriteRegisterToEVM(0x45, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                // The colour test decides whether this box currently drives the output8 state.
                if (pLL4OutputStateDefinition110ComboBox.ForeColor == Color.RoyalBlue)
                {
                    if (Program.wizardForm != null) Program.mainForm.sTx4ComboBox.SelectedIndex = pLL4OutputStateDefinition110ComboBox.SelectedIndex;

                    if (pLL4OutputStateDefinition110ComboBox.SelectedIndex == 0)
                    {
                        y8Y9_ST0Label.ForeColor = Color.RoyalBlue;
                        y8Y9_ST1Label.ForeColor = Color.Black;
                        if (Program.wizardForm != null && y8Y9_ST0ComboBox.SelectedIndex != -1) Program.mainForm.output8Button.status = (uint)y8Y9_ST0ComboBox.SelectedIndex;
                    }
                    else
                    {
                        y8Y9_ST0Label.ForeColor = Color.Black;
                        y8Y9_ST1Label.ForeColor = Color.RoyalBlue;
                        // Only a real selection in y8Y9_ST1ComboBox overwrites
                        // output8Button.status.
                        if (Program.wizardForm != null && y8Y9_ST1ComboBox.SelectedIndex != -1) Program.mainForm.output8Button.status = (uint)y8Y9_ST1ComboBox.SelectedIndex;
                    }
                    // Same call and sender as in the other handlers, so output8 is redrawn the
                    // same way whichever bit changed.
                    Program.mainForm.output8Button_Click(Program.mainForm.output2Button, e);

                    if (Program.mainForm.output8Button.status == 0u) Program.mainForm.output8Button.Image = Properties.Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output8Button.status == 1u) Program.mainForm.output8Button.Image = Properties.Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output8Button.status == 2u) Program.mainForm.output8Button.Image = Properties.Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output8Button.status == 3u) Program.mainForm.output8Button.Image = Properties.Resources.OutputEnableUnpressed;
                }
            }
            catch (Exception exc1)
            {
                // Dialog text names this handler and its box's index.
                MessageBox.Show(@"Method: " + new System.Diagnostics.StackFrame(true).GetMethod().Name + @"()" + @"

Variables:
 pLL4OutputStateDefinition110ComboBox.SelectedIndex = " + pLL4OutputStateDefinition110ComboBox.SelectedIndex + @"

Error Message:
" + exc1.ToString(), @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Bit-7 version of the same sequence, owning the top bit of the byte in register 0x45.
        /// </summary>
        private void pLL4OutputStateDefinition111ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DevSelectForm.memory.ReadRegisterFromMemory(0x45, ref directRegisterValue0);
                if (!Program.mainForm.fileOpenFlag)
                {
                    // Mask 0x7F clears bit 7. Example: stored 0x80 with index 0 gives 0x00; with
                    // index 1 it gives 0x80 again.
                    directRegisterValue0 = ((directRegisterValue0 & 0x7Fu) | (uint)(pLL4OutputStateDefinition111ComboBox.SelectedIndex << 7));
                }
                DevSelectForm.memory.WriteRegisterToMemory(0x45, directRegisterValue0);

                Program.mainForm.bitViewerForm.RefreshAllBits();

                if (liveUpdateCheckBox.Checked)
                {
                    // The board write happens only with live update on, the same as in the other
                    // four handlers.
                    DevSelectForm.memory.WriteRegisterToEVM(0x45, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                // For a box that is not RoyalBlue, the handler does nothing past the register
                // write.
                if (pLL4OutputStateDefinition111ComboBox.ForeColor == Color.RoyalBlue)
                {
                    if (Program.wizardForm != null) Program.mainForm.sTx4ComboBox.SelectedIndex = pLL4OutputStateDefinition111ComboBox.SelectedIndex;

                    // Index 0 highlights ST0, and any other index highlights ST1.
                    if (pLL4OutputStateDefinition111ComboBox.SelectedIndex == 0)
                    {
                        y8Y9_ST0Label.ForeColor = Color.RoyalBlue;
                        y8Y9_ST1Label.ForeColor = Color.Black;
                        if (Program.wizardForm != null && y8Y9_ST0ComboBox.SelectedIndex != -1) Program.mainForm.output8Button.status = (uint)y8Y9_ST0ComboBox.SelectedIndex;
                    }
                    else
                    {
                        y8Y9_ST0Label.ForeColor = Color.Black;
                        y8Y9_ST1Label.ForeColor = Color.RoyalBlue;
                        if (Program.wizardForm != null && y8Y9_ST1ComboBox.SelectedIndex != -1) Program.mainForm.output8Button.status = (uint)y8Y9_ST1ComboBox.SelectedIndex;
                    }
                    // Runs the output8 click handler with output2Button as sender, then redraws
                    // the image from the resulting status.
                    Program.mainForm.output8Button_Click(Program.mainForm.output2Button, e);

                    if (Program.mainForm.output8Button.status == 0u) Program.mainForm.output8Button.Image = Properties.Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output8Button.status == 1u) Program.mainForm.output8Button.Image = Properties.Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output8Button.status == 2u) Program.mainForm.output8Button.Image = Properties.Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output8Button.status == 3u) Program.mainForm.output8Button.Image = Properties.Resources.OutputEnableUnpressed;
                }
            }
            catch (Exception exc1)
            {
                // Reports the method name, this box's index and the exception text; execution
                // returns normally afterwards.
                MessageBox.Show(@"Method: " + new System.Diagnostics.StackFrame(true).GetMethod().Name + @"()" + @"

Variables:
 pLL4OutputStateDefinition111ComboBox.SelectedIndex = " + pLL4OutputStateDefinition111ComboBox.SelectedIndex + @"

Error Message:
" + exc1.ToString(), @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
