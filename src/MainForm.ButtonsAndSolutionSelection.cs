/*
 * Event handlers for the main form: reconnecting to detected boards, forwarding the shortcut
 * buttons to their menu items, loading a wizard setup solution, drawing the device list, unlocking
 * the EEPROM with Ctrl+U and showing the PLL tool labels. Most of the work goes through shared
 * static state: the register array and device handles in DevSelectForm.memory, and the device
 * lists, tags and input frequency in WizardForm. Flags such as fileOpenFlag, wizardSelectFlag,
 * dontCalculatePQR_Flag and resetPPMFlag are set to true just before a call and reset to false
 * after it. Writing a solution to a board follows a fixed order: back up the registers, select the
 * target device, then write the registers.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Drawing;

namespace CDCE949Project
{
    public partial class MainForm : Form

    {
        






      



        #region Events

        /// <summary>
        /// Rebuilds the device connection list: closes every open handle, rescans, then tries to
        /// select the item at index 4 again. Communication stays off and refreshingDevices stays
        /// true for the whole sequence, so code that checks them can tell that a refresh is
        /// running.
        /// </summary>
        private void refreshButton_Click(object sender, EventArgs e)
        {
           
            uint statusBit = 0;
            CommunicationInProcess(false);
            Program.mainForm.refreshingDevices = true;
            deviceBeforeRefresh = selectDeviceComboBox.SelectedIndex;
            try
            {
                // Setting SelectedIndex to 4 throws when the combo box has five items or fewer,
                // and the catch then picks a fallback selection.
                selectDeviceComboBox.SelectedIndex = 4;
            }
            catch 
            {
                // For example, if index 2 was selected before the refresh, the fallback selects 2
                // again; an earlier index of 4 or more falls back to 0.
                if (deviceBeforeRefresh < 4) selectDeviceComboBox.SelectedIndex = deviceBeforeRefresh;
                else selectDeviceComboBox.SelectedIndex = 0;
            }
            // numOfDevices still holds the count from the previous scan here, so these are the
            // handles opened before this refresh.
            for (int i = 1; i <= DevSelectForm.memory.numOfDevices; i++)
            {
                // Each pass closes the handle of device i, counted from 1.
                statusBit = DevSelectForm.memory.Close(ref DevSelectForm.memory.ftHandle[i]);
            }
            // The same text goes into all three forms' Fin boxes so that they stay equal after the
            // refresh.
            Program.mainForm.FinTextBox.Text = "27";
            Program.mainForm.directRegisterForm.FinTextBox.Text = "27";
            Program.mainForm.directRegisterForm.calculatorForm.FinTextBox.Text = "27";
            MemoryComunications.RefreshDevices();
            // The combo box items can change during RefreshDevices, so the index-4 selection is
            // tried again with the same fallback.
            try
            {
                selectDeviceComboBox.SelectedIndex = 4;
            }
            catch
            {
                if (deviceBeforeRefresh < 4) selectDeviceComboBox.SelectedIndex = deviceBeforeRefresh;
                else selectDeviceComboBox.SelectedIndex = 0;
            }
            CommunicationInProcess(true);
            Program.mainForm.refreshingDevices = false;
        }

        #region PLL Checkbox events

     


        /// <summary>
        /// These buttons only call PerformClick on the matching menu item, so a button and its menu
        /// entry run the same handler.
        /// </summary>
        private void bitViewerButton_Click(object sender, EventArgs e)
        {
            Program.mainForm.bitViewerToolStripMenuItem.PerformClick();
        }

        private void DirectButton_Click(object sender, EventArgs e)
        {
            Program.mainForm.directRegisterToolStripMenuItem.PerformClick();
        }

        private void wizardButton_Click(object sender, EventArgs e)
        {
           
           Program.mainForm.wizardToolStripMenuItem.PerformClick();
           
        }

       

        private void GoDefaultButton_Click(object sender, EventArgs e)
        {
            
           Program.mainForm.goDefaultToolStripMenuItem.PerformClick();
        }

        private void checksumButton_Click(object sender, EventArgs e)
        {
    
        Program.mainForm.checkSumCalculatorToolStripMenuItem.PerformClick();
        }

        /// <summary>
        /// Hides the form the first time it is shown; mainFormShow then stays 1, so later Shown
        /// events leave it visible.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            if (mainFormShow == 0) 
            {
                this.Hide();
                mainFormShow = 1;
            }
        }

        /// <summary>
        /// Loads the setup chosen in selectSetupDevComboBox: fills the device list, matches the
        /// signal source to the wizard frequency, applies the configuration to the register model
        /// and, if the form is visible and a board matches, offers to write the result to it.
        /// </summary>
        private void selectSetupDevComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // fileOpenFlag is true only while the list and registers are rebuilt below and is
            // reset to false before the write prompt.
            fileOpenFlag = true;
            devicesListBox.Items.Clear();
            for (int i = 0; i < WizardForm.deviceList[selectSetupDevComboBox.SelectedIndex].Length; i++)
            {                
                // String concatenation runs from left to right, and the bracketed sum is worked
                // out first. For an element value of 2 the text is "CDCE9", then "2", then 2*2+1 =
                // 5, giving "CDCE925".
                devicesListBox.Items.Add("CDCE9" + WizardForm.deviceList[selectSetupDevComboBox.SelectedIndex][i] + (((int)WizardForm.deviceList[selectSetupDevComboBox.SelectedIndex][i]) * 2 + 1));
            }
            // Selecting the first entry means the list must hold at least one device for the
            // chosen setup.
            devicesListBox.SelectedIndex = 0;
            if (Program.wizardForm != null)
            {
                wizardSelectFlag = true;
                // Below 32, even setup indexes pick source 0 and odd ones pick source 2; above 32,
                // source 2 is always picked. A fin of exactly 32.0 matches neither branch, so the
                // signal source and Fin boxes are left as they are.
                if (WizardForm.fin < 32.0D)
                {
                    if (((selectSetupDevComboBox.SelectedIndex % 2 == 0) || (selectSetupDevComboBox.SelectedIndex == 0)))
                    {
                        SignalSourceComboBox.SelectedIndex = 0;
                        Program.mainForm.FinTextBox.Text = WizardForm.fin.ToString();
                        Program.mainForm.directRegisterForm.FinTextBox.Text = WizardForm.fin.ToString();
                        Program.mainForm.directRegisterForm.calculatorForm.FinTextBox.Text = WizardForm.fin.ToString();
                    }
                    else
                    {
                        SignalSourceComboBox.SelectedIndex = 2;
                        Program.mainForm.FinTextBox.Text = WizardForm.fin.ToString();
                        Program.mainForm.directRegisterForm.FinTextBox.Text = WizardForm.fin.ToString();
                        Program.mainForm.directRegisterForm.calculatorForm.FinTextBox.Text = WizardForm.fin.ToString();
                    }
                }
                else if (WizardForm.fin > 32.0)
                {
                    SignalSourceComboBox.SelectedIndex = 2;
                    Program.mainForm.FinTextBox.Text = WizardForm.fin.ToString();
                    Program.mainForm.directRegisterForm.FinTextBox.Text = WizardForm.fin.ToString();
                    Program.mainForm.directRegisterForm.calculatorForm.FinTextBox.Text = WizardForm.fin.ToString();
                }
            }
            
            // The configuration is applied for the setup index and the list entry selected above;
            // the refresh and sync calls after it then rebuild the outputs, the main controls and
            // the bit viewer from the new register values.
            WizardForm.setupSelectionForm.chooseConfiguration(WizardForm.deviceList, selectSetupDevComboBox.SelectedIndex, devicesListBox.SelectedIndex);
            Program.mainForm.RefreshOutputs();
            // dontCalculatePQR_Flag is true only during this sync and is reset to false right
            // after it.
            dontCalculatePQR_Flag = true;
            Program.mainForm.SyncMainWithRegisters(ref DevSelectForm.memory.register);
            dontCalculatePQR_Flag = false;
            Program.mainForm.bitViewerForm.RefreshAllBits();
            fileOpenFlag = false;
            wizardSelectFlag = false;
            // The detection prompt and the write only run while this form is visible.
            if (this.Visible == true)
            {
                int index = 0;
                // The combo box needs more than four items before the scan runs. The scan compares
                // the first seven characters of each item, while the loop over indexes 0 to 3
                // compares characters 8 to 14.
                if (Program.mainForm.selectDeviceComboBox.Items.Count > 4)
                {
                    for (int i = 0; i < Program.mainForm.selectDeviceComboBox.Items.Count; i++)
                    {
                        // Each matching item asks the user separately. A later No sets
                        // writeSolutionToEVM back to false even if an earlier Yes had set it to
                        // true.
                        if (Program.mainForm.devicesListBox.SelectedItem.ToString() == Program.mainForm.selectDeviceComboBox.Items[i].ToString().Substring(0, 7))
                        {
                            if (System.Windows.Forms.MessageBox.Show((Program.mainForm.selectDeviceComboBox.Items[i].ToString().Substring(0, 7) + "detected, would you like to write solution to EVM?"), "Message", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                index = i;
                                WizardForm.setupSelectionForm.writeSolutionToEVM = true;
                            }
                            else
                            {
                                WizardForm.setupSelectionForm.writeSolutionToEVM = false;
                                // On No, the item among the first four whose characters 8 to 14
                                // name the chosen device is selected, and nothing is written.
                                for (int j = 0; j < 4; j++)
                                {
                                    if (Program.mainForm.devicesListBox.SelectedItem.ToString() == Program.mainForm.selectDeviceComboBox.Items[j].ToString().Substring(8, 7)) Program.mainForm.selectDeviceComboBox.SelectedIndex = j;
                                }
                            }
                        }
                    }
                }
                // Before writing, registers 1 to N are copied to backupRegisters[0..N-1], where N
                // is 31, 47, 63 or 79 depending on the device name; register 0 is not copied. Any
                // other name leaves the previous backup in place.
                if (WizardForm.setupSelectionForm.writeSolutionToEVM == true)
                {
                    switch (devicesListBox.SelectedItem.ToString())
                    {
                        case "CDCE913":
                            DevSelectForm.backupRegisters = new UInt32[31];
                            for (int j = 1; j <= 31; j++)
                            {
                                DevSelectForm.backupRegisters[j - 1] = DevSelectForm.memory.register[j];
                            }
                            break;
                        case "CDCE925":
                            DevSelectForm.backupRegisters = new UInt32[47];
                            for (int j = 1; j <= 47; j++)
                            {
                                DevSelectForm.backupRegisters[j - 1] = DevSelectForm.memory.register[j];
                            }
                            break;
                        case "CDCE937":
                            DevSelectForm.backupRegisters = new UInt32[63];
                            for (int j = 1; j <= 63; j++)
                            {
                                DevSelectForm.backupRegisters[j - 1] = DevSelectForm.memory.register[j];
                            }
                            break;
                        case "CDCE949":
                            DevSelectForm.backupRegisters = new UInt32[79];
                            for (int j = 1; j <= 79; j++)
                            {
                                DevSelectForm.backupRegisters[j - 1] = DevSelectForm.memory.register[j];
                            }
                            break;
                    }
                    // index stays 0 unless a Yes answer stored the position of the matching item.
                    Program.mainForm.selectDeviceComboBox.SelectedIndex = index;
                    Program.mainForm.WriteRegistersToEVM();
                    WizardForm.setupSelectionForm.writeSolutionToEVM = false;
                }

                // Each tool label is hidden when its PLL group box is not visible, matching the
                // rule the VisibleChanged handlers keep.
                if (!pLL1GroupBox.Visible) PLL1ToolLabel.Visible = false;
                if (!pLL2GroupBox.Visible) PLL2ToolLabel.Visible = false;
                if (!pLL3GroupBox.Visible) PLL3ToolLabel.Visible = false;
                if (!pLL4GroupBox.Visible) PLL4ToolLabel.Visible = false;
            }
        }

        /// <summary>
        /// Applies the chosen setup solution like the selection handler does, but always with
        /// wizardSelectFlag set, and on a Yes answer it uses backUpSetup before writing the
        /// registers.
        /// </summary>
        private void goButton_Click(object sender, EventArgs e)
        {
            wizardSelectFlag = true;
           
            // Items in DevSelectComboBox are expected to hold two seven-character device names, at
            // characters 0 and 8. Each switch copies registers 1 to N into a fresh backup array
            // whose size depends on the device.
            switch (Program.mainForm.devSelectForm.DevSelectComboBox.SelectedItem.ToString().Substring(8, 7))
            {
                case "CDCE913":
                    DevSelectForm.backupRegisters = new UInt32[31];
                    for (int j = 1; j <= 31; j++)
                    {
                        DevSelectForm.backupRegisters[j - 1] = DevSelectForm.memory.register[j];
                    }
                    break;
                case "CDCE925":
                    DevSelectForm.backupRegisters = new UInt32[47];
                    for (int j = 1; j <= 47; j++)
                    {
                        DevSelectForm.backupRegisters[j - 1] = DevSelectForm.memory.register[j];                        
                    }
                    break;
                case "CDCE937":
                    DevSelectForm.backupRegisters = new UInt32[63];
                    for (int j = 1; j <= 63; j++)
                    {
                        DevSelectForm.backupRegisters[j - 1] = DevSelectForm.memory.register[j];
                    }
                    break;
                case "CDCE949":
                    DevSelectForm.backupRegisters = new UInt32[79];
                    for (int j = 1; j <= 79; j++)
                    {
                        DevSelectForm.backupRegisters[j - 1] = DevSelectForm.memory.register[j];
                    }
                    break;
            }
            // When both names match a case, this second switch runs last, so its copy becomes the
            // backup that is kept.
            switch (Program.mainForm.devSelectForm.DevSelectComboBox.SelectedItem.ToString().Substring(0, 7))
            {
                case "CDCE913":
                    DevSelectForm.backupRegisters = new UInt32[31];
                    for (int j = 1; j <= 31; j++)
                    {
                        DevSelectForm.backupRegisters[j - 1] = DevSelectForm.memory.register[j];
                    }
                    break;
                case "CDCE925":
                    DevSelectForm.backupRegisters = new UInt32[47];
                    for (int j = 1; j <= 47; j++)
                    {
                        DevSelectForm.backupRegisters[j - 1] = DevSelectForm.memory.register[j];
                    }
                    break;
                case "CDCE937":
                    DevSelectForm.backupRegisters = new UInt32[63];
                    for (int j = 1; j <= 63; j++)
                    {
                        DevSelectForm.backupRegisters[j - 1] = DevSelectForm.memory.register[j];
                    }
                    break;
                case "CDCE949":
                    DevSelectForm.backupRegisters = new UInt32[79];
                    for (int j = 1; j <= 79; j++)
                    {
                        DevSelectForm.backupRegisters[j - 1] = DevSelectForm.memory.register[j];
                    }
                    break;
            }
            // Selects the item among the first four whose characters 8 to 14 equal the chosen
            // device name; if none matches, the selection stays as it is.
            for (int i = 0; i < 4; i++)
            {
                if (devicesListBox.SelectedItem.ToString() == selectDeviceComboBox.Items[i].ToString().Substring(8, 7)) selectDeviceComboBox.SelectedIndex = i;
            }
            WizardForm.setupSelectionForm.chooseConfiguration(WizardForm.deviceList, selectSetupDevComboBox.SelectedIndex, devicesListBox.SelectedIndex);
            // The register model is synced while wizardSelectFlag is still true; the flag is
            // cleared only after the sync.
            SyncMainWithRegisters(ref DevSelectForm.memory.register);
            wizardSelectFlag = false;
            int index = 0;
            if (Program.mainForm.selectDeviceComboBox.Items.Count > 4)
            {
                for (int i = 0; i < Program.mainForm.selectDeviceComboBox.Items.Count; i++)
                {
                    if (Program.mainForm.devicesListBox.SelectedItem.ToString() == Program.mainForm.selectDeviceComboBox.Items[i].ToString().Substring(0, 7))
                    {
                        if (System.Windows.Forms.MessageBox.Show("Device detected, would you like to write solution to EVM?", "Message", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                        {
                            index = i;
                            WizardForm.setupSelectionForm.writeSolutionToEVM = true;
                        }
                        else
                        {
                            WizardForm.setupSelectionForm.writeSolutionToEVM = false;
                            for (int j = 0; j < 4; j++)
                            {
                                if (Program.mainForm.devicesListBox.SelectedItem.ToString() == Program.mainForm.selectDeviceComboBox.Items[j].ToString().Substring(8, 7)) Program.mainForm.selectDeviceComboBox.SelectedIndex = j;
                            }
                        }
                    }
                }
            }
            if (WizardForm.setupSelectionForm.writeSolutionToEVM == true)
            {
                // The backup is taken before the selection moves to the detected board at index,
                // and then the registers are written to that board.
                Program.mainForm.backUpSetup();
                Program.mainForm.selectDeviceComboBox.SelectedIndex = index;
                Program.mainForm.WriteRegistersToEVM(); 
                WizardForm.setupSelectionForm.writeSolutionToEVM = false;
            }
           
        }

        /// <summary>
        /// Owner-draws each device entry and shows the description from WizardForm.deviceTags
        /// beside the entry that is selected.
        /// </summary>
        private void devicesListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // An Index of -1 comes with an empty list, and there is no item to draw for it.
            if (e.Index < 0) return;
            // Draw the background of the ListBox control for each item.
            string s = devicesListBox.GetItemText(devicesListBox.Items[e.Index]);
            
            e.DrawBackground();
            using (SolidBrush sb = new SolidBrush(e.ForeColor))
            {
                e.Graphics.DrawString(s, e.Font, sb, e.Bounds);
            }
            
            // Show the device description next to the selected item.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                // The tag is looked up by setup index and then by item index, so deviceTags must
                // follow the same layout as deviceList. The Length check covers only an empty
                // outer array. The tooltip is placed at the bottom-right corner of the item.
                if (WizardForm.deviceTags.Length != 0) toolTip.Show(WizardForm.deviceTags[selectSetupDevComboBox.SelectedIndex][e.Index], devicesListBox, e.Bounds.Right, e.Bounds.Bottom);
                
            }
            else
            {
                // Drawing an entry that is not selected hides the tooltip.
                toolTip.Hide(devicesListBox);
            }
           
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Hides the tooltip when the pointer leaves the list, since the draw handler only hides it
        /// when an item is redrawn.
        /// </summary>
        private void devicesListBox_MouseLeave(object sender, EventArgs e)
        {
            toolTip.Hide(devicesListBox);
        }

        private void fileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Program.mainForm.conexionPictureBox.Focus();
        }

        private void ControlComboBox_MouseClick(object sender, MouseEventArgs e)
        {
            // Mouse clicks and key presses set the same flag, so either way of using the combo box
            // sets it; nothing shown here resets it.
            Program.mainForm.controlLineSelectionFlag = true;
        }

        private void ControlComboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            Program.mainForm.controlLineSelectionFlag = true;
        }

        private void resetPPMButton_Click(object sender, EventArgs e)
        {
            // resetPPMFlag is true only for the duration of this RefreshOutputs call.
            resetPPMFlag = true;
            RefreshOutputs();
            resetPPMFlag = false;
        }

        /// <summary>
        /// Any exception thrown by backUpSetup is ignored, so the click goes ahead even when no
        /// backup was taken.
        /// </summary>
        private void selectDeviceComboBox_Click(object sender, EventArgs e)
        {
            try
            {
                backUpSetup();
                
            }
            catch { }
        }
  
        private void MainForm_Load(object sender, EventArgs e)
        {
            // KeyPreview makes the form receive key events before the focused control does, so the
            // Ctrl+U shortcut works wherever focus is.
            this.KeyPreview = true;
            this.KeyUp += new KeyEventHandler(mainForm_Up);
        }

        //Ctrl+U unlocks the EEPROM
        private void mainForm_Up(object sender, KeyEventArgs e)
        {
            // Despite its name, statusBit holds the register values that are read and written back
            // below.
            UInt32 statusBit = 0;

            // Only the Ctrl+U combination is handled; Ctrl+Shift+U or Ctrl+Alt+U give other
            // Modifiers and are ignored. KeyCode is the key without its modifiers (under Mono,
            // KeyValue carries the Ctrl bit too), and it matches a lower-case press as well.
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.U)
            {
                if (System.Windows.Forms.MessageBox.Show("Hotkey Ctrl+U pressed, do you want to unlock the EEPROM?", "Message", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    // The lock check boxes are cleared and enabled on both this form and the
                    // direct register form, so the two forms show the same state.
                    eEPROMLockCheckBox.Checked = false;
                    eEPROMLockCheckBox.Enabled = true;
                    directRegisterForm.eEPROMLockCheckBox.Checked = false;
                    directRegisterForm.eEPROMLockCheckBox.Enabled = true;

                    //also the eeproms will be unlocked in case we need to store a solution in eeprom
                    DevSelectForm.memory.ReadRegisterFromEVM(0x01, ref statusBit, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    // Masking with 0xDF clears only bit 5 and keeps the other bits; for example
                    // 0x3F becomes 0x1F.
                    statusBit = statusBit & 0xDF;
                    DevSelectForm.memory.WriteRegisterToEVM(0x01, statusBit, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

                    // This register is written directly, without reading it first.
                    DevSelectForm.memory.WriteRegisterToEVM(0x00, 0x2D, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

                    DevSelectForm.memory.ReadRegisterFromEVM(0x06, ref statusBit, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    // Clearing bit 0 and then adding 1 always leaves bit 0 set; for example 0x40
                    // becomes 0x41, and 0x41 stays 0x41.
                    statusBit = (statusBit & 0xFE)+1;
                    DevSelectForm.memory.WriteRegisterToEVM(0x06, statusBit, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
            }
        }

        /// <summary>
        /// Together, the EnabledChanged and VisibleChanged handlers keep each PLL tool label
        /// visible only while its group box is visible and disabled. An enable change on a hidden
        /// group box is ignored, because that group's label is already hidden.
        /// </summary>
        private void pLL1GroupBox_EnabledChanged(object sender, EventArgs e)
        {
            if (pLL1GroupBox.Visible)
            {
                if (!pLL1GroupBox.Enabled) PLL1ToolLabel.Visible = true;
                else PLL1ToolLabel.Visible = false;
            }
        }

        private void pLL2GroupBox_EnabledChanged(object sender, EventArgs e)
        {
            if (pLL2GroupBox.Visible)
            {
                if (!pLL2GroupBox.Enabled) PLL2ToolLabel.Visible = true;
                else PLL2ToolLabel.Visible = false;
            }
        }

        private void pLL3GroupBox_EnabledChanged(object sender, EventArgs e)
        {
            if (pLL3GroupBox.Visible)
            {
                if (!pLL3GroupBox.Enabled) PLL3ToolLabel.Visible = true;
                else PLL3ToolLabel.Visible = false;
            }
        }

        private void pLL4GroupBox_EnabledChanged(object sender, EventArgs e)
        {
            if (pLL4GroupBox.Visible)
            {
                if (!pLL4GroupBox.Enabled) PLL4ToolLabel.Visible = true;
                else PLL4ToolLabel.Visible = false;
            }
        }

        /// <summary>
        /// Hiding a group box also hides its label. When the group box is shown again, its label
        /// appears only if the group box is disabled.
        /// </summary>
        private void pLL1GroupBox_VisibleChanged(object sender, EventArgs e)
        {
            if (!pLL1GroupBox.Visible) PLL1ToolLabel.Visible = false;
            else
            {
                if (!pLL1GroupBox.Enabled) PLL1ToolLabel.Visible = true;
                else PLL1ToolLabel.Visible = false;
            }
        }

        private void pLL2GroupBox_VisibleChanged(object sender, EventArgs e)
        {
            if (!pLL2GroupBox.Visible) PLL2ToolLabel.Visible = false;
            else
            {
                if (!pLL2GroupBox.Enabled) PLL2ToolLabel.Visible = true;
                else PLL2ToolLabel.Visible = false;
            }
        }

        private void pLL3GroupBox_VisibleChanged(object sender, EventArgs e)
        {
            if (!pLL3GroupBox.Visible) PLL3ToolLabel.Visible = false;
            else
            {
                if (!pLL3GroupBox.Enabled) PLL3ToolLabel.Visible = true;
                else PLL3ToolLabel.Visible = false;
            }
        }

        private void pLL4GroupBox_VisibleChanged(object sender, EventArgs e)
        {
            if (!pLL4GroupBox.Visible) PLL4ToolLabel.Visible = false;
            else
            {
                if (!pLL4GroupBox.Enabled) PLL4ToolLabel.Visible = true;
                else PLL4ToolLabel.Visible = false;
            }
        }
        #endregion
        #endregion
    }
}
