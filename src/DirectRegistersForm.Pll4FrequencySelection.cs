/*
 * Handles combo-box changes on the direct-register form, where each handler edits one bit: bit 7
 * of register 53, each of bits 0 to 7 of register 67, or one of bits 0 to 2 of register 69. Every
 * handler follows the same sequence. It reads the register from DevSelectForm.memory into the
 * shared directRegisterValue0 field, replaces one bit with the combo's SelectedIndex unless a file
 * is being opened, writes the value back to memory, refreshes the bit viewer and, when live update
 * is ticked, writes the value to the EVM through the selected device handle. A combo drawn in
 * RoyalBlue then recolors related labels or group boxes and, when a wizard form exists, mirrors
 * its selection into main-form controls. The output-state handlers also set an output button's
 * status on the main form, call its click handler and pick the button image from that status.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace CDCE949Project
{
    public partial class DirectRegistersForm : Form
    {
        /// <summary>
        /// Drives bit 7 of register 53 from the combo. When the combo is RoyalBlue, the choice is
        /// carried over to the Y6/Y7 state labels and the main form's output6Button. SelectedIndex
        /// is shifted straight into bit 7, so only 0 or 1 fits that single bit.
        /// </summary>
        private void pLL3OutputStateDefinition111ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Reading first makes the update a read-modify-write: the other seven bits of
                // register 53 come from memory, not from whatever an earlier handler left in
                // directRegisterValue0.
                DevSelectForm.memory.ReadRegisterFromMemory(53, ref directRegisterValue0);
                // While a file is being opened, the bits are left as read. The steps below then
                // only re-store the loaded value, refresh the viewer, push the value to the EVM
                // and resync colors and main-form controls.
                if (!Program.mainForm.fileOpenFlag)
                {
                    // 0x7F keeps bits 0 to 6 and clears bit 7 and everything above it before the
                    // index is placed there. For example, 0x25 with index 1 gives 0x25 | 0x80 =
                    // 0xA5, and 0xA5 with index 0 gives 0x25.
                    directRegisterValue0 = ((directRegisterValue0 & 0x7FU) | ((uint)pLL3OutputStateDefinition111ComboBox.SelectedIndex << 7));
                }
                // The memory copy is written back even when nothing changed, and before the bit
                // viewer refresh, so the refresh runs after memory holds the new value.
                DevSelectForm.memory.WriteRegisterToMemory(53, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                // Hardware is only touched when live update is ticked; otherwise the change stays
                // in the memory copy.
                if (liveUpdateCheckBox.Checked)
                {
                    // The device handle is taken from the ftHandle array at the current
                    // deviceIndex and passed by reference.
                    DevSelectForm.memory.WriteRegisterToEVM(53, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                // Only a combo drawn in RoyalBlue passes its selection on to labels and the main
                // form; in any other color the handler stops after the register write.
                if (pLL3OutputStateDefinition111ComboBox.ForeColor == System.Drawing.Color.RoyalBlue)
                {
                    // The main-form sTx3ComboBox is synced only when a wizard form exists.
                    // Assigning SelectedIndex there raises that combo's own SelectedIndexChanged
                    // if the index actually changes.
                    if (Program.wizardForm != null)
                        Program.mainForm.sTx3ComboBox.SelectedIndex = pLL3OutputStateDefinition111ComboBox.SelectedIndex;

                    // Index 0 highlights the ST0 label and takes the Y6/Y7 output state from
                    // y6Y7_ST0ComboBox; any other index highlights ST1 and takes it from
                    // y6Y7_ST1ComboBox.
                    if (pLL3OutputStateDefinition111ComboBox.SelectedIndex == 0)
                    {
                        y6Y7_ST0Label.ForeColor = System.Drawing.Color.RoyalBlue;
                        y6Y7_ST1Label.ForeColor = System.Drawing.Color.Black;
                        // The -1 check skips the status update when the ST0 combo has no
                        // selection, so output6Button keeps its previous status.
                        if (Program.wizardForm != null && y6Y7_ST0ComboBox.SelectedIndex != -1)
                            Program.mainForm.output6Button.status = (uint)y6Y7_ST0ComboBox.SelectedIndex;
                    }
                    else
                    {
                        y6Y7_ST0Label.ForeColor = System.Drawing.Color.Black;
                        y6Y7_ST1Label.ForeColor = System.Drawing.Color.RoyalBlue;
                        // Same guard for the ST1 combo: with no selection, output6Button keeps its
                        // current status.
                        if (Program.wizardForm != null && y6Y7_ST1ComboBox.SelectedIndex != -1)
                            Program.mainForm.output6Button.status = (uint)y6Y7_ST1ComboBox.SelectedIndex;
                    }

                    // The click handler runs after status is set. The image below is chosen from
                    // status as it stands once that handler returns.
                    Program.mainForm.output6Button_Click(Program.mainForm.output2Button, e);
                    // Statuses 0 to 3 each map to one unpressed image; any other status leaves the
                    // current image in place.
                    if (Program.mainForm.output6Button.status == 0)
                        Program.mainForm.output6Button.Image = global::CDCE949Project.Properties.Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output6Button.status == 1)
                        Program.mainForm.output6Button.Image = global::CDCE949Project.Properties.Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output6Button.status == 2)
                        Program.mainForm.output6Button.Image = global::CDCE949Project.Properties.Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output6Button.status == 3)
                        Program.mainForm.output6Button.Image = global::CDCE949Project.Properties.Resources.OutputEnableUnpressed;
                }
            }
            catch (Exception err)
            {
                // The error is reported, not rethrown, so the handler returns normally. Steps
                // already completed, such as the memory write, are not undone.
                MessageBox.Show(
                    "Method: pLL3OutputStateDefinition111ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n pLL3OutputStateDefinition111ComboBox.SelectedIndex = " +
                    pLL3OutputStateDefinition111ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + err.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Drives bit 0 of register 67 from the combo. When the combo is RoyalBlue, index 0
        /// highlights the pLL4_0 group box and any other index highlights pLL4_1. The index is also
        /// mirrored into the main form's pLL4ComboBox if a wizard form exists. The seven handlers
        /// that follow repeat this for bits 1 to 7 of the same register.
        /// </summary>
        private void pLL4FrequencySelection000ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Register 67 is re-read on every change so that bits owned by the other seven
                // frequency-selection combos are preserved.
                DevSelectForm.memory.ReadRegisterFromMemory(67, ref directRegisterValue0);
                if (!Program.mainForm.fileOpenFlag)
                {
                    // 254 (0xFE) clears bit 0, along with any bits above 7, and the index is ORed
                    // in unshifted. For example, 0x3C with index 1 becomes 0x3D.
                    directRegisterValue0 = ((directRegisterValue0 & 254U) | (uint)pLL4FrequencySelection000ComboBox.SelectedIndex);
                }
                DevSelectForm.memory.WriteRegisterToMemory(67, directRegisterValue0);
                // The bit viewer is refreshed after the memory write whether or not the value was
                // changed.
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(67, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                // Group-box highlighting and main-form mirroring are skipped unless this combo is
                // RoyalBlue.
                if (pLL4FrequencySelection000ComboBox.ForeColor == System.Drawing.Color.RoyalBlue)
                {
                    // Exactly one of the two group boxes ends up RoyalBlue: pLL4_0 for index 0,
                    // pLL4_1 for any other index.
                    if (pLL4FrequencySelection000ComboBox.SelectedIndex == 0)
                    {
                        pLL4_0GroupBox.ForeColor = System.Drawing.Color.RoyalBlue;
                        pLL4_1GroupBox.ForeColor = System.Drawing.Color.Black;
                    }
                    else
                    {
                        pLL4_0GroupBox.ForeColor = System.Drawing.Color.Black;
                        pLL4_1GroupBox.ForeColor = System.Drawing.Color.RoyalBlue;
                    }
                    // pLL4ComboBox on the main form gets the same index only when a wizard form
                    // exists; setting it may raise that combo's change event.
                    if (Program.wizardForm != null)
                        Program.mainForm.pLL4ComboBox.SelectedIndex = pLL4FrequencySelection000ComboBox.SelectedIndex;
                }
            }
            catch (Exception err)
            {
                // The message names the handler and its current SelectedIndex, followed by the
                // full exception text.
                MessageBox.Show(
                    "Method: pLL4FrequencySelection000ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n pLL4FrequencySelection000ComboBox.SelectedIndex = " +
                    pLL4FrequencySelection000ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + err.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Drives bit 1 of register 67. Apart from the bit position it matches the bit-0 handler,
        /// including the group-box and pLL4ComboBox updates.
        /// </summary>
        private void pLL4FrequencySelection001ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DevSelectForm.memory.ReadRegisterFromMemory(67, ref directRegisterValue0);
                if (!Program.mainForm.fileOpenFlag)
                {
                    // 253 (0xFD) clears bit 1, then the index shifted left by one fills it; 0x3C
                    // with index 1 gives 0x3E.
                    directRegisterValue0 = ((directRegisterValue0 & 253U) | ((uint)pLL4FrequencySelection001ComboBox.SelectedIndex << 1));
                }
                DevSelectForm.memory.WriteRegisterToMemory(67, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(67, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
                // All eight frequency-selection handlers write the same two group boxes and
                // pLL4ComboBox, so whichever RoyalBlue combo changed last decides their state.
                if (pLL4FrequencySelection001ComboBox.ForeColor == System.Drawing.Color.RoyalBlue)
                {
                    if (pLL4FrequencySelection001ComboBox.SelectedIndex == 0)
                    {
                        pLL4_0GroupBox.ForeColor = System.Drawing.Color.RoyalBlue;
                        pLL4_1GroupBox.ForeColor = System.Drawing.Color.Black;
                    }
                    else
                    {
                        pLL4_0GroupBox.ForeColor = System.Drawing.Color.Black;
                        pLL4_1GroupBox.ForeColor = System.Drawing.Color.RoyalBlue;
                    }
                    if (Program.wizardForm != null)
                        Program.mainForm.pLL4ComboBox.SelectedIndex = pLL4FrequencySelection001ComboBox.SelectedIndex;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(
                    "Method: pLL4FrequencySelection001ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n pLL4FrequencySelection001ComboBox.SelectedIndex = " +
                    pLL4FrequencySelection001ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + err.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Drives bit 2 of register 67 with the same read-modify-write and highlighting as the
        /// neighbouring handlers.
        /// </summary>
        private void pLL4FrequencySelection010ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DevSelectForm.memory.ReadRegisterFromMemory(67, ref directRegisterValue0);
                if (!Program.mainForm.fileOpenFlag)
                {
                    // 251 (0xFB) clears bit 2 and index 1 shifted by two adds 0x04. So 0x3C with
                    // index 1 stays 0x3C, and with index 0 it becomes 0x38.
                    directRegisterValue0 = ((directRegisterValue0 & 251U) | ((uint)pLL4FrequencySelection010ComboBox.SelectedIndex << 2));
                }
                DevSelectForm.memory.WriteRegisterToMemory(67, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    // The value goes to the EVM only with live update on; the memory copy is
                    // already current either way.
                    DevSelectForm.memory.WriteRegisterToEVM(67, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
                if (pLL4FrequencySelection010ComboBox.ForeColor == System.Drawing.Color.RoyalBlue)
                {
                    if (pLL4FrequencySelection010ComboBox.SelectedIndex == 0)
                    {
                        pLL4_0GroupBox.ForeColor = System.Drawing.Color.RoyalBlue;
                        pLL4_1GroupBox.ForeColor = System.Drawing.Color.Black;
                    }
                    else
                    {
                        pLL4_0GroupBox.ForeColor = System.Drawing.Color.Black;
                        pLL4_1GroupBox.ForeColor = System.Drawing.Color.RoyalBlue;
                    }
                    if (Program.wizardForm != null)
                        Program.mainForm.pLL4ComboBox.SelectedIndex = pLL4FrequencySelection010ComboBox.SelectedIndex;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(
                    "Method: pLL4FrequencySelection010ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n pLL4FrequencySelection010ComboBox.SelectedIndex = " +
                    pLL4FrequencySelection010ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + err.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Drives bit 3 of register 67.
        /// </summary>
        private void pLL4FrequencySelection011ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DevSelectForm.memory.ReadRegisterFromMemory(67, ref directRegisterValue0);
                // With fileOpenFlag set, the value read is written back unchanged, while the
                // coloring and mirroring below still follow the combo's current index.
                if (!Program.mainForm.fileOpenFlag)
                {
                    // 247 (0xF7) clears bit 3 and index 1 shifted by three sets 0x08; for example,
                    // 0x30 becomes 0x38.
                    directRegisterValue0 = ((directRegisterValue0 & 247U) | ((uint)pLL4FrequencySelection011ComboBox.SelectedIndex << 3));
                }
                DevSelectForm.memory.WriteRegisterToMemory(67, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(67, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
                if (pLL4FrequencySelection011ComboBox.ForeColor == System.Drawing.Color.RoyalBlue)
                {
                    if (pLL4FrequencySelection011ComboBox.SelectedIndex == 0)
                    {
                        pLL4_0GroupBox.ForeColor = System.Drawing.Color.RoyalBlue;
                        pLL4_1GroupBox.ForeColor = System.Drawing.Color.Black;
                    }
                    else
                    {
                        pLL4_0GroupBox.ForeColor = System.Drawing.Color.Black;
                        pLL4_1GroupBox.ForeColor = System.Drawing.Color.RoyalBlue;
                    }
                    if (Program.wizardForm != null)
                        Program.mainForm.pLL4ComboBox.SelectedIndex = pLL4FrequencySelection011ComboBox.SelectedIndex;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(
                    "Method: pLL4FrequencySelection011ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n pLL4FrequencySelection011ComboBox.SelectedIndex = " +
                    pLL4FrequencySelection011ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + err.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Drives bit 4 of register 67.
        /// </summary>
        private void pLL4FrequencySelection100ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DevSelectForm.memory.ReadRegisterFromMemory(67, ref directRegisterValue0);
                if (!Program.mainForm.fileOpenFlag)
                {
                    // 239 (0xEF) clears bit 4 and index 1 shifted by four adds 0x10; for example,
                    // 0x0F becomes 0x1F.
                    directRegisterValue0 = ((directRegisterValue0 & 239U) | ((uint)pLL4FrequencySelection100ComboBox.SelectedIndex << 4));
                }
                DevSelectForm.memory.WriteRegisterToMemory(67, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(67, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
                if (pLL4FrequencySelection100ComboBox.ForeColor == System.Drawing.Color.RoyalBlue)
                {
                    if (pLL4FrequencySelection100ComboBox.SelectedIndex == 0)
                    {
                        pLL4_0GroupBox.ForeColor = System.Drawing.Color.RoyalBlue;
                        pLL4_1GroupBox.ForeColor = System.Drawing.Color.Black;
                    }
                    else
                    {
                        pLL4_0GroupBox.ForeColor = System.Drawing.Color.Black;
                        pLL4_1GroupBox.ForeColor = System.Drawing.Color.RoyalBlue;
                    }
                    if (Program.wizardForm != null)
                        Program.mainForm.pLL4ComboBox.SelectedIndex = pLL4FrequencySelection100ComboBox.SelectedIndex;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(
                    "Method: pLL4FrequencySelection100ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n pLL4FrequencySelection100ComboBox.SelectedIndex = " +
                    pLL4FrequencySelection100ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + err.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Drives bit 5 of register 67.
        /// </summary>
        private void pLL4FrequencySelection101ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DevSelectForm.memory.ReadRegisterFromMemory(67, ref directRegisterValue0);
                if (!Program.mainForm.fileOpenFlag)
                {
                    // 223 (0xDF) clears bit 5 and index 1 shifted by five adds 0x20; for example,
                    // 0x0F becomes 0x2F.
                    directRegisterValue0 = ((directRegisterValue0 & 223U) | ((uint)pLL4FrequencySelection101ComboBox.SelectedIndex << 5));
                }
                DevSelectForm.memory.WriteRegisterToMemory(67, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(67, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
                if (pLL4FrequencySelection101ComboBox.ForeColor == System.Drawing.Color.RoyalBlue)
                {
                    if (pLL4FrequencySelection101ComboBox.SelectedIndex == 0)
                    {
                        pLL4_0GroupBox.ForeColor = System.Drawing.Color.RoyalBlue;
                        pLL4_1GroupBox.ForeColor = System.Drawing.Color.Black;
                    }
                    else
                    {
                        pLL4_0GroupBox.ForeColor = System.Drawing.Color.Black;
                        pLL4_1GroupBox.ForeColor = System.Drawing.Color.RoyalBlue;
                    }
                    if (Program.wizardForm != null)
                        Program.mainForm.pLL4ComboBox.SelectedIndex = pLL4FrequencySelection101ComboBox.SelectedIndex;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(
                    "Method: pLL4FrequencySelection101ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n pLL4FrequencySelection101ComboBox.SelectedIndex = " +
                    pLL4FrequencySelection101ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + err.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Drives bit 6 of register 67.
        /// </summary>
        private void pLL4FrequencySelection110ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DevSelectForm.memory.ReadRegisterFromMemory(67, ref directRegisterValue0);
                if (!Program.mainForm.fileOpenFlag)
                {
                    // 191 (0xBF) clears bit 6 and index 1 shifted by six adds 0x40; for example,
                    // 0x0F becomes 0x4F.
                    directRegisterValue0 = ((directRegisterValue0 & 191U) | ((uint)pLL4FrequencySelection110ComboBox.SelectedIndex << 6));
                }
                DevSelectForm.memory.WriteRegisterToMemory(67, directRegisterValue0);
                // The bit viewer is refreshed after every handled change, whether or not live
                // update is on.
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(67, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
                if (pLL4FrequencySelection110ComboBox.ForeColor == System.Drawing.Color.RoyalBlue)
                {
                    if (pLL4FrequencySelection110ComboBox.SelectedIndex == 0)
                    {
                        pLL4_0GroupBox.ForeColor = System.Drawing.Color.RoyalBlue;
                        pLL4_1GroupBox.ForeColor = System.Drawing.Color.Black;
                    }
                    else
                    {
                        pLL4_0GroupBox.ForeColor = System.Drawing.Color.Black;
                        pLL4_1GroupBox.ForeColor = System.Drawing.Color.RoyalBlue;
                    }
                    if (Program.wizardForm != null)
                        Program.mainForm.pLL4ComboBox.SelectedIndex = pLL4FrequencySelection110ComboBox.SelectedIndex;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(
                    "Method: pLL4FrequencySelection110ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n pLL4FrequencySelection110ComboBox.SelectedIndex = " +
                    pLL4FrequencySelection110ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + err.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Drives bit 7, the top bit of register 67.
        /// </summary>
        private void pLL4FrequencySelection111ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DevSelectForm.memory.ReadRegisterFromMemory(67, ref directRegisterValue0);
                if (!Program.mainForm.fileOpenFlag)
                {
                    // 127 (0x7F) keeps only bits 0 to 6, and index 1 shifted by seven adds 0x80.
                    // For example, 0x0F becomes 0x8F, and returns to 0x0F for index 0.
                    directRegisterValue0 = ((directRegisterValue0 & 127U) | ((uint)pLL4FrequencySelection111ComboBox.SelectedIndex << 7));
                }
                DevSelectForm.memory.WriteRegisterToMemory(67, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(67, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
                if (pLL4FrequencySelection111ComboBox.ForeColor == System.Drawing.Color.RoyalBlue)
                {
                    if (pLL4FrequencySelection111ComboBox.SelectedIndex == 0)
                    {
                        pLL4_0GroupBox.ForeColor = System.Drawing.Color.RoyalBlue;
                        pLL4_1GroupBox.ForeColor = System.Drawing.Color.Black;
                    }
                    else
                    {
                        pLL4_0GroupBox.ForeColor = System.Drawing.Color.Black;
                        pLL4_1GroupBox.ForeColor = System.Drawing.Color.RoyalBlue;
                    }
                    if (Program.wizardForm != null)
                        Program.mainForm.pLL4ComboBox.SelectedIndex = pLL4FrequencySelection111ComboBox.SelectedIndex;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(
                    "Method: pLL4FrequencySelection111ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n pLL4FrequencySelection111ComboBox.SelectedIndex = " +
                    pLL4FrequencySelection111ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + err.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Drives bit 0 of register 69. When the combo is RoyalBlue, it syncs the main form's
        /// sTx4ComboBox, highlights the Y8/Y9 ST0 or ST1 label and updates output8Button's status
        /// and image. The next two handlers do the same for bits 1 and 2.
        /// </summary>
        private void pLL4OutputStateDefinition000ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DevSelectForm.memory.ReadRegisterFromMemory(69, ref directRegisterValue0);
                if (!Program.mainForm.fileOpenFlag)
                {
                    // 254 (0xFE) clears bit 0 of register 69 before the index is ORed in; 0x06
                    // with index 1 gives 0x07.
                    directRegisterValue0 = ((directRegisterValue0 & 254U) | (uint)pLL4OutputStateDefinition000ComboBox.SelectedIndex);
                }
                DevSelectForm.memory.WriteRegisterToMemory(69, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(69, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
                if (pLL4OutputStateDefinition000ComboBox.ForeColor == System.Drawing.Color.RoyalBlue)
                {
                    // sTx4ComboBox is set before output8Button is touched, so any handler that
                    // assignment raises runs before the status and click below.
                    if (Program.wizardForm != null)
                        Program.mainForm.sTx4ComboBox.SelectedIndex = pLL4OutputStateDefinition000ComboBox.SelectedIndex;
                    // Index 0 makes y8Y9_ST0ComboBox the source of the output status; any other
                    // index uses y8Y9_ST1ComboBox.
                    if (pLL4OutputStateDefinition000ComboBox.SelectedIndex == 0)
                    {
                        y8Y9_ST0Label.ForeColor = System.Drawing.Color.RoyalBlue;
                        y8Y9_ST1Label.ForeColor = System.Drawing.Color.Black;
                        // The status is copied only when the ST0 combo has a selection.
                        if (Program.wizardForm != null && y8Y9_ST0ComboBox.SelectedIndex != -1)
                            Program.mainForm.output8Button.status = (uint)y8Y9_ST0ComboBox.SelectedIndex;
                    }
                    else
                    {
                        y8Y9_ST0Label.ForeColor = System.Drawing.Color.Black;
                        y8Y9_ST1Label.ForeColor = System.Drawing.Color.RoyalBlue;
                        if (Program.wizardForm != null)
                            Program.mainForm.output8Button.status = (uint)y8Y9_ST1ComboBox.SelectedIndex;
                    }
                    // output8Button's click handler runs with the status just set; the image is
                    // then picked from the status after it returns.
                    Program.mainForm.output8Button_Click(Program.mainForm.output2Button, e);
                    // Statuses 0, 1, 2 and 3 map to OutputPdUnpressed, OutputOpenUnpressed,
                    // OutputGndUnpressed and OutputEnableUnpressed in that order; other values
                    // keep the current image.
                    if (Program.mainForm.output8Button.status == 0)
                        Program.mainForm.output8Button.Image = global::CDCE949Project.Properties.Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output8Button.status == 1)
                        Program.mainForm.output8Button.Image = global::CDCE949Project.Properties.Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output8Button.status == 2)
                        Program.mainForm.output8Button.Image = global::CDCE949Project.Properties.Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output8Button.status == 3)
                        Program.mainForm.output8Button.Image = global::CDCE949Project.Properties.Resources.OutputEnableUnpressed;
                }
            }
            catch (Exception err)
            {
                // After a reported error, any earlier steps, such as the memory or EVM write, stay
                // in place.
                MessageBox.Show(
                    "Method: pLL4OutputStateDefinition000ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n pLL4OutputStateDefinition000ComboBox.SelectedIndex = " +
                    pLL4OutputStateDefinition000ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + err.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Drives bit 1 of register 69; the rest matches the bit-0 handler.
        /// </summary>
        private void pLL4OutputStateDefinition001ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DevSelectForm.memory.ReadRegisterFromMemory(69, ref directRegisterValue0);
                if (!Program.mainForm.fileOpenFlag)
                {
                    // The cast applies to the index first and the shift binds tighter than the OR,
                    // so the index lands in bit 1 after 253 (0xFD) clears it. For example, 0x01
                    // with index 1 gives 0x03.
                    directRegisterValue0 = ((directRegisterValue0 & 253U) | (uint)pLL4OutputStateDefinition001ComboBox.SelectedIndex << 1);
                }
                DevSelectForm.memory.WriteRegisterToMemory(69, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(69, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
                if (pLL4OutputStateDefinition001ComboBox.ForeColor == System.Drawing.Color.RoyalBlue)
                {
                    if (Program.wizardForm != null)
                        Program.mainForm.sTx4ComboBox.SelectedIndex = pLL4OutputStateDefinition001ComboBox.SelectedIndex;
                    // Label highlighting and the status source depend only on whether the index is
                    // 0.
                    if (pLL4OutputStateDefinition001ComboBox.SelectedIndex == 0)
                    {
                        y8Y9_ST0Label.ForeColor = System.Drawing.Color.RoyalBlue;
                        y8Y9_ST1Label.ForeColor = System.Drawing.Color.Black;
                        if (Program.wizardForm != null && y8Y9_ST0ComboBox.SelectedIndex != -1)
                            Program.mainForm.output8Button.status = (uint)y8Y9_ST0ComboBox.SelectedIndex;
                    }
                    else
                    {
                        y8Y9_ST0Label.ForeColor = System.Drawing.Color.Black;
                        y8Y9_ST1Label.ForeColor = System.Drawing.Color.RoyalBlue;
                        if (Program.wizardForm != null)
                            Program.mainForm.output8Button.status = (uint)y8Y9_ST1ComboBox.SelectedIndex;
                    }
                    // As in the bit-0 handler, the click handler runs before the image is chosen
                    // from the resulting status.
                    Program.mainForm.output8Button_Click(Program.mainForm.output2Button, e);
                    if (Program.mainForm.output8Button.status == 0)
                        Program.mainForm.output8Button.Image = global::CDCE949Project.Properties.Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output8Button.status == 1)
                        Program.mainForm.output8Button.Image = global::CDCE949Project.Properties.Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output8Button.status == 2)
                        Program.mainForm.output8Button.Image = global::CDCE949Project.Properties.Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output8Button.status == 3)
                        Program.mainForm.output8Button.Image = global::CDCE949Project.Properties.Resources.OutputEnableUnpressed;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(
                    "Method: pLL4OutputStateDefinition001ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n pLL4OutputStateDefinition001ComboBox.SelectedIndex = " +
                    pLL4OutputStateDefinition001ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + err.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Drives bit 2 of register 69 with the same follow-up as the bit-0 and bit-1 handlers.
        /// </summary>
        private void pLL4OutputStateDefinition010ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DevSelectForm.memory.ReadRegisterFromMemory(69, ref directRegisterValue0);
                if (!Program.mainForm.fileOpenFlag)
                {
                    // Here the shift is done on the int index and the result is cast to uint. 251
                    // (0xFB) clears bit 2, so 0x03 with index 1 gives 0x07.
                    directRegisterValue0 = ((directRegisterValue0 & 251U) | (uint)(pLL4OutputStateDefinition010ComboBox.SelectedIndex << 2));
                }
                DevSelectForm.memory.WriteRegisterToMemory(69, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(69, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
                if (pLL4OutputStateDefinition010ComboBox.ForeColor == System.Drawing.Color.RoyalBlue)
                {
                    // sTx4ComboBox is synced only while a wizard form exists.
                    if (Program.wizardForm != null)
                        Program.mainForm.sTx4ComboBox.SelectedIndex = pLL4OutputStateDefinition010ComboBox.SelectedIndex;
                    if (pLL4OutputStateDefinition010ComboBox.SelectedIndex == 0)
                    {
                        y8Y9_ST0Label.ForeColor = System.Drawing.Color.RoyalBlue;
                        y8Y9_ST1Label.ForeColor = System.Drawing.Color.Black;
                        if (Program.wizardForm != null && y8Y9_ST0ComboBox.SelectedIndex != -1)
                            Program.mainForm.output8Button.status = (uint)y8Y9_ST0ComboBox.SelectedIndex;
                    }
                    else
                    {
                        y8Y9_ST0Label.ForeColor = System.Drawing.Color.Black;
                        y8Y9_ST1Label.ForeColor = System.Drawing.Color.RoyalBlue;
                        if (Program.wizardForm != null)
                            Program.mainForm.output8Button.status = (uint)y8Y9_ST1ComboBox.SelectedIndex;
                    }
                    // The click handler runs first, then the image is chosen from the resulting
                    // status, as in the other output-state handlers.
                    Program.mainForm.output8Button_Click(Program.mainForm.output2Button, e);
                    if (Program.mainForm.output8Button.status == 0)
                        Program.mainForm.output8Button.Image = global::CDCE949Project.Properties.Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output8Button.status == 1)
                        Program.mainForm.output8Button.Image = global::CDCE949Project.Properties.Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output8Button.status == 2)
                        Program.mainForm.output8Button.Image = global::CDCE949Project.Properties.Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output8Button.status == 3)
                        Program.mainForm.output8Button.Image = global::CDCE949Project.Properties.Resources.OutputEnableUnpressed;
                }
            }
            catch (Exception err)
            {
                // The message shows this handler's name and SelectedIndex with the exception text;
                // the exception is not rethrown.
                MessageBox.Show(
                    "Method: pLL4OutputStateDefinition010ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n pLL4OutputStateDefinition010ComboBox.SelectedIndex = " +
                    pLL4OutputStateDefinition010ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + err.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
