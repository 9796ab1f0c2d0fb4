/*
 * Copies the selected device's register values out to the board one register at a time, then tries
 * to recover if the link fails. It first loads the form's controls into the register array, then
 * writes registers 0 to 79 in order, holding back registers 1 and 6 until the end, and advances
 * the progress bar as it goes. The first failed write while a connection is reported stops the
 * remaining loop writes. On failure it warns the user, closes the device handles, resets the three
 * input-frequency boxes to 27 and refreshes the device list.
 */
using System;
using System.Windows.Forms;

namespace CDCE949Project
{
    public partial class MainForm : Form
    {
        public void WriteRegistersToEVM()
        {
            UInt32 error = 0;

            // The maximum of 80 matches the 80 registers. The bar is set to the register index, so
            // it tops out at 79.
            progressBar1.Maximum = 80;
            // The flag is raised only around the sync call and cleared right after it, so it
            // affects only what runs during that call.
            dontCalculatePQR_Flag = true;
            SyncMainWithRegisters(ref DevSelectForm.memory.register);
            dontCalculatePQR_Flag = false;

            Boolean commErrorFlag = false;
            // write registers 0-15, except 1 (I2C address) and 6.
            for (int i = 0; i < 16; i++)
            {
                // Once an error is flagged, the rest of this loop and all later loops do nothing,
                // but each still runs to its end.
                if (!commErrorFlag && (i != 1 && i != 6))
                {
                    error = DevSelectForm.memory.WriteRegisterToEVM(i, DevSelectForm.memory.register[i],
                                                    ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    progressBar1.Value = i;
                    showStatusText("Writing");
                    // An error counts only while the connection flag is set. With that flag false,
                    // nonzero results are ignored and writing goes on.
                    if (error != 0 && DevSelectForm.memory.connection)
                    {
                        commErrorFlag = true;
                    }
                }
            }
            // write registers 16-31
            for (int i = 16; i < 32; i++)
            {
                if (!commErrorFlag)
                {
                    error = DevSelectForm.memory.WriteRegisterToEVM(i, DevSelectForm.memory.register[i],
                                                    ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    progressBar1.Value = i;
                    showStatusText("Writing");
                    if (error != 0 && DevSelectForm.memory.connection)
                    {
                        commErrorFlag = true;
                    }
                }
            }
            // write registers 32-47
            for (int i = 32; i < 48; i++)
            {
                if (!commErrorFlag)
                {
                    error = DevSelectForm.memory.WriteRegisterToEVM(i, DevSelectForm.memory.register[i],
                                                    ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    progressBar1.Value = i;
                    showStatusText("Writing");
                    if (error != 0 && DevSelectForm.memory.connection)
                    {
                        commErrorFlag = true;
                    }
                }
            }
            // write registers 48-63
            for (int i = 48; i < 64; i++)
            {
                if (!commErrorFlag)
                {
                    error = DevSelectForm.memory.WriteRegisterToEVM(i, DevSelectForm.memory.register[i],
                                                    ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    progressBar1.Value = i;
                    showStatusText("Writing");
                    if (error != 0 && DevSelectForm.memory.connection)
                    {
                        commErrorFlag = true;
                    }
                }
            }
            // write registers 64-79
            for (int i = 64; i < 80; i++)
            {
                if (!commErrorFlag)
                {
                    error = DevSelectForm.memory.WriteRegisterToEVM(i, DevSelectForm.memory.register[i],
                                                    ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    progressBar1.Value = i;
                    showStatusText("Writing");
                    if (error != 0 && DevSelectForm.memory.connection && !commErrorFlag)
                    {
                        commErrorFlag = true;
                    }
                }
            }
            // Register 1 is written after all the loops, even when an earlier write has already
            // failed.
            error = DevSelectForm.memory.WriteRegisterToEVM(1, DevSelectForm.memory.register[1],
                                            ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            if (error != 0 && DevSelectForm.memory.connection)
            {
                commErrorFlag = true;
            }
            // The code keeps bits 3 to 7 of the stored slave address and puts bits 0 and 1 of
            // register 1 into bits 1 and 2. For example, 0xD8 with register 1 = 3 becomes 0xD8 + 6
            // = 0xDE, and any old bit 0 is cleared.
            DevSelectForm.memory.slaveAddress[DevSelectForm.memory.deviceIndex] =
                (DevSelectForm.memory.slaveAddress[DevSelectForm.memory.deviceIndex] & 0xF8) + ((DevSelectForm.memory.register[1] & 3) << 1);

            // Register 6 is written last, also whatever the error flag says.
            error = DevSelectForm.memory.WriteRegisterToEVM(6, DevSelectForm.memory.register[6],
                                            ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            if (error != 0 && DevSelectForm.memory.connection)
            {
                commErrorFlag = true;
            }

            if (commErrorFlag)
            {
                MessageBox.Show("Communication is not possible. Check board connection or if SPICON is active, then to re-start the communication set Vddout to GND (i.e. JP45 connected).");

                error = 0;
                // Close the connection.
                Program.mainForm.CommunicationInProcess(false);
                // The index selected before the refresh is saved here so the catch blocks below
                // can fall back to it.
                Program.mainForm.refreshingDevices = true;
                Program.mainForm.deviceBeforeRefresh = Program.mainForm.selectDeviceComboBox.SelectedIndex;
                try
                {
                    // Index 4 may not exist in the list, and setting it then throws. The catch
                    // falls back to the saved index if it is below 4, otherwise to 0. For example,
                    // a saved 2 stays 2, and a saved 5 becomes 0.
                    Program.mainForm.selectDeviceComboBox.SelectedIndex = 4;
                }
                catch
                {
                    if (Program.mainForm.deviceBeforeRefresh < 4) Program.mainForm.selectDeviceComboBox.SelectedIndex = Program.mainForm.deviceBeforeRefresh;
                    else Program.mainForm.selectDeviceComboBox.SelectedIndex = 0;
                }
                // The count starts at 1 and runs to numOfDevices inclusive, so ftHandle entry 0 is
                // not closed by this loop.
                for (int i = 1; i <= DevSelectForm.memory.numOfDevices; i++)
                {
                    // Each pass closes the handle of device i, counted from 1.
                    error = DevSelectForm.memory.Close(ref DevSelectForm.memory.ftHandle[i]);
                }
                // Reset the frequency to its default (which is 27 MHz)
                Program.mainForm.FinTextBox.Text = "27";
                // The same value is written to the register form and the calculator form so that
                // all three boxes agree.
                Program.mainForm.directRegisterForm.FinTextBox.Text = "27";
                Program.mainForm.directRegisterForm.calculatorForm.FinTextBox.Text = "27";
                MemoryComunications.RefreshDevices();
                try
                {
                    // The same selection is tried again because the refresh may have changed the
                    // list.
                    Program.mainForm.selectDeviceComboBox.SelectedIndex = 4;
                }
                catch
                {
                    if (Program.mainForm.deviceBeforeRefresh < 4) Program.mainForm.selectDeviceComboBox.SelectedIndex = Program.mainForm.deviceBeforeRefresh;
                    else Program.mainForm.selectDeviceComboBox.SelectedIndex = 0;
                }
                // Communication is re-enabled and the refreshing flag is cleared only after the
                // selection has settled.
                Program.mainForm.CommunicationInProcess(true);
                Program.mainForm.refreshingDevices = false;
                // Whether index 4 ended up selected decides which status message the user sees.
                if (Program.mainForm.selectDeviceComboBox.SelectedIndex == 4) Program.mainForm.statusLabel.Text = "Refresh Complete";
                else Program.mainForm.statusLabel.Text = "Connection Lost";
            }

            // The progress bar is cleared whether the writes succeeded or not. "Writing Complete"
            // is shown only on success.
            progressBar1.Value = 0;
            if (!commErrorFlag)
                statusLabel.Text = "Writing Complete";
            statusCounter = 0;
        }
    }
}
