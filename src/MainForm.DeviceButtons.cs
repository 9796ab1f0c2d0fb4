using System;
using System.Windows.Forms;
using System.Management;
using ZedGraph;
using Label = System.Windows.Forms.Label;

namespace CDCE949Project
{
    public partial class MainForm : Form
    {


        private void selectDeviceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            string portNum = "";
            string busNum = "";

            // 0 means no form has claimed the device change, so this form claims it. The claim is
            // made before the sibling combo boxes are synced, and it is reset to 0 at the end of
            // the handler.
            if (Program.mainForm.DevSelect_WichForm == 0)
                Program.mainForm.DevSelect_WichForm = Program.mainForm.MainForm_selected;

            Program.mainForm.devSelectForm.DevSelectComboBox.SelectedIndex =
                    selectDeviceComboBox.SelectedIndex;
            directRegisterForm.DevSelectComboBox.SelectedIndex =
                    selectDeviceComboBox.SelectedIndex;

            if (Program.mainForm.DevSelect_WichForm == Program.mainForm.MainForm_selected)
                {
                if (!WizardForm.setupSelectionForm.writeSolutionToEVM)
                    {
                    // Only ask when the main form is showing and no refresh, wizard or file-open
                    // flow is running. Otherwise the device values are loaded without a prompt.
                    if (Program.mainForm.Visible == true
                            && Program.mainForm.devSelectForm.Visible == false
                            && Program.mainForm.refreshingDevices == false
                            && Program.mainForm.wizardSelectFlag == false
                            && Program.mainForm.fileOpenFlag == false)
                        {
                        Program.mainForm.keepValues =
                                MessageBox.Show(
                                "What would you like to do? \n\n" +
                                "     Yes - Keep currently displayed values. \n" +
                                "     No - Load device values.",
                                "Message", MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question);
                        }
                    else
                        {
                        Program.mainForm.keepValues = DialogResult.No;
                        }
                    }
                else
                    {
                    // When a solution is being written to the EVM, the values on screen always
                    // win.
                    Program.mainForm.keepValues = DialogResult.Yes;
                    }

                DevSelectForm.memory.deviceIndex = (uint)selectDeviceComboBox.SelectedIndex;
                // Needs an item text of at least 7 characters, and 19 when it is not "(Local)"
                // (Substring(18,1)); shorter text throws ArgumentOutOfRangeException. "(Local)" is
                // exactly 7 characters, and a local device always uses bus "0".
                portNum = selectDeviceComboBox.SelectedItem.ToString().Substring(0,7);

                if (portNum != "(Local)")
                    busNum = selectDeviceComboBox.SelectedItem.ToString().Substring(18,1);
                else
                    busNum = "0";

                Program.mainForm.devSelectForm.CheckConnection(portNum,busNum);

                if ((Program.mainForm.Visible == true)
                        || (WizardForm.setupSelectionForm.writeSolutionToEVM))
                    {
                    string connectedName;
                    connectedName =
                            Program.mainForm.devSelectForm.DevSelectComboBox.SelectedItem.ToString().Substring(0,7);
                    Program.mainForm.directRegisterForm.DevSelectComboBox.SelectedIndex =
                            Program.mainForm.devSelectForm.DevSelectComboBox.SelectedIndex;

                    DevSelectForm.chooseConfiguration(connectedName);

                    if (DevSelectForm.memory.connection)
                        {
                        // Snapshot of the values on screen, taken only after a successful
                        // connection to the newly selected device.
                        Program.mainForm.lastFVCO1 = Program.mainForm.fVCO1TextBox.Text;
                        Program.mainForm.lastFVCO2 = Program.mainForm.fVCO2TextBox.Text;
                        Program.mainForm.lastFVCO3 = Program.mainForm.fVCO3TextBox.Text;
                        Program.mainForm.lastFVCO4 = Program.mainForm.fVCO4TextBox.Text;
                        Program.mainForm.lastN1 = Program.mainForm.n1Label.Text;
                        Program.mainForm.lastN2 = Program.mainForm.n2Label.Text;
                        Program.mainForm.lastN3 = Program.mainForm.n3Label.Text;
                        Program.mainForm.lastN4 = Program.mainForm.n4Label.Text;
                        Program.mainForm.lastM1 = Program.mainForm.m1Label.Text;
                        Program.mainForm.lastM2 = Program.mainForm.m2Label.Text;
                        Program.mainForm.lastM3 = Program.mainForm.m3Label.Text;
                        Program.mainForm.lastM4 = Program.mainForm.m4Label.Text;
                        Program.mainForm.lastFin = Program.mainForm.FinTextBox.Text;
                        }
                    }

                if (Program.mainForm.directRegisterForm.Visible == true)
                    Program.mainForm.devSelectForm.DevSelectButton.PerformClick();

                // resetPPMFlag is true only for the duration of this RefreshOutputs call.
                Program.mainForm.resetPPMFlag = true;
                Program.mainForm.RefreshOutputs();
                Program.mainForm.resetPPMFlag = false;
                Program.mainForm.DevSelect_WichForm = 0;
                // A live update pushes the registers only when the user chose to keep the
                // displayed values. Loaded device values are not written back.
                if (Program.mainForm.lifeUpdateCheckBox.Checked)
                    if (Program.mainForm.keepValues == DialogResult.Yes) Program.mainForm.WriteRegistersToEVM();
            }
        }

        private void readButton_Click(object sender, EventArgs e)
        {
            // Reload order: device map, then the direct-register form, the main form, bit viewer
            // and outputs. Each step reads what the previous one filled in.
            if (DevSelectForm.memory.connection)
                {
                CommunicationInProcess(false);
                DevSelectForm.RefreshMap();
                Program.mainForm.directRegisterForm.LoadRegistersDirectForm();
                Program.mainForm.LoadRegistersInForm();
                Program.mainForm.bitViewerForm.RefreshAllBits();
                Program.mainForm.RefreshOutputs();
                CommunicationInProcess(true);
                }
            else
                {
                    Program.mainForm.statusLabel.Text = "Device not detected";
                }
        }

