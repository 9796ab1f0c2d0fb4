/*
 * Keeps remembered field values, the status label, the register backup and the slave address in
 * step with the device editor. updateLastValues and SaveLastValues copy text from MainForm and
 * directRegisterForm text boxes into last* fields, either for one PLL or for all of them.
 * backUpSetup copies the register image held in DevSelectForm.memory into
 * DevSelectForm.backupRegisters, sized by the device picked in selectDeviceComboBox. The
 * slave-address handlers read register 1 from memory, merge the typed value into its low bits,
 * write it back, refresh the bit viewer and, when live update is on, send it to the board.
 * showStatusText animates a dotted status label, and CommunicationInProcess switches the
 * read/write buttons on both forms together.
 */
using System;
using System.Windows.Forms;
using System.Management;
using System.Timers;
using CDCE949Project.Properties;

namespace CDCE949Project
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Static, so one value is shared by every MainForm instance; it starts at 0 and nothing in
        /// this file reads or changes it.
        /// </summary>
        public static int mainFormShow = 0;

        /// <summary>
        /// Snapshots the current text of one PLL's direct-register boxes, and of that PLL's
        /// main-form FVCO, M and N boxes, into the matching last* fields. PLLNumber 1 to 4 picks
        /// the PLL and PLLDirectNumber 0 or 1 picks the register set. PLLNumber 5 matches every
        /// block, so all eight sets are saved. Any other combination saves nothing. For example,
        /// (2, 1) copies pLL2N1, R1, P1 and Q1 plus fVCO2, m2 and n2.
        /// </summary>
        public void updateLastValues(int PLLNumber, int PLLDirectNumber)
        {
            // Because && binds tighter than ||, this reads (PLLNumber == 1 && PLLDirectNumber ==
            // 0) || PLLNumber == 5, and the same holds for every block below.
            if (PLLNumber == 1 && PLLDirectNumber == 0 || PLLNumber == 5)
            {
                Program.mainForm.directRegisterForm.lastN1_0 = Program.mainForm.directRegisterForm.pLL1N0TextBox.Text;
                Program.mainForm.directRegisterForm.lastR1_0 = Program.mainForm.directRegisterForm.pLL1R0TextBox.Text;
                Program.mainForm.directRegisterForm.lastP1_0 = Program.mainForm.directRegisterForm.pLL1P0TextBox.Text;
                Program.mainForm.directRegisterForm.lastQ1_0 = Program.mainForm.directRegisterForm.pLL1Q0TextBox.Text;

                // Both register sets of a PLL share one FVCO/M/N triple, so saving either set also
                // refreshes this triple.
                Program.mainForm.lastFVCO1 = Program.mainForm.fVCO1TextBox.Text;
                Program.mainForm.lastM1 = Program.mainForm.m1TextBox.Text;
                Program.mainForm.lastN1 = Program.mainForm.n1TextBox.Text;
            }
            if (PLLNumber == 1 && PLLDirectNumber == 1 || PLLNumber == 5)
            {
                Program.mainForm.directRegisterForm.lastN1_1 = Program.mainForm.directRegisterForm.pLL1N1TextBox.Text;
                Program.mainForm.directRegisterForm.lastR1_1 = Program.mainForm.directRegisterForm.pLL1R1TextBox.Text;
                Program.mainForm.directRegisterForm.lastP1_1 = Program.mainForm.directRegisterForm.pLL1P1TextBox.Text;
                Program.mainForm.directRegisterForm.lastQ1_1 = Program.mainForm.directRegisterForm.pLL1Q1TextBox.Text;

                Program.mainForm.lastFVCO1 = Program.mainForm.fVCO1TextBox.Text;
                Program.mainForm.lastM1 = Program.mainForm.m1TextBox.Text;
                Program.mainForm.lastN1 = Program.mainForm.n1TextBox.Text;
            }
            if(PLLNumber == 2 && PLLDirectNumber == 0 || PLLNumber == 5)
            {
                Program.mainForm.directRegisterForm.lastN2_0 = Program.mainForm.directRegisterForm.pLL2N0TextBox.Text;
                Program.mainForm.directRegisterForm.lastR2_0 = Program.mainForm.directRegisterForm.pLL2R0TextBox.Text;
                Program.mainForm.directRegisterForm.lastP2_0 = Program.mainForm.directRegisterForm.pLL2P0TextBox.Text;
                Program.mainForm.directRegisterForm.lastQ2_0 = Program.mainForm.directRegisterForm.pLL2Q0TextBox.Text;

                Program.mainForm.lastFVCO2 = Program.mainForm.fVCO2TextBox.Text;
                Program.mainForm.lastM2 = Program.mainForm.m2TextBox.Text;
                Program.mainForm.lastN2 = Program.mainForm.n2TextBox.Text;
            }
            if(PLLNumber == 2 && PLLDirectNumber == 1 || PLLNumber == 5)
            {
                Program.mainForm.directRegisterForm.lastN2_1 = Program.mainForm.directRegisterForm.pLL2N1TextBox.Text;
                Program.mainForm.directRegisterForm.lastR2_1 = Program.mainForm.directRegisterForm.pLL2R1TextBox.Text;
                Program.mainForm.directRegisterForm.lastP2_1 = Program.mainForm.directRegisterForm.pLL2P1TextBox.Text;
                Program.mainForm.directRegisterForm.lastQ2_1 = Program.mainForm.directRegisterForm.pLL2Q1TextBox.Text;

                Program.mainForm.lastFVCO2 = Program.mainForm.fVCO2TextBox.Text;
                Program.mainForm.lastM2 = Program.mainForm.m2TextBox.Text;
                Program.mainForm.lastN2 = Program.mainForm.n2TextBox.Text;
            }
            if(PLLNumber == 3 && PLLDirectNumber == 0 || PLLNumber == 5)
            {
                Program.mainForm.directRegisterForm.lastN3_0 = Program.mainForm.directRegisterForm.pLL3N0TextBox.Text;
                Program.mainForm.directRegisterForm.lastR3_0 = Program.mainForm.directRegisterForm.pLL3R0TextBox.Text;
                Program.mainForm.directRegisterForm.lastP3_0 = Program.mainForm.directRegisterForm.pLL3P0TextBox.Text;
                Program.mainForm.directRegisterForm.lastQ3_0 = Program.mainForm.directRegisterForm.pLL3Q0TextBox.Text;

                Program.mainForm.lastFVCO3 = Program.mainForm.fVCO3TextBox.Text;
                Program.mainForm.lastM3 = Program.mainForm.m3TextBox.Text;
                Program.mainForm.lastN3 = Program.mainForm.n3TextBox.Text;
            }
            if(PLLNumber == 3 && PLLDirectNumber == 1 || PLLNumber == 5)
            {
                Program.mainForm.directRegisterForm.lastN3_1 = Program.mainForm.directRegisterForm.pLL3N1TextBox.Text;
                Program.mainForm.directRegisterForm.lastR3_1 = Program.mainForm.directRegisterForm.pLL3R1TextBox.Text;
                Program.mainForm.directRegisterForm.lastP3_1 = Program.mainForm.directRegisterForm.pLL3P1TextBox.Text;
                Program.mainForm.directRegisterForm.lastQ3_1 = Program.mainForm.directRegisterForm.pLL3Q1TextBox.Text;

                Program.mainForm.lastFVCO3 = Program.mainForm.fVCO3TextBox.Text;
                Program.mainForm.lastM3 = Program.mainForm.m3TextBox.Text;
                Program.mainForm.lastN3 = Program.mainForm.n3TextBox.Text;
            }
            if(PLLNumber == 4 && PLLDirectNumber == 0 || PLLNumber == 5)
            {
                Program.mainForm.directRegisterForm.lastN4_0 = Program.mainForm.directRegisterForm.pLL4N0TextBox.Text;
                Program.mainForm.directRegisterForm.lastR4_0 = Program.mainForm.directRegisterForm.pLL4R0TextBox.Text;
                Program.mainForm.directRegisterForm.lastP4_0 = Program.mainForm.directRegisterForm.pLL4P0TextBox.Text;
                Program.mainForm.directRegisterForm.lastQ4_0 = Program.mainForm.directRegisterForm.pLL4Q0TextBox.Text;

                Program.mainForm.lastFVCO4 = Program.mainForm.fVCO4TextBox.Text;
                Program.mainForm.lastM4 = Program.mainForm.m4TextBox.Text;
                Program.mainForm.lastN4 = Program.mainForm.n4TextBox.Text;
            }
            if(PLLNumber == 4 && PLLDirectNumber == 1 || PLLNumber == 5)
            {
                Program.mainForm.directRegisterForm.lastN4_1 = Program.mainForm.directRegisterForm.pLL4N1TextBox.Text;
                Program.mainForm.directRegisterForm.lastR4_1 = Program.mainForm.directRegisterForm.pLL4R1TextBox.Text;
                Program.mainForm.directRegisterForm.lastP4_1 = Program.mainForm.directRegisterForm.pLL4P1TextBox.Text;
                Program.mainForm.directRegisterForm.lastQ4_1 = Program.mainForm.directRegisterForm.pLL4Q1TextBox.Text;

                Program.mainForm.lastFVCO4 = Program.mainForm.fVCO4TextBox.Text;
                Program.mainForm.lastM4 = Program.mainForm.m4TextBox.Text;
                Program.mainForm.lastN4 = Program.mainForm.n4TextBox.Text;
            }
        }

        /// <summary>
        /// Appends a dot pattern chosen by counter % 6, giving 1, 2, 3, 2, 1 and then 0 dots, so
        /// repeated calls make the dots grow and shrink. For example, counter 8 gives 8 % 6 = 2 and
        /// returns text + "...". A negative counter yields a negative remainder, which falls to
        /// default and returns text unchanged.
        /// </summary>
        public string generatingStatusText(int counter, string text)
        {
            switch (counter % 6)
            {
                case 0:
                    return text + ".";
                case 1:
                    return text + "..";
                case 2:
                    return text + "...";
                case 3:
                    return text + "..";
                case 4:
                    return text + ".";
                case 5:
                    return text;
                default:
                    return text;
            }
        }

        /// <summary>
        /// The statusCounter field drives the animation, so each call shows the next step of the
        /// dot cycle.
        /// </summary>
        public void showStatusText(string text)
        {
            statusLabel.Text = generatingStatusText(statusCounter, text);
            statusCounter++;
            // Processes pending window messages so the new label text paints while the caller is
            // still busy on the UI thread.
            Application.DoEvents();
        }

        /// <summary>
        /// Copies the in-memory register image into DevSelectForm.backupRegisters, sized for the
        /// selected device: 31, 47, 63 or 79 entries. An item text that matches no case leaves the
        /// backup untouched.
        /// </summary>
        public void backUpSetup()
        {

            // Looks for the device name at character 8 of the item text. Substring(8, 7) throws if
            // the text is shorter than 15 characters.
            switch (selectDeviceComboBox.SelectedItem.ToString().Substring(8, 7))
            {
                case "CDCE913":
                    DevSelectForm.backupRegisters = new uint[31];

                    // register[1] to register[Length] go to backup indices 0 to Length - 1. For
                    // the 31-entry case this copies register[1..31] into backup[0..30], so
                    // register[0] is never backed up.
                    for (int i = 1; i <= DevSelectForm.backupRegisters.Length; i++)
                        DevSelectForm.backupRegisters[i - 1] = DevSelectForm.memory.register[i];
                    break;
                    
                case "CDCE925":
                    DevSelectForm.backupRegisters = new uint[47];

                    for (int i = 1; i <= DevSelectForm.backupRegisters.Length; i++)
                        DevSelectForm.backupRegisters[i - 1] = DevSelectForm.memory.register[i];


                    break;
                case "CDCE937":
                    DevSelectForm.backupRegisters = new uint[63];

                    for (int i = 1; i <= DevSelectForm.backupRegisters.Length; i++)
                        DevSelectForm.backupRegisters[i - 1] = DevSelectForm.memory.register[i];

                    break;

                case "CDCE949":
                    DevSelectForm.backupRegisters = new uint[79];

                    for (int i = 1; i <= DevSelectForm.backupRegisters.Length; i++)
                        DevSelectForm.backupRegisters[i - 1] = DevSelectForm.memory.register[i];
                    break;
            }

            // Looks for the device name at the start of the item text. If both switches match,
            // this second copy replaces the first with a fresh array of the same data.
            switch (selectDeviceComboBox.SelectedItem.ToString().Substring(0, 7))
            {
                case "CDCE913":
                    DevSelectForm.backupRegisters = new uint[31];

                    for (int i = 1; i <= DevSelectForm.backupRegisters.Length; i++)
                        DevSelectForm.backupRegisters[i - 1] = DevSelectForm.memory.register[i];
                    break;

                case "CDCE925":
                    DevSelectForm.backupRegisters = new uint[47];

                    for (int i = 1; i <= DevSelectForm.backupRegisters.Length; i++)
                        DevSelectForm.backupRegisters[i - 1] = DevSelectForm.memory.register[i];
                    break;
                case "CDCE937":
                    DevSelectForm.backupRegisters = new uint[63];

                    for (int i = 1; i <= DevSelectForm.backupRegisters.Length; i++)
                        DevSelectForm.backupRegisters[i - 1] = DevSelectForm.memory.register[i];
                    break;

                case "CDCE949":
                    DevSelectForm.backupRegisters = new uint[79];

                    for (int i = 1; i <= DevSelectForm.backupRegisters.Length; i++)
                        DevSelectForm.backupRegisters[i - 1] = DevSelectForm.memory.register[i];
                    break;
            }
        }

        /// <summary>
        /// Only validates while the wizard form exists; the check skips the call when it is null.
        /// </summary>
        private void slaveAddressTextBox_TextChanged(object sender, EventArgs e)
        {
            if (Program.wizardForm != null)
                Program.wizardForm.ValidateBinaryTextBox(slaveAddressTextBox);
        }

        /// <summary>
        /// Commits the slave address only when Enter (character 13) is pressed; other keys pass
        /// through untouched.
        /// </summary>
        private void slaveAddressTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)13)
                {
                    // A non-empty entry is committed, while an empty one is restored from
                    // lastSlaveAddress in the else branch.
                    if (slaveAddressTextBox.Text != "" && slaveAddressTextBox.Text != null)
                    {
                        directRegisterForm.lastSlaveAddress = slaveAddressTextBox.Text;
                        Program.mainForm.slaveAddressTextBox.Text = slaveAddressTextBox.Text;
                        
                        DevSelectForm.memory.ReadRegisterFromMemory(1, ref (registerValue0));
                        // Keeps bits 7 to 2 of register 1 and ORs in the typed value, which
                        // Convert.ToUInt32 parses from the string. For example, a register value
                        // of 0xB5 & 0xFC gives 0xB4, and typing "1" makes it 0xB5.
                        registerValue0 = (registerValue0 & 0xFC) | Convert.ToUInt32(slaveAddressTextBox.Text);
                        DevSelectForm.memory.WriteRegisterToMemory(1, registerValue0);
                        // Memory is updated before the refresh so the bit viewer shows the new
                        // register 1.
                        Program.mainForm.bitViewerForm.RefreshAllBits();

                        if (lifeUpdateCheckBox.Checked)
                        {
                            // Live update sends register 1 to the board through the current
                            // device's handle.
                            DevSelectForm.memory.WriteRegisterToEVM(1, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                            // Keeps the upper five bits of the stored bus address and places the
                            // typed value at bit 1. For example, 0xCA & 0xF8 = 0xC8, plus 1 << 1,
                            // gives 0xCA.
                            DevSelectForm.memory.slaveAddress[DevSelectForm.memory.deviceIndex] = (DevSelectForm.memory.slaveAddress[DevSelectForm.memory.deviceIndex] & 0xF8) + (Convert.ToUInt32(slaveAddressTextBox.Text) << 1);
                        }
                    }
                    else
                        slaveAddressTextBox.Text = directRegisterForm.lastSlaveAddress;
                }
            }

            catch { }
        }

        /// <summary>
        /// Runs the same commit as the Enter key when focus leaves the box, so the address is saved
        /// either way.
        /// </summary>
        private void slaveAddressTextBox_Leave(object sender, EventArgs e)
        {
            try
            {
                // A blank box is refilled from lastSlaveAddress instead of being written.
                if (slaveAddressTextBox.Text != "" && slaveAddressTextBox.Text != null)
                {
                    directRegisterForm.lastSlaveAddress = slaveAddressTextBox.Text;
                    Program.mainForm.slaveAddressTextBox.Text = slaveAddressTextBox.Text;

                    DevSelectForm.memory.ReadRegisterFromMemory(1, ref (registerValue0));
                    // Same merge as the Enter handler: the low two bits of register 1 take the
                    // typed value.
                    registerValue0 = (registerValue0 & 0xFC) | Convert.ToUInt32(slaveAddressTextBox.Text);
                    DevSelectForm.memory.WriteRegisterToMemory(1, registerValue0);
                    Program.mainForm.bitViewerForm.RefreshAllBits();

                    if (lifeUpdateCheckBox.Checked)
                    {
                        DevSelectForm.memory.WriteRegisterToEVM(1, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                        // Keeps the cached bus address in step with what was just written to the
                        // board.
                        DevSelectForm.memory.slaveAddress[DevSelectForm.memory.deviceIndex] = (DevSelectForm.memory.slaveAddress[DevSelectForm.memory.deviceIndex] & 0xF8) + (Convert.ToUInt32(slaveAddressTextBox.Text) << 1);
                    }
                }
                else
                    slaveAddressTextBox.Text = directRegisterForm.lastSlaveAddress;
            }

            catch { }
        }

        /* Save last updated values */
        public void SaveLastValues()
        {
            // Snapshots every main-form divider, FVCO, M, N and input-frequency box. These last*
            // values are the ones restored later.
            lastPdiv1 = pDiv1TextBox.Text;
            lastPdiv2 = pDiv2TextBox.Text;
            lastPdiv3 = pDiv3TextBox.Text;
            lastPdiv4 = pDiv4TextBox.Text;
            lastPdiv5 = pDiv5TextBox.Text;
            lastPdiv6 = pDiv6TextBox.Text;
            lastPdiv7 = pDiv7TextBox.Text;
            lastPdiv8 = pDiv8TextBox.Text;
            lastPdiv9 = pDiv9TextBox.Text;

            lastFVCO1 = fVCO1TextBox.Text;
            lastFVCO2 = fVCO2TextBox.Text;
            lastFVCO3 = fVCO3TextBox.Text;
            lastFVCO4 = fVCO4TextBox.Text;

            lastN1 = n1TextBox.Text;
            lastN2 = n2TextBox.Text;
            lastN3 = n3TextBox.Text;
            lastN4 = n4TextBox.Text;

            lastM1 = m1TextBox.Text;
            lastM2 = m2TextBox.Text;
            lastM3 = m3TextBox.Text;
            lastM4 = m4TextBox.Text;

            lastFin = FinTextBox.Text;

            // Saves all eight direct-register sets (four PLLs, sets 0 and 1) for N, P, Q and R,
            // plus the slave address. This makes it the all-at-once form of updateLastValues(5,
            // x), and it also covers the P dividers and Fin.
            directRegisterForm.lastN1_0 = directRegisterForm.pLL1N0TextBox.Text;
            directRegisterForm.lastN2_0 = directRegisterForm.pLL2N0TextBox.Text;
            directRegisterForm.lastN3_0 = directRegisterForm.pLL3N0TextBox.Text;
            directRegisterForm.lastN4_0 = directRegisterForm.pLL4N0TextBox.Text;
            directRegisterForm.lastN1_1 = directRegisterForm.pLL1N1TextBox.Text;
            directRegisterForm.lastN2_1 = directRegisterForm.pLL2N1TextBox.Text;
            directRegisterForm.lastN3_1 = directRegisterForm.pLL3N1TextBox.Text;
            directRegisterForm.lastN4_1 = directRegisterForm.pLL4N1TextBox.Text;

            directRegisterForm.lastP1_0 = directRegisterForm.pLL1P0TextBox.Text;
            directRegisterForm.lastP2_0 = directRegisterForm.pLL2P0TextBox.Text;
            directRegisterForm.lastP3_0 = directRegisterForm.pLL3P0TextBox.Text;
            directRegisterForm.lastP4_0 = directRegisterForm.pLL4P0TextBox.Text;
            directRegisterForm.lastP1_1 = directRegisterForm.pLL1P1TextBox.Text;
            directRegisterForm.lastP2_1 = directRegisterForm.pLL2P1TextBox.Text;
            directRegisterForm.lastP3_1 = directRegisterForm.pLL3P1TextBox.Text;
            directRegisterForm.lastP4_1 = directRegisterForm.pLL4P1TextBox.Text;

            directRegisterForm.lastQ1_0 = directRegisterForm.pLL1Q0TextBox.Text;
            directRegisterForm.lastQ2_0 = directRegisterForm.pLL2Q0TextBox.Text;
            directRegisterForm.lastQ3_0 = directRegisterForm.pLL3Q0TextBox.Text;
            directRegisterForm.lastQ4_0 = directRegisterForm.pLL4Q0TextBox.Text;
            directRegisterForm.lastQ1_1 = directRegisterForm.pLL1Q1TextBox.Text;
            directRegisterForm.lastQ2_1 = directRegisterForm.pLL2Q1TextBox.Text;
            directRegisterForm.lastQ3_1 = directRegisterForm.pLL3Q1TextBox.Text;
            directRegisterForm.lastQ4_1 = directRegisterForm.pLL4Q1TextBox.Text;

            directRegisterForm.lastR1_0 = directRegisterForm.pLL1R0TextBox.Text;
            directRegisterForm.lastR2_0 = directRegisterForm.pLL2R0TextBox.Text;
            directRegisterForm.lastR3_0 = directRegisterForm.pLL3R0TextBox.Text;
            directRegisterForm.lastR4_0 = directRegisterForm.pLL4R0TextBox.Text;
            directRegisterForm.lastR1_1 = directRegisterForm.pLL1R1TextBox.Text;
            directRegisterForm.lastR2_1 = directRegisterForm.pLL2R1TextBox.Text;
            directRegisterForm.lastR3_1 = directRegisterForm.pLL3R1TextBox.Text;
            directRegisterForm.lastR4_1 = directRegisterForm.pLL4R1TextBox.Text;

            directRegisterForm.lastSlaveAddress = slaveAddressTextBox.Text;
        }

        /// <summary>
        /// Enables the refresh, write, read and EEPROM-write buttons on both forms when passed
        /// true, and disables the same eight buttons when passed false.
        /// </summary>
        public void CommunicationInProcess(bool communcationEnabled)
        {
            if (communcationEnabled)
            {
                refreshButton.Enabled = true;
                writeButton.Enabled = true;
                readButton.Enabled = true;
                eEPROmWriteButton.Enabled = true;

                directRegisterForm.refreshButton.Enabled = true;   
                directRegisterForm.writeButton.Enabled = true;
                directRegisterForm.readButton.Enabled = true;
                directRegisterForm.eEPROmWriteButton_dr.Enabled = true;
            }
            else
            {
                refreshButton.Enabled = false;
                writeButton.Enabled = false;
                readButton.Enabled = false;
                eEPROmWriteButton.Enabled = false;

                directRegisterForm.refreshButton.Enabled = false;
                directRegisterForm.writeButton.Enabled = false;
                directRegisterForm.readButton.Enabled = false;
                directRegisterForm.eEPROmWriteButton_dr.Enabled = false;
            }
        }

        /// <summary>
        /// Has no body; text changes in outputTextBox trigger nothing here.
        /// </summary>
        private void outputTextBox_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Has no body; keys typed in outputTextBox pass through with no action.
        /// </summary>
        private void outputTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// Has no body; leaving outputTextBox triggers nothing.
        /// </summary>
        private void outputTextBox_Leave(object sender, EventArgs e)
        {
        }
    }
}
