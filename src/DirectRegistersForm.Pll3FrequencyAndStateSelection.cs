/*
 * Handles the selection-changed events of the PLL3 frequency-selection and output-state combo
 * boxes. Each handler rewrites one bit of register 51 or 53, stores the byte back into register
 * memory, refreshes the bit viewer and, when live update is checked, writes the byte to the EVM
 * through the selected device handle. Every handler uses the shared field directRegisterValue0 as
 * scratch space and reloads it from memory first, so no handler depends on what another left
 * there. After the register step, a RoyalBlue combo box also recolors the matching group box or
 * state labels. When a wizard form exists, it also mirrors the choice onto the main form's
 * controls. Every exception is caught inside its handler and shown in an error dialog.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZedGraph;

namespace CDCE949Project
{
    public partial class DirectRegistersForm : Form
    {
        #region Control Methods
        /// <summary>
        /// Sets bit 5 of register 51 from this combo box. The steps run in a fixed order: load the
        /// stored byte, patch it, store it, refresh the bit viewer, then optionally write the
        /// device. The viewer and the device therefore both see the finished value, never a
        /// half-built one.
        /// </summary>
        void pLL3FrequencySelection101ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Loads the current register 51 value first so the other bits are preserved.
                // Without this read, the patch would start from whatever the previous handler left
                // in the shared field.
                DevSelectForm.memory.ReadRegisterFromMemory(51, ref this.directRegisterValue0);
                // While fileOpenFlag is set, the value is stored back exactly as read. Only the
                // bit patch is skipped; the write-back, refresh and live write still run. Mask
                // 0xDF (1101 1111) clears bit 5 and every bit above 7, and the index shifted by 5
                // fills bit 5. For example, 0xF3 & 0xDF gives 0xD3; index 1 turns that into 0xF3
                // again, and index 0 leaves 0xD3.
                if (Program.mainForm.fileOpenFlag == false)
                    this.directRegisterValue0 =
                        (uint)((this.directRegisterValue0 & 0x000000DF) | (pLL3FrequencySelection101ComboBox.SelectedIndex << 5));
                // Stores the patched byte into register memory before the refresh, so the bit
                // viewer shows the new bit.
                DevSelectForm.memory.WriteRegisterToMemory(51, this.directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                // The byte reaches the device only when live update is checked, using the handle
                // at deviceIndex. Otherwise the change exists only in register memory.
                if (liveUpdateCheckBox.Checked == true)
                    DevSelectForm.memory.WriteRegisterToEVM(51, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

                // A RoyalBlue combo box is treated as the active selector, and only then are group
                // colors and the main form touched. A box in any other color changes the register
                // and nothing else.
                if (pLL3FrequencySelection101ComboBox.ForeColor == Color.RoyalBlue)
                {
                    // Index 0 highlights the PLL3_0 group. Any other index, including -1,
                    // highlights the PLL3_1 group. Exactly one of the two groups is blue after
                    // this step.
                    if (pLL3FrequencySelection101ComboBox.SelectedIndex == 0)
                    {
                        pLL3_0GroupBox.ForeColor = Color.RoyalBlue;
                        pLL3_1GroupBox.ForeColor = Color.Black;
                    }
                    else
                    {
                        pLL3_0GroupBox.ForeColor = Color.Black;
                        pLL3_1GroupBox.ForeColor = Color.RoyalBlue;
                    }

                    // The main form's PLL3 combo box is mirrored only when a wizard form exists.
                    // Setting SelectedIndex there can raise that box's own change event.
                    if (Program.wizardForm != null)
                        Program.mainForm.pLL3ComboBox.SelectedIndex = pLL3FrequencySelection101ComboBox.SelectedIndex;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the memory, device or main-form calls is shown here instead
                // of leaving the event handler. The dialog includes the method name and the
                // current index, to identify the failing control.
                MessageBox.Show
                    ("Method: pLL3FrequencySelection101ComboBox_SelectedIndexChanged()" + "\r\n\r\nVariables:\r\n " +
                     "pLL3FrequencySelection101ComboBox.SelectedIndex = " + pLL3FrequencySelection101ComboBox.SelectedIndex
                     + "\r\n" + "\r\nError Message:\r\n" + ex.ToString(), "Error",
                      MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same sequence as the bit-5 handler, but for bit 6 of register 51. Mask 0xBF (1011 1111)
        /// clears bit 6, and the index shifted by 6 sets it. For example, 0x05 with index 1 becomes
        /// 0x45, and 0x45 with index 0 returns to 0x05.
        /// </summary>
        void pLL3FrequencySelection110ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Fresh read of register 51, so bits 5 and 7, patched by the sibling handlers,
                // survive this update.
                DevSelectForm.memory.ReadRegisterFromMemory(51, ref this.directRegisterValue0);
                // With fileOpenFlag set, the read value is written back untouched.
                if (Program.mainForm.fileOpenFlag == false)
                    this.directRegisterValue0 =
                        (uint)((this.directRegisterValue0 & 0x000000BF) | (pLL3FrequencySelection110ComboBox.SelectedIndex << 6));
                DevSelectForm.memory.WriteRegisterToMemory(51, this.directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked == true)
                    DevSelectForm.memory.WriteRegisterToEVM(51, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

                // Highlighting and mirroring follow the same rule as the bit-5 selector: index 0
                // means the PLL3_0 group, anything else the PLL3_1 group.
                if (pLL3FrequencySelection110ComboBox.ForeColor == Color.RoyalBlue)
                {
                    if (pLL3FrequencySelection110ComboBox.SelectedIndex == 0)
                    {
                        pLL3_0GroupBox.ForeColor = Color.RoyalBlue;
                        pLL3_1GroupBox.ForeColor = Color.Black;
                    }
                    else
                    {
                        pLL3_0GroupBox.ForeColor = Color.Black;
                        pLL3_1GroupBox.ForeColor = Color.RoyalBlue;
                    }

                    // Copies this selector's index onto the main form's PLL3 combo box only when a
                    // wizard form exists.
                    if (Program.wizardForm != null)
                        Program.mainForm.pLL3ComboBox.SelectedIndex = pLL3FrequencySelection110ComboBox.SelectedIndex;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show
                    ("Method: pLL3FrequencySelection110ComboBox_SelectedIndexChanged()" + "\r\n\r\nVariables:\r\n " +
                     "pLL3FrequencySelection110ComboBox.SelectedIndex = " + pLL3FrequencySelection110ComboBox.SelectedIndex
                     + "\r\n" + "\r\nError Message:\r\n" + ex.ToString(), "Error",
                      MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Bit-7 version for register 51. Mask 0x7F keeps bits 0 to 6, and the index shifted by 7
        /// supplies bit 7. For example, 0x7F with index 1 gives 0xFF, and 0xFF with index 0 gives
        /// 0x7F.
        /// </summary>
        void pLL3FrequencySelection111ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Register 51 is reloaded so bits 5 and 6, set by the other frequency handlers,
                // are kept.
                DevSelectForm.memory.ReadRegisterFromMemory(51, ref this.directRegisterValue0);
                if (Program.mainForm.fileOpenFlag == false)
                    this.directRegisterValue0 =
                        (uint)((this.directRegisterValue0 & 0x0000007F) | (pLL3FrequencySelection111ComboBox.SelectedIndex << 7));
                // The write-back happens even when the patch was skipped, so memory, viewer and
                // device stay in step with the stored byte.
                DevSelectForm.memory.WriteRegisterToMemory(51, this.directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked == true)
                    DevSelectForm.memory.WriteRegisterToEVM(51, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

                if (pLL3FrequencySelection111ComboBox.ForeColor == Color.RoyalBlue)
                {
                    // Index 0 selects the PLL3_0 group. Any other value, including -1 for an empty
                    // box, selects PLL3_1.
                    if (pLL3FrequencySelection111ComboBox.SelectedIndex == 0)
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
                        Program.mainForm.pLL3ComboBox.SelectedIndex = pLL3FrequencySelection111ComboBox.SelectedIndex;
                }
            }
            catch (Exception ex)
            {
                // Reports the failure with this handler's name and index; the event itself
                // completes normally.
                MessageBox.Show
                    ("Method: pLL3FrequencySelection111ComboBox_SelectedIndexChanged()" + "\r\n\r\nVariables:\r\n " +
                     "pLL3FrequencySelection111ComboBox.SelectedIndex = " + pLL3FrequencySelection111ComboBox.SelectedIndex
                     + "\r\n" + "\r\nError Message:\r\n" + ex.ToString(), "Error",
                      MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets bit 0 of register 53 from this combo box. When the box is RoyalBlue, it also
        /// updates the Y6/Y7 state labels, the main form's sTx3 selector and the output-6 button.
        /// The button's status is taken from the ST0 or ST1 combo box, as picked by this box's
        /// index. Its image is chosen from that status after the main form's click handler has run.
        /// </summary>
        void pLL3OutputStateDefinition000ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Register 53 is read fresh, so bits 1 to 6, which the sibling handlers in this
                // file patch, are preserved.
                DevSelectForm.memory.ReadRegisterFromMemory(53, ref this.directRegisterValue0);
                // Mask 0xFE clears bit 0 and any bit above 7, and the unshifted index fills bit 0.
                // For example, 0x3C with index 1 gives 0x3D, and 0x3D with index 0 gives 0x3C.
                if (Program.mainForm.fileOpenFlag == false)
                    this.directRegisterValue0 =
                        (uint)((this.directRegisterValue0 & 0x000000FE) | (pLL3OutputStateDefinition000ComboBox.SelectedIndex));
                DevSelectForm.memory.WriteRegisterToMemory(53, this.directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                // The device write uses the same byte just stored in memory.
                if (liveUpdateCheckBox.Checked == true)
                    DevSelectForm.memory.WriteRegisterToEVM(53, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

                // Only a RoyalBlue selector drives the labels and the output-6 button; otherwise
                // only the register is updated.
                if (pLL3OutputStateDefinition000ComboBox.ForeColor == Color.RoyalBlue)
                {
                    // The main form's sTx3 combo box takes this index only when a wizard form
                    // exists.
                    if (Program.wizardForm != null)
                        Program.mainForm.sTx3ComboBox.SelectedIndex = pLL3OutputStateDefinition000ComboBox.SelectedIndex;

                    // Index 0 selects state 0: its label turns blue and the ST0 combo box supplies
                    // the output status. Any other index uses ST1 the same way.
                    if (pLL3OutputStateDefinition000ComboBox.SelectedIndex == 0)
                    {
                        y6Y7_ST0Label.ForeColor = Color.RoyalBlue;
                        y6Y7_ST1Label.ForeColor = Color.Black;

                        // The -1 check skips an empty ST0 selection, which would otherwise be cast
                        // to uint as 4294967295. Without a selection, status keeps its previous
                        // value.
                        if ((Program.wizardForm != null) && (y6Y7_ST0ComboBox.SelectedIndex != -1))
                            Program.mainForm.output6Button.status = (uint)y6Y7_ST0ComboBox.SelectedIndex;
                    }
                    else
                    {
                        y6Y7_ST0Label.ForeColor = Color.Black;
                        y6Y7_ST1Label.ForeColor = Color.RoyalBlue;

                        if ((Program.wizardForm != null) && (y6Y7_ST1ComboBox.SelectedIndex != -1))
                            Program.mainForm.output6Button.status = (uint)y6Y7_ST1ComboBox.SelectedIndex;
                    }

                    // The main form's output-6 click handler is called before the image is chosen.
                    // The image below therefore reflects status as it stands after that handler
                    // returns.
                    Program.mainForm.output6Button_Click(Program.mainForm.output2Button, e);

                    // Status values 0 to 3 map in order to the OutputPd, OutputOpen, OutputGnd and
                    // OutputEnable unpressed images. Any other status leaves the current image
                    // unchanged.
                    if (Program.mainForm.output6Button.status == 0)
                        Program.mainForm.output6Button.Image = Properties.Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output6Button.status == 1)
                        Program.mainForm.output6Button.Image = Properties.Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output6Button.status == 2)
                        Program.mainForm.output6Button.Image = Properties.Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output6Button.status == 3)
                        Program.mainForm.output6Button.Image = Properties.Resources.OutputEnableUnpressed;
                }
            }
            catch (Exception ex)
            {
                // Shows the method, the selected index and the exception text in an error dialog.
                MessageBox.Show
                    ("Method: pLL3OutputStateDefinition000ComboBox_SelectedIndexChanged()" + "\r\n\r\nVariables:\r\n " +
                     "pLL3OutputStateDefinition000ComboBox.SelectedIndex = " + pLL3OutputStateDefinition000ComboBox.SelectedIndex
                     + "\r\n" + "\r\nError Message:\r\n" + ex.ToString(), "Error",
                      MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Bit-1 counterpart for register 53. Mask 0xFD (1111 1101) clears bit 1, and the index
        /// shifted by 1 sets it. For example, 0x00 with index 1 gives 0x02. The label and output-6
        /// steps match the bit-0 handler.
        /// </summary>
        void pLL3OutputStateDefinition001ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Reloads register 53 so the bits owned by the other state-definition handlers are
                // kept.
                DevSelectForm.memory.ReadRegisterFromMemory(53, ref this.directRegisterValue0);
                if (Program.mainForm.fileOpenFlag == false)
                    this.directRegisterValue0 =
                        (uint)((this.directRegisterValue0 & 0x000000FD) | (pLL3OutputStateDefinition001ComboBox.SelectedIndex << 1));
                DevSelectForm.memory.WriteRegisterToMemory(53, this.directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked == true)
                    DevSelectForm.memory.WriteRegisterToEVM(53, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

                if (pLL3OutputStateDefinition001ComboBox.ForeColor == Color.RoyalBlue)
                {
                    // Mirrors the index to the main form's sTx3 combo box only when a wizard form
                    // exists.
                    if (Program.wizardForm != null)
                        Program.mainForm.sTx3ComboBox.SelectedIndex = pLL3OutputStateDefinition001ComboBox.SelectedIndex;

                    if (pLL3OutputStateDefinition001ComboBox.SelectedIndex == 0)
                    {
                        y6Y7_ST0Label.ForeColor = Color.RoyalBlue;
                        y6Y7_ST1Label.ForeColor = Color.Black;

                        // Status is copied from ST0 only when that box has a selection. Otherwise
                        // the click handler and the image step work from the previous status.
                        if ((Program.wizardForm != null) && (y6Y7_ST0ComboBox.SelectedIndex != -1))
                            Program.mainForm.output6Button.status = (uint)y6Y7_ST0ComboBox.SelectedIndex;
                    }
                    else
                    {
                        y6Y7_ST0Label.ForeColor = Color.Black;
                        y6Y7_ST1Label.ForeColor = Color.RoyalBlue;

                        if ((Program.wizardForm != null) && (y6Y7_ST1ComboBox.SelectedIndex != -1))
                            Program.mainForm.output6Button.status = (uint)y6Y7_ST1ComboBox.SelectedIndex;
                    }

                    // Runs the main form's output-6 click handler before the image is chosen from
                    // the resulting status.
                    Program.mainForm.output6Button_Click(Program.mainForm.output2Button, e);

                    if (Program.mainForm.output6Button.status == 0)
                        Program.mainForm.output6Button.Image = Properties.Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output6Button.status == 1)
                        Program.mainForm.output6Button.Image = Properties.Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output6Button.status == 2)
                        Program.mainForm.output6Button.Image = Properties.Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output6Button.status == 3)
                        Program.mainForm.output6Button.Image = Properties.Resources.OutputEnableUnpressed;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show
                    ("Method: pLL3OutputStateDefinition001ComboBox_SelectedIndexChanged()" + "\r\n\r\nVariables:\r\n " +
                     "pLL3OutputStateDefinition001ComboBox.SelectedIndex = " + pLL3OutputStateDefinition001ComboBox.SelectedIndex
                     + "\r\n" + "\r\nError Message:\r\n" + ex.ToString(), "Error",
                      MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Bit-2 counterpart for register 53. Mask 0xFB (1111 1011) clears bit 2, and the index
        /// shifted by 2 fills it. For example, 0xFF with index 0 gives 0xFB, and 0xFB with index 1
        /// gives 0xFF.
        /// </summary>
        void pLL3OutputStateDefinition010ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DevSelectForm.memory.ReadRegisterFromMemory(53, ref this.directRegisterValue0);
                // With fileOpenFlag set, the byte is stored back unchanged and only the bit patch
                // is skipped.
                if (Program.mainForm.fileOpenFlag == false)
                    this.directRegisterValue0 =
                        (uint)((this.directRegisterValue0 & 0x000000FB) | (pLL3OutputStateDefinition010ComboBox.SelectedIndex << 2));
                DevSelectForm.memory.WriteRegisterToMemory(53, this.directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked == true)
                    DevSelectForm.memory.WriteRegisterToEVM(53, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

                if (pLL3OutputStateDefinition010ComboBox.ForeColor == Color.RoyalBlue)
                {
                    if (Program.wizardForm != null)
                        Program.mainForm.sTx3ComboBox.SelectedIndex = pLL3OutputStateDefinition010ComboBox.SelectedIndex;

                    // Index 0 selects ST0. Any other index, including -1, selects ST1 and takes
                    // the status from the ST1 combo box.
                    if (pLL3OutputStateDefinition010ComboBox.SelectedIndex == 0)
                    {
                        y6Y7_ST0Label.ForeColor = Color.RoyalBlue;
                        y6Y7_ST1Label.ForeColor = Color.Black;

                        if ((Program.wizardForm != null) && (y6Y7_ST0ComboBox.SelectedIndex != -1))
                            Program.mainForm.output6Button.status = (uint)y6Y7_ST0ComboBox.SelectedIndex;
                    }
                    else
                    {
                        y6Y7_ST0Label.ForeColor = Color.Black;
                        y6Y7_ST1Label.ForeColor = Color.RoyalBlue;

                        if ((Program.wizardForm != null) && (y6Y7_ST1ComboBox.SelectedIndex != -1))
                            Program.mainForm.output6Button.status = (uint)y6Y7_ST1ComboBox.SelectedIndex;
                    }

                    Program.mainForm.output6Button_Click(Program.mainForm.output2Button, e);

                    // Only status 0 to 3 change the image; other values leave the button as it
                    // was.
                    if (Program.mainForm.output6Button.status == 0)
                        Program.mainForm.output6Button.Image = Properties.Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output6Button.status == 1)
                        Program.mainForm.output6Button.Image = Properties.Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output6Button.status == 2)
                        Program.mainForm.output6Button.Image = Properties.Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output6Button.status == 3)
                        Program.mainForm.output6Button.Image = Properties.Resources.OutputEnableUnpressed;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show
                    ("Method: pLL3OutputStateDefinition010ComboBox_SelectedIndexChanged()" + "\r\n\r\nVariables:\r\n " +
                     "pLL3OutputStateDefinition010ComboBox.SelectedIndex = " + pLL3OutputStateDefinition010ComboBox.SelectedIndex
                     + "\r\n" + "\r\nError Message:\r\n" + ex.ToString(), "Error",
                      MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Bit-3 counterpart for register 53. Mask 0xF7 (1111 0111) clears bit 3, and the index
        /// shifted by 3 sets it. For example, 0x08 with index 0 gives 0x00, and 0x00 with index 1
        /// gives 0x08.
        /// </summary>
        void pLL3OutputStateDefinition011ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Fresh read of register 53 keeps the neighbouring state bits intact.
                DevSelectForm.memory.ReadRegisterFromMemory(53, ref this.directRegisterValue0);
                if (Program.mainForm.fileOpenFlag == false)
                    this.directRegisterValue0 =
                        (uint)((this.directRegisterValue0 & 0x000000F7) | (pLL3OutputStateDefinition011ComboBox.SelectedIndex << 3));
                DevSelectForm.memory.WriteRegisterToMemory(53, this.directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked == true)
                    DevSelectForm.memory.WriteRegisterToEVM(53, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

                // Label, sTx3 mirror and output-6 updates happen only for a RoyalBlue selector.
                if (pLL3OutputStateDefinition011ComboBox.ForeColor == Color.RoyalBlue)
                {
                    if (Program.wizardForm != null)
                        Program.mainForm.sTx3ComboBox.SelectedIndex = pLL3OutputStateDefinition011ComboBox.SelectedIndex;

                    if (pLL3OutputStateDefinition011ComboBox.SelectedIndex == 0)
                    {
                        y6Y7_ST0Label.ForeColor = Color.RoyalBlue;
                        y6Y7_ST1Label.ForeColor = Color.Black;

                        if ((Program.wizardForm != null) && (y6Y7_ST0ComboBox.SelectedIndex != -1))
                            Program.mainForm.output6Button.status = (uint)y6Y7_ST0ComboBox.SelectedIndex;
                    }
                    else
                    {
                        y6Y7_ST0Label.ForeColor = Color.Black;
                        y6Y7_ST1Label.ForeColor = Color.RoyalBlue;

                        // A missing ST1 selection (-1) leaves the output status unchanged.
                        if ((Program.wizardForm != null) && (y6Y7_ST1ComboBox.SelectedIndex != -1))
                            Program.mainForm.output6Button.status = (uint)y6Y7_ST1ComboBox.SelectedIndex;
                    }

                    Program.mainForm.output6Button_Click(Program.mainForm.output2Button, e);

                    if (Program.mainForm.output6Button.status == 0)
                        Program.mainForm.output6Button.Image = Properties.Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output6Button.status == 1)
                        Program.mainForm.output6Button.Image = Properties.Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output6Button.status == 2)
                        Program.mainForm.output6Button.Image = Properties.Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output6Button.status == 3)
                        Program.mainForm.output6Button.Image = Properties.Resources.OutputEnableUnpressed;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show
                    ("Method: pLL3OutputStateDefinition011ComboBox_SelectedIndexChanged()" + "\r\n\r\nVariables:\r\n " +
                     "pLL3OutputStateDefinition011ComboBox.SelectedIndex = " + pLL3OutputStateDefinition011ComboBox.SelectedIndex
                     + "\r\n" + "\r\nError Message:\r\n" + ex.ToString(), "Error",
                      MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Bit-4 counterpart for register 53. Mask 0xEF (1110 1111) clears bit 4, and the index
        /// shifted by 4 fills it. For example, 0x01 with index 1 gives 0x11, and 0x11 with index 0
        /// gives 0x01.
        /// </summary>
        void pLL3OutputStateDefinition100ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Reloads register 53 from memory before patching, so earlier handlers' bits are
                // kept.
                DevSelectForm.memory.ReadRegisterFromMemory(53, ref this.directRegisterValue0);
                if (Program.mainForm.fileOpenFlag == false)
                    this.directRegisterValue0 =
                        (uint)((this.directRegisterValue0 & 0x000000EF) | (pLL3OutputStateDefinition100ComboBox.SelectedIndex << 4));
                DevSelectForm.memory.WriteRegisterToMemory(53, this.directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked == true)
                    DevSelectForm.memory.WriteRegisterToEVM(53, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

                if (pLL3OutputStateDefinition100ComboBox.ForeColor == Color.RoyalBlue)
                {
                    if (Program.wizardForm != null)
                        Program.mainForm.sTx3ComboBox.SelectedIndex = pLL3OutputStateDefinition100ComboBox.SelectedIndex;

                    // Index 0 makes ST0 the active state label; any other index makes ST1 active.
                    if (pLL3OutputStateDefinition100ComboBox.SelectedIndex == 0)
                    {
                        y6Y7_ST0Label.ForeColor = Color.RoyalBlue;
                        y6Y7_ST1Label.ForeColor = Color.Black;

                        if ((Program.wizardForm != null) && (y6Y7_ST0ComboBox.SelectedIndex != -1))
                            Program.mainForm.output6Button.status = (uint)y6Y7_ST0ComboBox.SelectedIndex;
                    }
                    else
                    {
                        y6Y7_ST0Label.ForeColor = Color.Black;
                        y6Y7_ST1Label.ForeColor = Color.RoyalBlue;

                        if ((Program.wizardForm != null) && (y6Y7_ST1ComboBox.SelectedIndex != -1))
                            Program.mainForm.output6Button.status = (uint)y6Y7_ST1ComboBox.SelectedIndex;
                    }

                    // The click handler runs first, so the image reflects the status it leaves
                    // behind.
                    Program.mainForm.output6Button_Click(Program.mainForm.output2Button, e);

                    if (Program.mainForm.output6Button.status == 0)
                        Program.mainForm.output6Button.Image = Properties.Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output6Button.status == 1)
                        Program.mainForm.output6Button.Image = Properties.Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output6Button.status == 2)
                        Program.mainForm.output6Button.Image = Properties.Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output6Button.status == 3)
                        Program.mainForm.output6Button.Image = Properties.Resources.OutputEnableUnpressed;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show
                    ("Method: pLL3OutputStateDefinition100ComboBox_SelectedIndexChanged()" + "\r\n\r\nVariables:\r\n " +
                     "pLL3OutputStateDefinition100ComboBox.SelectedIndex = " + pLL3OutputStateDefinition100ComboBox.SelectedIndex
                     + "\r\n" + "\r\nError Message:\r\n" + ex.ToString(), "Error",
                      MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Bit-5 counterpart for register 53. Mask 0xDF (1101 1111) clears bit 5, and the index
        /// shifted by 5 sets it. For example, 0x20 with index 0 gives 0x00, and 0x00 with index 1
        /// gives 0x20.
        /// </summary>
        void pLL3OutputStateDefinition101ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Register 53 is reread so bits 0 to 4 and 6, patched by the sibling handlers,
                // survive.
                DevSelectForm.memory.ReadRegisterFromMemory(53, ref this.directRegisterValue0);
                if (Program.mainForm.fileOpenFlag == false)
                    this.directRegisterValue0 =
                        (uint)((this.directRegisterValue0 & 0x000000DF) | (pLL3OutputStateDefinition101ComboBox.SelectedIndex << 5));
                DevSelectForm.memory.WriteRegisterToMemory(53, this.directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked == true)
                    DevSelectForm.memory.WriteRegisterToEVM(53, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

                if (pLL3OutputStateDefinition101ComboBox.ForeColor == Color.RoyalBlue)
                {
                    if (Program.wizardForm != null)
                        Program.mainForm.sTx3ComboBox.SelectedIndex = pLL3OutputStateDefinition101ComboBox.SelectedIndex;

                    if (pLL3OutputStateDefinition101ComboBox.SelectedIndex == 0)
                    {
                        y6Y7_ST0Label.ForeColor = Color.RoyalBlue;
                        y6Y7_ST1Label.ForeColor = Color.Black;

                        // Copies the ST0 combo box index into the output-6 status only with a
                        // wizard present and a selection made.
                        if ((Program.wizardForm != null) && (y6Y7_ST0ComboBox.SelectedIndex != -1))
                            Program.mainForm.output6Button.status = (uint)y6Y7_ST0ComboBox.SelectedIndex;
                    }
                    else
                    {
                        y6Y7_ST0Label.ForeColor = Color.Black;
                        y6Y7_ST1Label.ForeColor = Color.RoyalBlue;

                        if ((Program.wizardForm != null) && (y6Y7_ST1ComboBox.SelectedIndex != -1))
                            Program.mainForm.output6Button.status = (uint)y6Y7_ST1ComboBox.SelectedIndex;
                    }

                    Program.mainForm.output6Button_Click(Program.mainForm.output2Button, e);

                    if (Program.mainForm.output6Button.status == 0)
                        Program.mainForm.output6Button.Image = Properties.Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output6Button.status == 1)
                        Program.mainForm.output6Button.Image = Properties.Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output6Button.status == 2)
                        Program.mainForm.output6Button.Image = Properties.Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output6Button.status == 3)
                        Program.mainForm.output6Button.Image = Properties.Resources.OutputEnableUnpressed;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show
                    ("Method: pLL3OutputStateDefinition101ComboBox_SelectedIndexChanged()" + "\r\n\r\nVariables:\r\n " +
                     "pLL3OutputStateDefinition101ComboBox.SelectedIndex = " + pLL3OutputStateDefinition101ComboBox.SelectedIndex
                     + "\r\n" + "\r\nError Message:\r\n" + ex.ToString(), "Error",
                      MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Bit-6 counterpart for register 53. Mask 0xBF (1011 1111) clears bit 6, and the index
        /// shifted by 6 fills it. For example, 0x80 with index 1 gives 0xC0. Bit 7 is kept by every
        /// mask used on this register.
        /// </summary>
        void pLL3OutputStateDefinition110ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Fresh read of register 53 keeps bits 0 to 5 and bit 7 as they are in memory.
                DevSelectForm.memory.ReadRegisterFromMemory(53, ref this.directRegisterValue0);
                if (Program.mainForm.fileOpenFlag == false)
                    this.directRegisterValue0 =
                        (uint)((this.directRegisterValue0 & 0x000000BF) | (pLL3OutputStateDefinition110ComboBox.SelectedIndex << 6));
                DevSelectForm.memory.WriteRegisterToMemory(53, this.directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                // The device is written only when live update is checked; otherwise the new bit
                // lives in register memory alone.
                if (liveUpdateCheckBox.Checked == true)
                    DevSelectForm.memory.WriteRegisterToEVM(53, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

                if (pLL3OutputStateDefinition110ComboBox.ForeColor == Color.RoyalBlue)
                {
                    if (Program.wizardForm != null)
                        Program.mainForm.sTx3ComboBox.SelectedIndex = pLL3OutputStateDefinition110ComboBox.SelectedIndex;

                    if (pLL3OutputStateDefinition110ComboBox.SelectedIndex == 0)
                    {
                        y6Y7_ST0Label.ForeColor = Color.RoyalBlue;
                        y6Y7_ST1Label.ForeColor = Color.Black;

                        if ((Program.wizardForm != null) && (y6Y7_ST0ComboBox.SelectedIndex != -1))
                            Program.mainForm.output6Button.status = (uint)y6Y7_ST0ComboBox.SelectedIndex;
                    }
                    else
                    {
                        y6Y7_ST0Label.ForeColor = Color.Black;
                        y6Y7_ST1Label.ForeColor = Color.RoyalBlue;

                        // The ST1 status copy needs both a wizard form and an ST1 selection other
                        // than -1.
                        if ((Program.wizardForm != null) && (y6Y7_ST1ComboBox.SelectedIndex != -1))
                            Program.mainForm.output6Button.status = (uint)y6Y7_ST1ComboBox.SelectedIndex;
                    }

                    Program.mainForm.output6Button_Click(Program.mainForm.output2Button, e);

                    if (Program.mainForm.output6Button.status == 0)
                        Program.mainForm.output6Button.Image = Properties.Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output6Button.status == 1)
                        Program.mainForm.output6Button.Image = Properties.Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output6Button.status == 2)
                        Program.mainForm.output6Button.Image = Properties.Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output6Button.status == 3)
                        Program.mainForm.output6Button.Image = Properties.Resources.OutputEnableUnpressed;
                }
            }
            catch (Exception ex)
            {
                // Shows the failure in a dialog naming this handler and its index instead of
                // letting the exception escape the event.
                MessageBox.Show
                    ("Method: pLL3OutputStateDefinition110ComboBox_SelectedIndexChanged()" + "\r\n\r\nVariables:\r\n " +
                     "pLL3OutputStateDefinition110ComboBox.SelectedIndex = " + pLL3OutputStateDefinition110ComboBox.SelectedIndex
                     + "\r\n" + "\r\nError Message:\r\n" + ex.ToString(), "Error",
                      MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