        private void writeButton_Click(object sender, EventArgs e)
        {
            CommunicationInProcess(false);
            WriteRegistersToEVM();
            CommunicationInProcess(true);
        }

        private void eEPROmWriteButton_Click(object sender, EventArgs e)
        {
            // Captured before the lock dialog, so a lock applied during this call still reports
            // "saved". flag is true only if the lock box was already disabled on entry.
            bool flag = true;
            if (Program.mainForm.eEPROMLockCheckBox.Enabled) flag = false;
            if (DevSelectForm.memory.connection)
                {
                CommunicationInProcess(false);
                if (directRegisterForm.powerDownModeCheckBox.Checked)
                    {
                    directRegisterForm.powerDownModeCheckBox.Checked = false;
                    DialogResult power_down_solution_eeprom_burn;
                    power_down_solution_eeprom_burn = MessageBox.Show(
                        "The PWND bit is set to one or the Y1-State0/1 set to 00. " +
                        "This cannot be written to the EEPROM " +
                        "\n\nPlease select what to do: " +
                        "\n\n   YES. Y1 disabled to 3-state. " +
                        "\n   NO. Y1 disabled to low. " +
                        "\n   CANCEL. Y1 enabled (normal operation). "+"\n","Message",
                        MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
                    // The dialog result picks output1Button.status (Yes 1, No 2, Cancel 3).
                    // output1Button_Click then applies that Y1 state.
                    if(power_down_solution_eeprom_burn == DialogResult.Yes)
                        {
                        output1Button.status = 1;
                        }
                    if (power_down_solution_eeprom_burn == DialogResult.No)
                        {
                        output1Button.status = 2;
                        }
                    if (power_down_solution_eeprom_burn == DialogResult.Cancel)
                        {
                        output1Button.status = 3;
                        }
                    Program.mainForm.output1Button_Click(Program.mainForm.output1Button,e);
                    }
                DevSelectForm.memory.WriteBitRegisterToMemory(0, 6, false);
                DevSelectForm.memory.WriteRegisterToEVM(6, DevSelectForm.memory.register[6], ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                DevSelectForm.memory.WriteBitRegisterToMemory(0, 6, true);
                UInt32 register = 0;
                // The permanent-lock confirmation is shown only when one of the two forms is
                // visible.
                if (this.Visible || directRegisterForm.Visible)
                    {
                    if (eEPROMLockCheckBox.Checked && eEPROMLockCheckBox.Enabled)
                        {
                        if (MessageBox.Show("EELOCK bit is set to ‘1’. The device will be PERMANENTLY " +
                                "LOCKED after writing to the EEPROM. " +
                                "\n\nClick OK to proceed " +
                                "\nClick Cancel to write to EEPROM " +
                                "and turn off the EELOCK bit.", "Confirm"
                                , MessageBoxButtons.OKCancel) == DialogResult.OK)
                            {
                            eEPROMLockCheckBox.Checked = true;
                            eEPROMLockCheckBox.Enabled = false;
                            directRegisterForm.eEPROMLockCheckBox.Checked = true;
                            directRegisterForm.eEPROMLockCheckBox.Enabled = false;
                            DevSelectForm.memory.ReadRegisterFromEVM(1, ref register, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            // Read-modify-write that sets bit 5 (EELOCK) of register 1. Clearing
                            // the bit first makes the addition act like an OR, e.g. 0x0A becomes
                            // 0x2A and 0x2A stays 0x2A.
                            register = (register & 0xDF) + 0x20;
                            DevSelectForm.memory.WriteRegisterToEVM(1, register, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]); //write EELOCK
                            }
                        else
                            {
                            eEPROMLockCheckBox.Checked = false;
                            eEPROMLockCheckBox.Enabled = true;
                            directRegisterForm.eEPROMLockCheckBox.Checked = false;
                            directRegisterForm.eEPROMLockCheckBox.Enabled = true;
                            }
                        }
                    }
                WriteRegistersToEVM();
                UInt32 registerspi = 0;
                DevSelectForm.memory.ReadRegisterFromEVM(2, ref registerspi,
                        ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]); //reading SPICON
                DevSelectForm.memory.ReadRegisterFromEVM(6, ref register,
                        ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]); //reading R6
                // Sets bit 0 of R6 on the device, keeping the other low bits, e.g. 0x10 becomes
                // 0x11.
                register = (register & 0xFE) + 1;
                DevSelectForm.memory.WriteRegisterToEVM(6, register,
                        ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                // Bit 6 (0x40) of register 2 marks SPICON as active. Without it, SPICON counts as
                // active only if reading register 1 returns 0.
                if ((registerspi & 0x40) == 0x40) DevSelectForm.memory.SPICONActiveInDevice = true;
                else
                    {
                    DevSelectForm.memory.SPICONActiveInDevice = true;
                    if (DevSelectForm.memory.ReadRegisterFromEVM(1, ref registerspi,
                            ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]) != 0) DevSelectForm.memory.SPICONActiveInDevice = false;
                    }
                DevSelectForm.memory.WriteBitRegisterToMemory(0, 6, false);
                DevSelectForm.memory.WriteRegisterToEVM(6, DevSelectForm.memory.register[6], ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                if (!flag) MessageBox.Show("Internal Configuration Register saved to EEPROM");
                else MessageBox.Show("EEPROM Locked, Internal Configuration Register not saved");
                CommunicationInProcess(true);
                }
        }
    }
}
