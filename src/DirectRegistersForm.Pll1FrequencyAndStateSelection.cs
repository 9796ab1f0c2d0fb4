/*
 * Event handlers that turn PLL1 combo-box choices into single bits of two device registers: 0x13
 * for the five frequency selections and 0x15 for the six output state definitions. Every handler
 * runs the same steps in the same order. It reads the register from the in-memory image into the
 * shared directRegisterValue0 field, splices in one bit unless a file is being opened, and writes
 * the image back. It then refreshes the bit viewer and, when live update is on, sends the byte to
 * the EVM through the selected handle. When the changed combo is painted RoyalBlue, it moves the
 * RoyalBlue highlight between paired controls and, if a wizard form exists, mirrors the choice
 * onto the main form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CDCE949Project {

    public partial class DirectRegistersForm : Form {

        /// <summary>
        /// Maps pLL1FrequencySelection011ComboBox onto bit 3 of register 0x13. The other four
        /// frequency handlers below differ only in the combo they read, the bit position and the
        /// mask.
        /// </summary>
        private void pLL1FrequencySelection011ComboBox_SelectedIndexChanged(object sender, EventArgs e) {

            try {




                // The register is re-read from memory on every change rather than kept in the
                // field, because every handler here reuses directRegisterValue0, so it may still
                // hold a byte from register 0x15.
                DevSelectForm.memory.ReadRegisterFromMemory(0x13, ref directRegisterValue0);

                // While fileOpenFlag is set, the byte just read is written back unchanged, so
                // setting the combo during a file load does not overwrite what the load put in
                // memory. The refresh and live write below still run in that case.
                if (!Program.mainForm.fileOpenFlag) {
                    // Mask 0xF7 clears only bit 3, and the index shifted left by 3 fills it.
                    // Example: register 0xA5 with index 1 gives (0xA5 & 0xF7) | 0x08 = 0xAD, while
                    // 0xAD with index 0 gives back 0xA5.
                    directRegisterValue0 = ((directRegisterValue0 & 0xF7) | (uint)(pLL1FrequencySelection011ComboBox.SelectedIndex << 3));
                }

                // Memory is updated before RefreshAllBits, so the bit viewer redraws from the new
                // byte rather than the old one.
                DevSelectForm.memory.WriteRegisterToMemory(0x13, directRegisterValue0);

                Program.mainForm.bitViewerForm.RefreshAllBits();

                // The byte reaches hardware only when live update is checked, through the ftHandle
                // entry at deviceIndex. Otherwise the change stays in memory. If this write
                // throws, memory already holds the new byte.
                if (liveUpdateCheckBox.Checked) {
                    DevSelectForm.memory.WriteRegisterToEVM(0x13, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                // The highlight and mirroring run only when this combo's own ForeColor is
                // RoyalBlue. A combo in any other colour still updates the register but leaves the
                // group boxes and the main form untouched.
                if (pLL1FrequencySelection011ComboBox.ForeColor == Color.RoyalBlue) {
                    // Index 0 makes pLL1_0GroupBox RoyalBlue and pLL1_1GroupBox black, and any
                    // other index does the reverse, so after this block exactly one of the pair is
                    // highlighted.
                    if (pLL1FrequencySelection011ComboBox.SelectedIndex == 0) {
                        pLL1_0GroupBox.ForeColor = Color.RoyalBlue;
                        pLL1_1GroupBox.ForeColor = Color.Black;
                    } else {
                        pLL1_0GroupBox.ForeColor = Color.Black;
                        pLL1_1GroupBox.ForeColor = Color.RoyalBlue;
                    }
                    // The main form's pLL1ComboBox follows this choice only when
                    // Program.wizardForm is non-null. Assigning SelectedIndex there can raise that
                    // combo's own SelectedIndexChanged event.
                    if(Program.wizardForm != null)  Program.mainForm.pLL1ComboBox.SelectedIndex = pLL1FrequencySelection011ComboBox.SelectedIndex;
                }


            } catch (Exception MethodException) {
                // The message shows the handler name, this combo's SelectedIndex and the full
                // exception text. The exception is not rethrown, so the event ends here and any
                // write already made to memory or the EVM is kept.
                MessageBox.Show("Method: pLL1FrequencySelection011ComboBox_SelectedIndexChanged()" +
                                "\r\n\r\nVariables:\r\n" +
                                " pLL1FrequencySelection011ComboBox.SelectedIndex = " + pLL1FrequencySelection011ComboBox.SelectedIndex +
                                "\r\n\r\nError Message:\r\n" + MethodException.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Same steps as the 011 handler, applied to bit 4 of register 0x13.
        /// </summary>
        private void pLL1FrequencySelection100ComboBox_SelectedIndexChanged(object sender, EventArgs e)  {
            try {




                DevSelectForm.memory.ReadRegisterFromMemory(0x13, ref directRegisterValue0);

                if (!Program.mainForm.fileOpenFlag) {
                    // Mask 0xEF clears bit 4 and index 1 adds 0x10. Example: 0x0F with index 1
                    // becomes 0x1F, and 0x1F with index 0 becomes 0x0F.
                    directRegisterValue0 = ((directRegisterValue0 & 0xEF) | (uint)(pLL1FrequencySelection100ComboBox.SelectedIndex << 4));
                }

                DevSelectForm.memory.WriteRegisterToMemory(0x13, directRegisterValue0);

                Program.mainForm.bitViewerForm.RefreshAllBits();

                if (liveUpdateCheckBox.Checked) {
                    // Sent to the EVM only with live update checked; otherwise register 0x13
                    // changes in memory alone.
                    DevSelectForm.memory.WriteRegisterToEVM(0x13, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                // The group-box highlight follows this combo only while it is RoyalBlue, with
                // index 0 choosing pLL1_0GroupBox and any other index choosing pLL1_1GroupBox.
                if (pLL1FrequencySelection100ComboBox.ForeColor == Color.RoyalBlue) {
                    if (pLL1FrequencySelection100ComboBox.SelectedIndex == 0) {
                        pLL1_0GroupBox.ForeColor = Color.RoyalBlue;
                        pLL1_1GroupBox.ForeColor = Color.Black;
                    } else {
                        pLL1_0GroupBox.ForeColor = Color.Black;
                        pLL1_1GroupBox.ForeColor = Color.RoyalBlue;
                    }
                    // Mirrors the index to the main form's pLL1ComboBox only when a wizard form
                    // exists.
                    if(Program.wizardForm != null)  Program.mainForm.pLL1ComboBox.SelectedIndex = pLL1FrequencySelection100ComboBox.SelectedIndex;
                }
            } catch (Exception MethodException) {
                MessageBox.Show("Method: pLL1FrequencySelection100ComboBox_SelectedIndexChanged()" +
                                "\r\n\r\nVariables:\r\n" +
                                " pLL1FrequencySelection100ComboBox.SelectedIndex = " + pLL1FrequencySelection100ComboBox.SelectedIndex +
                                "\r\n\r\nError Message:\r\n" + MethodException.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same steps as the 011 handler, applied to bit 5 of register 0x13.
        /// </summary>
        private void pLL1FrequencySelection101ComboBox_SelectedIndexChanged(object sender, EventArgs e)  {
            try {




                DevSelectForm.memory.ReadRegisterFromMemory(0x13, ref directRegisterValue0);

                if (!Program.mainForm.fileOpenFlag) {
                    // Mask 0xDF clears bit 5 and index 1 adds 0x20. Example: 0x80 with index 1
                    // becomes 0xA0, and bits outside bit 5 are kept as read.
                    directRegisterValue0 = ((directRegisterValue0 & 0xDF) | (uint)(pLL1FrequencySelection101ComboBox.SelectedIndex << 5));
                }

                DevSelectForm.memory.WriteRegisterToMemory(0x13, directRegisterValue0);

                Program.mainForm.bitViewerForm.RefreshAllBits();

                if (liveUpdateCheckBox.Checked) {
                    // Live write of the whole byte, so the other bits of 0x13 are resent to the
                    // EVM with the values memory holds.
                    DevSelectForm.memory.WriteRegisterToEVM(0x13, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                // Highlight and mirroring are skipped unless this combo is RoyalBlue.
                if (pLL1FrequencySelection101ComboBox.ForeColor == Color.RoyalBlue) {
                    if (pLL1FrequencySelection101ComboBox.SelectedIndex == 0) {
                        pLL1_0GroupBox.ForeColor = Color.RoyalBlue;
                        pLL1_1GroupBox.ForeColor = Color.Black;
                    } else {
                        pLL1_0GroupBox.ForeColor = Color.Black;
                        pLL1_1GroupBox.ForeColor = Color.RoyalBlue;
                    }
                    if(Program.wizardForm != null)  Program.mainForm.pLL1ComboBox.SelectedIndex = pLL1FrequencySelection101ComboBox.SelectedIndex;
                }
            } catch (Exception MethodException) {
                // Reports and swallows any failure, keeping whatever was already written.
                MessageBox.Show("Method: pLL1FrequencySelection101ComboBox_SelectedIndexChanged()" +
                                "\r\n\r\nVariables:\r\n" +
                                " pLL1FrequencySelection101ComboBox.SelectedIndex = " + pLL1FrequencySelection101ComboBox.SelectedIndex +
                                "\r\n\r\nError Message:\r\n" + MethodException.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same steps as the 011 handler, applied to bit 6 of register 0x13.
        /// </summary>
        private void pLL1FrequencySelection110ComboBox_SelectedIndexChanged(object sender, EventArgs e)  {
            try {




                DevSelectForm.memory.ReadRegisterFromMemory(0x13, ref directRegisterValue0);

                if (!Program.mainForm.fileOpenFlag) {
                    // Mask 0xBF clears bit 6 and index 1 adds 0x40. Example: 0x3F with index 1
                    // becomes 0x7F.
                    directRegisterValue0 = ((directRegisterValue0 & 0xBF) | (uint)(pLL1FrequencySelection110ComboBox.SelectedIndex << 6));
                }

                DevSelectForm.memory.WriteRegisterToMemory(0x13, directRegisterValue0);

                Program.mainForm.bitViewerForm.RefreshAllBits();

                if (liveUpdateCheckBox.Checked) {
                    // Only runs with live update checked; the memory image was already written
                    // above either way.
                    DevSelectForm.memory.WriteRegisterToEVM(0x13, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                // As in the other frequency handlers, only a RoyalBlue combo moves the group-box
                // highlight.
                if (pLL1FrequencySelection110ComboBox.ForeColor == Color.RoyalBlue) {
                    if (pLL1FrequencySelection110ComboBox.SelectedIndex == 0) {
                        pLL1_0GroupBox.ForeColor = Color.RoyalBlue;
                        pLL1_1GroupBox.ForeColor = Color.Black;
                    } else {
                        pLL1_0GroupBox.ForeColor = Color.Black;
                        pLL1_1GroupBox.ForeColor = Color.RoyalBlue;
                    }
                    // The pLL1ComboBox on the main form is set only when Program.wizardForm is
                    // non-null.
                    if(Program.wizardForm != null)  Program.mainForm.pLL1ComboBox.SelectedIndex = pLL1FrequencySelection110ComboBox.SelectedIndex;
                }
            } catch (Exception MethodException) {
                MessageBox.Show("Method: pLL1FrequencySelection110ComboBox_SelectedIndexChanged()" +
                                "\r\n\r\nVariables:\r\n" +
                                " pLL1FrequencySelection110ComboBox.SelectedIndex = " + pLL1FrequencySelection110ComboBox.SelectedIndex +
                                "\r\n\r\nError Message:\r\n" + MethodException.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same steps as the 011 handler, applied to bit 7, the top bit of register 0x13.
        /// </summary>
        private void pLL1FrequencySelection111ComboBox_SelectedIndexChanged(object sender, EventArgs e)  {
            try {




                DevSelectForm.memory.ReadRegisterFromMemory(0x13, ref directRegisterValue0);

                if (!Program.mainForm.fileOpenFlag) {
                    // Mask 0x7F clears bit 7 and index 1 adds 0x80. Example: 0x12 with index 1
                    // becomes 0x92, and 0x92 with index 0 becomes 0x12.
                    directRegisterValue0 = ((directRegisterValue0 & 0x7F) | (uint)(pLL1FrequencySelection111ComboBox.SelectedIndex << 7));
                }

                DevSelectForm.memory.WriteRegisterToMemory(0x13, directRegisterValue0);

                Program.mainForm.bitViewerForm.RefreshAllBits();

                if (liveUpdateCheckBox.Checked) {
                    // Writes the updated 0x13 byte to the EVM only when live update is checked.
                    DevSelectForm.memory.WriteRegisterToEVM(0x13, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                // Highlight and mirroring follow only when this combo is RoyalBlue.
                if (pLL1FrequencySelection111ComboBox.ForeColor == Color.RoyalBlue) {
                    if (pLL1FrequencySelection111ComboBox.SelectedIndex == 0) {
                        pLL1_0GroupBox.ForeColor = Color.RoyalBlue;
                        pLL1_1GroupBox.ForeColor = Color.Black;
                    } else {
                        pLL1_0GroupBox.ForeColor = Color.Black;
                        pLL1_1GroupBox.ForeColor = Color.RoyalBlue;
                    }
                    if(Program.wizardForm != null)  Program.mainForm.pLL1ComboBox.SelectedIndex = pLL1FrequencySelection111ComboBox.SelectedIndex;
                }
            } catch (Exception MethodException) {
                // Reports and swallows any failure; earlier steps are not undone.
                MessageBox.Show("Method: pLL1FrequencySelection111ComboBox_SelectedIndexChanged()" +
                                "\r\n\r\nVariables:\r\n" +
                                " pLL1FrequencySelection111ComboBox.SelectedIndex = " + pLL1FrequencySelection111ComboBox.SelectedIndex +
                                "\r\n\r\nError Message:\r\n" + MethodException.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Maps pLL1OutputStateDefinition000ComboBox onto bit 0 of register 0x15. When this combo
        /// is highlighted, it also picks which Y2/Y3 state drives the main form's output 2 button.
        /// The five handlers after it repeat these steps for bits 1 to 5.
        /// </summary>
        private void pLL1OutputStateDefinition000ComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            try {




                // Register 0x15 is read fresh into the shared field, since the frequency handlers
                // leave register 0x13 bytes in it.
                DevSelectForm.memory.ReadRegisterFromMemory(0x15, ref directRegisterValue0);
                
                // A file load leaves the byte as read, so memory keeps the loaded value.
                if (!Program.mainForm.fileOpenFlag) {
                    // Bit 0 needs no shift: mask 0xFE clears it and the index is ORed in directly.
                    // Example: 0x42 with index 1 gives 0x43, and 0x43 with index 0 gives 0x42.
                    directRegisterValue0 = ((directRegisterValue0 & 0xFE) | (uint)pLL1OutputStateDefinition000ComboBox.SelectedIndex);
                }
  
                // Written back before RefreshAllBits so the viewer shows the new bit.
                DevSelectForm.memory.WriteRegisterToMemory(0x15, directRegisterValue0);

                Program.mainForm.bitViewerForm.RefreshAllBits();

                if (liveUpdateCheckBox.Checked) {
                    // Only with live update checked is the byte sent to the EVM through the handle
                    // at deviceIndex.
                    DevSelectForm.memory.WriteRegisterToEVM(0x15, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                // All following updates to the main form and the labels run only when this combo
                // is RoyalBlue.
                if (pLL1OutputStateDefinition000ComboBox.ForeColor == Color.RoyalBlue) {
                    // The main form's sTx1ComboBox is set before output2Button.status is chosen,
                    // and only when a wizard form exists. The assignment can fire that combo's own
                    // SelectedIndexChanged event.
                    if(Program.wizardForm != null)  Program.mainForm.sTx1ComboBox.SelectedIndex = pLL1OutputStateDefinition000ComboBox.SelectedIndex;
                    // Index 0 highlights the ST0 label and takes status from y2Y3_ST0ComboBox. Any
                    // other index highlights ST1 and takes status from y2Y3_ST1ComboBox.
                    if (pLL1OutputStateDefinition000ComboBox.SelectedIndex == 0) {
                        y2Y3_ST0Label.ForeColor = Color.RoyalBlue;
                        y2Y3_ST1Label.ForeColor = Color.Black;
                        // The -1 check keeps an empty y2Y3 combo from being cast to uint. With no
                        // selection or no wizard form, status keeps its previous value.
                        if (Program.wizardForm != null && y2Y3_ST0ComboBox.SelectedIndex != -1)
                            Program.mainForm.output2Button.status = (uint)y2Y3_ST0ComboBox.SelectedIndex;
                    } else {
                        y2Y3_ST0Label.ForeColor = Color.Black;
                        y2Y3_ST1Label.ForeColor = Color.RoyalBlue;
                        if (Program.wizardForm != null && y2Y3_ST1ComboBox.SelectedIndex != -1) 
                            Program.mainForm.output2Button.status = (uint)y2Y3_ST1ComboBox.SelectedIndex;
                    }

                    // output2Button_Click is called directly with the button as sender and this
                    // event's arguments, after status has been set.
                    Program.mainForm.output2Button_Click(Program.mainForm.output2Button, e);

                    // The image is chosen from status as it stands after output2Button_Click
                    // returns. Values 0, 1, 2 and 3 each select one of four unpressed pictures,
                    // and any other value leaves the current image in place.
                    if (Program.mainForm.output2Button.status == 0) Program.mainForm.output2Button.Image = CDCE949Project.Properties.Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output2Button.status == 1) Program.mainForm.output2Button.Image = CDCE949Project.Properties.Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output2Button.status == 2) Program.mainForm.output2Button.Image = CDCE949Project.Properties.Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output2Button.status == 3) Program.mainForm.output2Button.Image = CDCE949Project.Properties.Resources.OutputEnableUnpressed;
                        
                }
            } catch (Exception MethodException) {
                // Shows the handler name, SelectedIndex and the exception text, then returns
                // without rethrowing.
                MessageBox.Show("Method: pLL1OutputStateDefinition000ComboBox_SelectedIndexChanged()" +
                                "\r\n\r\nVariables:\r\n" +
                                " pLL1OutputStateDefinition000ComboBox.SelectedIndex = " + pLL1OutputStateDefinition000ComboBox.SelectedIndex +
                                "\r\n\r\nError Message:\r\n" + MethodException.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same steps as the 000 handler, applied to bit 1 of register 0x15.
        /// </summary>
        private void pLL1OutputStateDefinition001ComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            try {




                DevSelectForm.memory.ReadRegisterFromMemory(0x15, ref directRegisterValue0);

                if (!Program.mainForm.fileOpenFlag) {
                    // Mask 0xFD clears bit 1 and index 1 adds 0x02. Example: 0x01 with index 1
                    // becomes 0x03.
                    directRegisterValue0 = ((directRegisterValue0 & 0xFD) | (uint)(pLL1OutputStateDefinition001ComboBox.SelectedIndex << 1));
                }
  
                DevSelectForm.memory.WriteRegisterToMemory(0x15, directRegisterValue0);

                Program.mainForm.bitViewerForm.RefreshAllBits();

                if (liveUpdateCheckBox.Checked) {
                    DevSelectForm.memory.WriteRegisterToEVM(0x15, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                if (pLL1OutputStateDefinition001ComboBox.ForeColor == Color.RoyalBlue) {
                    // Mirrors the index onto sTx1ComboBox only when a wizard form exists.
                    if(Program.wizardForm != null)  Program.mainForm.sTx1ComboBox.SelectedIndex = pLL1OutputStateDefinition001ComboBox.SelectedIndex;
                    if (pLL1OutputStateDefinition001ComboBox.SelectedIndex == 0) {
                        y2Y3_ST0Label.ForeColor = Color.RoyalBlue;
                        y2Y3_ST1Label.ForeColor = Color.Black;
                        // Status is taken from y2Y3_ST0ComboBox only when it has a selection and a
                        // wizard form exists.
                        if (Program.wizardForm != null && y2Y3_ST0ComboBox.SelectedIndex != -1) 
                            Program.mainForm.output2Button.status = (uint)y2Y3_ST0ComboBox.SelectedIndex;
                    } else {
                        y2Y3_ST0Label.ForeColor = Color.Black;
                        y2Y3_ST1Label.ForeColor = Color.RoyalBlue;
                        if (Program.wizardForm != null && y2Y3_ST1ComboBox.SelectedIndex != -1) 
                            Program.mainForm.output2Button.status = (uint)y2Y3_ST1ComboBox.SelectedIndex;
                    }

                    // Runs the output 2 click handler with the status chosen above.
                    Program.mainForm.output2Button_Click(Program.mainForm.output2Button, e);

                    // Any status other than 0 to 3 leaves the button image unchanged.
                    if (Program.mainForm.output2Button.status == 0) Program.mainForm.output2Button.Image = CDCE949Project.Properties.Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output2Button.status == 1) Program.mainForm.output2Button.Image = CDCE949Project.Properties.Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output2Button.status == 2) Program.mainForm.output2Button.Image = CDCE949Project.Properties.Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output2Button.status == 3) Program.mainForm.output2Button.Image = CDCE949Project.Properties.Resources.OutputEnableUnpressed;
                        
                }
            } catch (Exception MethodException) {
                MessageBox.Show("Method: pLL1OutputStateDefinition001ComboBox_SelectedIndexChanged()" +
                                "\r\n\r\nVariables:\r\n" +
                                " pLL1OutputStateDefinition001ComboBox.SelectedIndex = " + pLL1OutputStateDefinition001ComboBox.SelectedIndex +
                                "\r\n\r\nError Message:\r\n" + MethodException.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same steps as the 000 handler, applied to bit 2 of register 0x15.
        /// </summary>
        private void pLL1OutputStateDefinition010ComboBox_SelectedIndexChanged(object sender, EventArgs e)  {
            try {




                DevSelectForm.memory.ReadRegisterFromMemory(0x15, ref directRegisterValue0);

                if (!Program.mainForm.fileOpenFlag) {
                    // Mask 0xFB clears bit 2 and index 1 adds 0x04. Example: 0xF0 with index 1
                    // becomes 0xF4.
                    directRegisterValue0 = ((directRegisterValue0 & 0xFB) | (uint)(pLL1OutputStateDefinition010ComboBox.SelectedIndex << 2));
                }
  
                DevSelectForm.memory.WriteRegisterToMemory(0x15, directRegisterValue0);

                Program.mainForm.bitViewerForm.RefreshAllBits();

                if (liveUpdateCheckBox.Checked) {
                    // The live write sends all eight bits of 0x15 as memory holds them.
                    DevSelectForm.memory.WriteRegisterToEVM(0x15, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                if (pLL1OutputStateDefinition010ComboBox.ForeColor == Color.RoyalBlue) {
                    if(Program.wizardForm != null)  Program.mainForm.sTx1ComboBox.SelectedIndex = pLL1OutputStateDefinition010ComboBox.SelectedIndex;
                    if (pLL1OutputStateDefinition010ComboBox.SelectedIndex == 0) {
                        y2Y3_ST0Label.ForeColor = Color.RoyalBlue;
                        y2Y3_ST1Label.ForeColor = Color.Black;
                        if (Program.wizardForm != null && y2Y3_ST0ComboBox.SelectedIndex != -1) 
                            Program.mainForm.output2Button.status = (uint)y2Y3_ST0ComboBox.SelectedIndex;
                    } else {
                        y2Y3_ST0Label.ForeColor = Color.Black;
                        y2Y3_ST1Label.ForeColor = Color.RoyalBlue;
                        // Status is taken from y2Y3_ST1ComboBox only when it has a selection and a
                        // wizard form exists.
                        if (Program.wizardForm != null && y2Y3_ST1ComboBox.SelectedIndex != -1) 
                            Program.mainForm.output2Button.status = (uint)y2Y3_ST1ComboBox.SelectedIndex;
                    }

                    Program.mainForm.output2Button_Click(Program.mainForm.output2Button, e);

                    // The picture reflects status after the click handler has run.
                    if (Program.mainForm.output2Button.status == 0) Program.mainForm.output2Button.Image = CDCE949Project.Properties.Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output2Button.status == 1) Program.mainForm.output2Button.Image = CDCE949Project.Properties.Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output2Button.status == 2) Program.mainForm.output2Button.Image = CDCE949Project.Properties.Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output2Button.status == 3) Program.mainForm.output2Button.Image = CDCE949Project.Properties.Resources.OutputEnableUnpressed;
                        
                }
            } catch (Exception MethodException) {
                MessageBox.Show("Method: pLL1OutputStateDefinition010ComboBox_SelectedIndexChanged()" +
                                "\r\n\r\nVariables:\r\n" +
                                " pLL1OutputStateDefinition010ComboBox.SelectedIndex = " + pLL1OutputStateDefinition010ComboBox.SelectedIndex +
                                "\r\n\r\nError Message:\r\n" + MethodException.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same steps as the 000 handler, applied to bit 3 of register 0x15.
        /// </summary>
        private void pLL1OutputStateDefinition011ComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            try {




                DevSelectForm.memory.ReadRegisterFromMemory(0x15, ref directRegisterValue0);

                if (!Program.mainForm.fileOpenFlag) {
                    // Mask 0xF7 and shift 3 match the 011 frequency handler but act on register
                    // 0x15. Example: 0x00 with index 1 becomes 0x08.
                    directRegisterValue0 = ((directRegisterValue0 & 0xF7) | (uint)(pLL1OutputStateDefinition011ComboBox.SelectedIndex << 3));
                }
  
                DevSelectForm.memory.WriteRegisterToMemory(0x15, directRegisterValue0);

                Program.mainForm.bitViewerForm.RefreshAllBits();

                if (liveUpdateCheckBox.Checked) {
                    DevSelectForm.memory.WriteRegisterToEVM(0x15, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                if (pLL1OutputStateDefinition011ComboBox.ForeColor == Color.RoyalBlue) {
                    if(Program.wizardForm != null)  Program.mainForm.sTx1ComboBox.SelectedIndex = pLL1OutputStateDefinition011ComboBox.SelectedIndex;
                    if (pLL1OutputStateDefinition011ComboBox.SelectedIndex == 0) {
                        y2Y3_ST0Label.ForeColor = Color.RoyalBlue;
                        y2Y3_ST1Label.ForeColor = Color.Black;
                        if (Program.wizardForm != null && y2Y3_ST0ComboBox.SelectedIndex != -1) 
                            Program.mainForm.output2Button.status = (uint)y2Y3_ST0ComboBox.SelectedIndex;
                    } else {
                        y2Y3_ST0Label.ForeColor = Color.Black;
                        y2Y3_ST1Label.ForeColor = Color.RoyalBlue;
                        if (Program.wizardForm != null && y2Y3_ST1ComboBox.SelectedIndex != -1) 
                            Program.mainForm.output2Button.status = (uint)y2Y3_ST1ComboBox.SelectedIndex;
                    }

                    // Called even when neither y2Y3 combo had a selection, in which case status is
                    // unchanged.
                    Program.mainForm.output2Button_Click(Program.mainForm.output2Button, e);

                    if (Program.mainForm.output2Button.status == 0) Program.mainForm.output2Button.Image = CDCE949Project.Properties.Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output2Button.status == 1) Program.mainForm.output2Button.Image = CDCE949Project.Properties.Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output2Button.status == 2) Program.mainForm.output2Button.Image = CDCE949Project.Properties.Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output2Button.status == 3) Program.mainForm.output2Button.Image = CDCE949Project.Properties.Resources.OutputEnableUnpressed;
                        
                }
            } catch (Exception MethodException) {
                MessageBox.Show("Method: pLL1OutputStateDefinition011ComboBox_SelectedIndexChanged()" +
                                "\r\n\r\nVariables:\r\n" +
                                " pLL1OutputStateDefinition011ComboBox.SelectedIndex = " + pLL1OutputStateDefinition011ComboBox.SelectedIndex +
                                "\r\n\r\nError Message:\r\n" + MethodException.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same steps as the 000 handler, applied to bit 4 of register 0x15.
        /// </summary>
        private void pLL1OutputStateDefinition100ComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            try {




                DevSelectForm.memory.ReadRegisterFromMemory(0x15, ref directRegisterValue0);

                if (!Program.mainForm.fileOpenFlag) {
                    // Mask 0xEF clears bit 4 and index 1 adds 0x10. Example: 0x2C with index 1
                    // becomes 0x3C.
                    directRegisterValue0 = ((directRegisterValue0 & 0xEF) | (uint)(pLL1OutputStateDefinition100ComboBox.SelectedIndex << 4));
                }
  
                DevSelectForm.memory.WriteRegisterToMemory(0x15, directRegisterValue0);

                Program.mainForm.bitViewerForm.RefreshAllBits();

                if (liveUpdateCheckBox.Checked) {
                    DevSelectForm.memory.WriteRegisterToEVM(0x15, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                if (pLL1OutputStateDefinition100ComboBox.ForeColor == Color.RoyalBlue) {
                    if(Program.wizardForm != null)  Program.mainForm.sTx1ComboBox.SelectedIndex = pLL1OutputStateDefinition100ComboBox.SelectedIndex;
                    if (pLL1OutputStateDefinition100ComboBox.SelectedIndex == 0) {
                        y2Y3_ST0Label.ForeColor = Color.RoyalBlue;
                        y2Y3_ST1Label.ForeColor = Color.Black;
                        if (Program.wizardForm != null && y2Y3_ST0ComboBox.SelectedIndex != -1) 
                            Program.mainForm.output2Button.status = (uint)y2Y3_ST0ComboBox.SelectedIndex;
                    } else {
                        y2Y3_ST0Label.ForeColor = Color.Black;
                        y2Y3_ST1Label.ForeColor = Color.RoyalBlue;
                        if (Program.wizardForm != null && y2Y3_ST1ComboBox.SelectedIndex != -1) 
                            Program.mainForm.output2Button.status = (uint)y2Y3_ST1ComboBox.SelectedIndex;
                    }

                    // Drives the output 2 button from this handler just as the other state
                    // handlers do.
                    Program.mainForm.output2Button_Click(Program.mainForm.output2Button, e);

                    if (Program.mainForm.output2Button.status == 0) Program.mainForm.output2Button.Image = CDCE949Project.Properties.Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output2Button.status == 1) Program.mainForm.output2Button.Image = CDCE949Project.Properties.Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output2Button.status == 2) Program.mainForm.output2Button.Image = CDCE949Project.Properties.Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output2Button.status == 3) Program.mainForm.output2Button.Image = CDCE949Project.Properties.Resources.OutputEnableUnpressed;
                        
                }
            } catch (Exception MethodException) {
                MessageBox.Show("Method: pLL1OutputStateDefinition100ComboBox_SelectedIndexChanged()" +
                                "\r\n\r\nVariables:\r\n" +
                                " pLL1OutputStateDefinition100ComboBox.SelectedIndex = " + pLL1OutputStateDefinition100ComboBox.SelectedIndex +
                                "\r\n\r\nError Message:\r\n" + MethodException.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same steps as the 000 handler, applied to bit 5 of register 0x15, the highest bit of
        /// that register any handler here changes.
        /// </summary>
        private void pLL1OutputStateDefinition101ComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            try {




                DevSelectForm.memory.ReadRegisterFromMemory(0x15, ref directRegisterValue0);

                if (!Program.mainForm.fileOpenFlag) {
                    // Mask 0xDF clears bit 5 and index 1 adds 0x20. Example: 0x1F with index 1
                    // becomes 0x3F, and bits 6 and 7 are kept as read.
                    directRegisterValue0 = ((directRegisterValue0 & 0xDF) | (uint)(pLL1OutputStateDefinition101ComboBox.SelectedIndex << 5));
                }
  
                DevSelectForm.memory.WriteRegisterToMemory(0x15, directRegisterValue0);

                Program.mainForm.bitViewerForm.RefreshAllBits();

                if (liveUpdateCheckBox.Checked) {
                    DevSelectForm.memory.WriteRegisterToEVM(0x15, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

                if (pLL1OutputStateDefinition101ComboBox.ForeColor == Color.RoyalBlue) {
                    if(Program.wizardForm != null)  Program.mainForm.sTx1ComboBox.SelectedIndex = pLL1OutputStateDefinition101ComboBox.SelectedIndex;
                    if (pLL1OutputStateDefinition101ComboBox.SelectedIndex == 0) {
                        y2Y3_ST0Label.ForeColor = Color.RoyalBlue;
                        y2Y3_ST1Label.ForeColor = Color.Black;
                        if (Program.wizardForm != null && y2Y3_ST0ComboBox.SelectedIndex != -1) 
                            Program.mainForm.output2Button.status = (uint)y2Y3_ST0ComboBox.SelectedIndex;
                    } else {
                        y2Y3_ST0Label.ForeColor = Color.Black;
                        y2Y3_ST1Label.ForeColor = Color.RoyalBlue;
                        if (Program.wizardForm != null && y2Y3_ST1ComboBox.SelectedIndex != -1) 
                            Program.mainForm.output2Button.status = (uint)y2Y3_ST1ComboBox.SelectedIndex;
                    }

                    // Invokes the output 2 click handler after status is settled.
                    Program.mainForm.output2Button_Click(Program.mainForm.output2Button, e);

                    if (Program.mainForm.output2Button.status == 0) Program.mainForm.output2Button.Image = CDCE949Project.Properties.Resources.OutputPdUnpressed;
                    else if (Program.mainForm.output2Button.status == 1) Program.mainForm.output2Button.Image = CDCE949Project.Properties.Resources.OutputOpenUnpressed;
                    else if (Program.mainForm.output2Button.status == 2) Program.mainForm.output2Button.Image = CDCE949Project.Properties.Resources.OutputGndUnpressed;
                    else if (Program.mainForm.output2Button.status == 3) Program.mainForm.output2Button.Image = CDCE949Project.Properties.Resources.OutputEnableUnpressed;
                        
                }
            } catch (Exception MethodException) {
                // Reports and swallows any failure; memory and EVM writes already made stay in
                // place.
                MessageBox.Show("Method: pLL1OutputStateDefinition101ComboBox_SelectedIndexChanged()" +
                                "\r\n\r\nVariables:\r\n" +
                                " pLL1OutputStateDefinition101ComboBox.SelectedIndex = " + pLL1OutputStateDefinition101ComboBox.SelectedIndex +
                                "\r\n\r\nError Message:\r\n" + MethodException.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
