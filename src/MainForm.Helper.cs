/*
 * Copies the settings shown on the main form into the device's registers. WriteFormToEVM handles
 * register addresses 0 to 5 first, then four groups of sixteen (16-31, 32-47, 48-63, 64-79). For
 * each register it fetches the stored byte with DevSelectForm.memory.ReadRegisterFromMemory,
 * clears the bit field it owns with an AND mask, ORs in a value from a text box, combo box index
 * or button status, and sends the byte with WriteRegisterToEVM through the handle at
 * ftHandle[deviceIndex]. The shared fields registerValue0, registerValue1 and registerValue2 carry
 * each byte from its read to its write, so each read must come before the fields it keeps are
 * rebuilt. ControlComboBox chooses which control field and bit position each group updates, and
 * the PLL combo boxes choose which half of a group's upper registers receives the divider values
 * from CalculatorForm.calculateP_Q_RAndFvco.
 */
using System;
using System.Windows.Forms;
using System.Resources;

namespace CDCE949Project
{
    partial class MainForm : Form
    {
        /// <summary>
        /// The method returns nothing and does not stop when a write fails. Every later register is
        /// still attempted, and only the first failure seen while connection is true is shown.
        /// Convert.ToUInt32 throws on a text box that is empty or not a number. That ends the call
        /// part-way: registers already sent stay updated, and the progress bar stays at its last
        /// value instead of being reset to 0.
        /// </summary>
        public void WriteFormToEVM()
        {
            // Set only through the ref argument of calculateP_Q_RAndFvco. Bits 5..3 go into the
            // low three bits of the third register of a PLL group, and bits 2..0 go into the top
            // three bits of the fourth.
            uint pDiv = 0;
            // Holds the status code of the latest WriteRegisterToEVM call. Each write overwrites
            // it, so it is tested directly after every write and before the next one.
            uint error = 0;
            // Parsed from n4TextBox and passed by value, so it keeps the typed number. Its twelve
            // low bits are split over the first two registers of a PLL group: bits 11..4 fill the
            // first, and bits 3..0 fill the top nibble of the second.
            uint q = 0;
            // Set by the calculator through ref and shifted into bits 4..2 of the fourth register
            // of a PLL group. No mask is applied, so it relies on the calculator returning a value
            // of at most three bits.
            uint q4 = 0;
            // Set by the calculator through ref. Bits 8..5 go into the low nibble of the second
            // register of a PLL group, and bits 4..0 go into the top five bits of the third.
            uint r4 = 0;
            // Parsed from m4TextBox and only handed to the calculator as an input. It is not
            // written to any register itself.
            uint fvco4 = 0;
            // Latch that limits the method to a single error dialog. Once it is set, later writes
            // still return their codes into error, but every message test fails on this flag.
            Boolean error_display = false;
            
            #region Register 0
            // Starts from the stored value for register 0, so that any bits outside the three
            // fields set below are sent back unchanged.
            DevSelectForm.memory.ReadRegisterFromMemory(0, ref registerValue0);
            // Mask 240 keeps bits 7..4 and clears bits 3..0 for the vendor number. The parsed
            // value is ORed in without a mask, so a number above 15 also sets bits from bit 4 up.
            registerValue0 = (registerValue0 & 240) | Convert.ToUInt32(vendorTextBox.Text);
            // Mask 143 (binary 10001111) keeps bit 7 and the vendor bits 3..0 and clears bits 6..4
            // for the revision. For example, starting from 0 with vendor 1 and revision 2: 0|1 =
            // 1, then (1 & 143) | (2 << 4) = 33.
            registerValue0 = (registerValue0 & 143) | Convert.ToUInt32(revisionTextBox.Text) << 4;
            // Mask 127 clears only bit 7 for the die identifier. Continuing the example with die
            // 1: (33 & 127) | 128 = 161 is the byte written to register 0.
            registerValue0 = (registerValue0 & 127) | Convert.ToUInt32(dieIdentTextBox.Text) << 7;
            // Every write in this method passes the same ftHandle element by ref, selected by
            // memory.deviceIndex, so the device must already be chosen before the call. The
            // returned code is kept in error for the test below.
            error = DevSelectForm.memory.WriteRegisterToEVM(0, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            // The bar is stepped roughly in step with the register number reached.
            // ProgressBar.Value throws when set outside Minimum..Maximum, so the bar's Maximum
            // must be at least the largest value used here, 79.
            Program.mainForm.progressBar1.Value = 1;
            // A message appears only if the write failed, the memory object reports a live
            // connection, and no dialog has been shown yet in this call. With connection false,
            // failures are silent.
            if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
            {
                // GetError turns the numeric status into text. The register address is shown in
                // hex, so "0x00" here matches register 0.
                MessageBox.Show("Register Error 0x00: " + DevSelectForm.memory.GetError(error));
                error_display = true;
            }
            #endregion /* Register 0 */

            #region Register 1
            // Register 1 starts from its stored byte, so bits 7..6, which no control below
            // touches, are preserved.
            DevSelectForm.memory.ReadRegisterFromMemory(1, ref registerValue0);
            // Mask 252 clears bits 1..0 for the slave address field. A value above 3 would also
            // set bits from bit 2 up, because the parsed value is not masked.
            registerValue0 = (registerValue0 & 252) | Convert.ToUInt32(slaveAddressTextBox.Text);
            // Mask 243 (binary 11110011) clears bits 3..2 for the signal source combo index.
            // Example: stored 192 with slave address 2 gives 194, then (194 & 243) | (1 << 2) =
            // 198 for index 1.
            registerValue0 = (registerValue0 & 243) | (uint)SignalSourceComboBox.SelectedIndex << 2;
            // Bit 4 follows the power-down check box: set when checked, cleared otherwise.
            // Continuing the example with the box checked: 198 | 16 = 214.
            if (powerDownModeCheckBox.Checked)
                registerValue0 = registerValue0 | (1u << 4);
            else
                registerValue0 = registerValue0 & 239; // 239 = 255 - 2^4
            // Bit 5 follows the EEPROM lock check box in the same way. Unchecked, 214 & 223 stays
            // 214 because bit 5 was already clear, and 214 is what register 1 receives.
            if (eEPROMLockCheckBox.Checked)
                registerValue0 = registerValue0 | (1u << 5);
            else
                registerValue0 = registerValue0 & 223; // 223 = 255 - 2^5
            // Sends the rebuilt register 1 with the same device handle as every other write.
            error = DevSelectForm.memory.WriteRegisterToEVM(1, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            Program.mainForm.progressBar1.Value = 2;
            if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
            {
                MessageBox.Show("Register Error 0x01: " + DevSelectForm.memory.GetError(error));
                error_display = true;
            }
            #endregion /* Register 1 */

            #region Register 2
            // Register 2 also starts from its stored value. Its fields hold the upper part of the
            // pDiv1 divider, the output 1 status at one of two positions, and the divider 1 mux
            // bit.
            DevSelectForm.memory.ReadRegisterFromMemory(2, ref registerValue0);
            // Takes bits 11..8 of the pDiv1 text and places them in bits 1..0. Example: pDiv1 =
            // 300 (0x12C) gives (0x12C & 0xF00) >> 8 = 1. The shifted value can be up to 15 but
            // only bits 1..0 are cleared first, so bits 11..10 of the number would also reach bits
            // 3..2.
            registerValue0 = (registerValue0 & 252) | (uint)((Convert.ToUInt32(pDiv1TextBox.Text) & (uint)0xF00) >> 8);

            // S_TX[0] should be controlled by settings in register 17 based on SC1-1_DC. If not, we can use S_TX[1:0] to control S_TX to PLL1
            if (sTxComboBox.SelectedIndex == 0)
            {
                // With sTx index 0, mask 243 clears bits 3..2 for the output 1 button status.
                // Continuing the example with status 2: (1 & 243) | 8 = 9. Bits 5..4 keep their
                // stored value.
                registerValue0 = (registerValue0 & 243) | (output1Button.status << 2);
            }
            // S_TX[1:0] should be controlled by settings in register 2 bits[5:4]
            else if (sTxComboBox.SelectedIndex == 1)
            {
                // With sTx index 1, mask 207 (binary 11001111) clears bits 5..4 instead, and bits
                // 3..2 keep their stored value. Any other index, such as -1 for no selection,
                // leaves both fields as stored.
                registerValue0 = (registerValue0 & 207) | (output1Button.status << 4);
            }
            // Bit 7 is cleared and the divider 1 mux status is added at bit 7. Because the bit is
            // cleared first, the addition acts like an OR for a status of 0 or 1. Example: (9 &
            // 127) + (1 << 7) = 137.
            registerValue0 = (registerValue0 & 127) + (divider1MuxButton.status << 7);
            // Register 2 is sent before register 3 receives the low byte of the same pDiv1 value.
            error = DevSelectForm.memory.WriteRegisterToEVM(2, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            Program.mainForm.progressBar1.Value = 3;
            if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
            {
                MessageBox.Show("Register Error 0x02: " + DevSelectForm.memory.GetError(error));
                error_display = true;
            }
            #endregion /* Register 2 */

            #region Register 3
            // The stored value is fetched here, but the assignment below replaces the whole byte.
            DevSelectForm.memory.ReadRegisterFromMemory(3, ref registerValue0);
            // Register 3 holds bits 7..0 of pDiv1. With pDiv1 = 300, 300 & 0xFF = 44, which
            // together with the 1 placed in register 2 rebuilds 1 × 256 + 44 = 300.
            registerValue0 = (0xFF) & Convert.ToUInt32(pDiv1TextBox.Text);
            error = DevSelectForm.memory.WriteRegisterToEVM(3, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            Program.mainForm.progressBar1.Value = 4;
            if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
            {
                MessageBox.Show("Register Error 0x03: " + DevSelectForm.memory.GetError(error));
                error_display = true;
            }
            #endregion /* Register 3 */

            #region Register 4
            // Register 4 holds one bit per control position, and only the bit chosen by
            // ControlComboBox is changed.
            DevSelectForm.memory.ReadRegisterFromMemory(4, ref registerValue0);
            // The ControlComboBox index n (0..7) selects bit n of register 4. If the index is -1
            // or above 7, no case runs and the stored byte is written back unchanged.
            switch (ControlComboBox.SelectedIndex)
            {
                // Position 0 uses bit 0, and the sTx choice decides the bit's value.
                case 0:
                    // With sTx index 1, ORing the index itself sets bit 0. Index 0 clears it with
                    // mask 254. Any other sTx index leaves the bit as stored.
                    if (sTxComboBox.SelectedIndex == 1)
                        registerValue0 = registerValue0 | (uint)sTxComboBox.SelectedIndex;
                    else if (sTxComboBox.SelectedIndex == 0)
                        registerValue0 = registerValue0 & 254;  // 254 = 255 - 2^0
                    break;
                // Positions 1 to 7 repeat the rule of case 0 at bit n. Shifting the sTx index 1
                // left by n sets that bit, and the mask 255 - 2^n clears it for index 0. Example:
                // position 3 with sTx 1 turns a stored 5 into 5 | 8 = 13.
                case 1:
                    if (sTxComboBox.SelectedIndex == 1)
                        registerValue0 = registerValue0 | (uint)(sTxComboBox.SelectedIndex << 1);
                    else if (sTxComboBox.SelectedIndex == 0)
                        registerValue0 = registerValue0 & 253;  // 253 = 255 - 2^1
                    break;
                case 2:
                    if (sTxComboBox.SelectedIndex == 1)
                        registerValue0 = registerValue0 | (uint)(sTxComboBox.SelectedIndex << 2);
                    else if (sTxComboBox.SelectedIndex == 0)
                        registerValue0 = registerValue0 & 251;  // 251 = 255 - 2^2
                    break;
                case 3:
                    if (sTxComboBox.SelectedIndex == 1)
                        registerValue0 = registerValue0 | (uint)(sTxComboBox.SelectedIndex << 3);
                    else if (sTxComboBox.SelectedIndex == 0)
                        registerValue0 = registerValue0 & 247;  // 247 = 255 - 2^3
                    break;
                case 4:
                    if (sTxComboBox.SelectedIndex == 1)
                        registerValue0 = registerValue0 | (uint)(sTxComboBox.SelectedIndex << 4);
                    else if (sTxComboBox.SelectedIndex == 0)
                        registerValue0 = registerValue0 & 239;  // 239 = 255 - 2^4
                    break;
                case 5:
                    if (sTxComboBox.SelectedIndex == 1)
                        registerValue0 = registerValue0 | (uint)(sTxComboBox.SelectedIndex << 5);
                    else if (sTxComboBox.SelectedIndex == 0)
                        registerValue0 = registerValue0 & 223;  // 223 = 255 - 2^5
                    break;
                case 6:
                    if (sTxComboBox.SelectedIndex == 1)
                        registerValue0 = registerValue0 | (uint)(sTxComboBox.SelectedIndex << 6);
                    else if (sTxComboBox.SelectedIndex == 0)
                        registerValue0 = registerValue0 & 191; // 191 = 255 - 2^6
                    break;
                // Position 7 reaches the top bit of the byte. Shifting index 1 by 7 gives 128, and
                // mask 127 clears it.
                case 7:
                    if (sTxComboBox.SelectedIndex == 1)
                        registerValue0 = registerValue0 | (uint)(sTxComboBox.SelectedIndex << 7);
                    else if (sTxComboBox.SelectedIndex == 0)
                        registerValue0 = registerValue0 & 127;  // 127 = 255 - 2^7
                    break;
            }
            // Register 4 is sent even when no case matched, so the call always rewrites it with
            // the stored value at least.
            error = DevSelectForm.memory.WriteRegisterToEVM(4, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            Program.mainForm.progressBar1.Value = 5;
            if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
            {
                MessageBox.Show("Register Error 0x04: " + DevSelectForm.memory.GetError(error));
                error_display = true;
            }
            #endregion /* Register 4 */

            #region Register 5
            // Register 5 holds the crystal load selection in its upper five bits.
            DevSelectForm.memory.ReadRegisterFromMemory(5, ref registerValue0);
            // Mask 7 keeps bits 2..0, and the crystal load combo index fills bits 7..3. Example:
            // stored 255 with index 6 gives (255 & 7) | 48 = 55.
            registerValue0 = (registerValue0 & 7) | (uint)(crystalLoadComboBox.SelectedIndex << 3);
            error = DevSelectForm.memory.WriteRegisterToEVM(5, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            Program.mainForm.progressBar1.Value = 6;
            if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
            {
                MessageBox.Show("Register Error 0x05: " + DevSelectForm.memory.GetError(error));
                error_display = true;
            }
            #endregion /* Register 5 */

            #region Registers 16-23 (Block 1)
            // Registers 19 and 21 are loaded into registerValue1 and registerValue2 before the
            // switch. Each case changes one bit of each, and both are written once after the
            // switch, so these reads must stay ahead of it.
            DevSelectForm.memory.ReadRegisterFromMemory(19, ref registerValue1);
            DevSelectForm.memory.ReadRegisterFromMemory(21, ref registerValue2);
            // The control position n selects a three-bit field for the sSC1_1DC index. Taken as
            // one 24-bit value with register 16 as the high byte, 17 in the middle and 18 as the
            // low byte, field n occupies bits 3n..3n+2. Fields 2 and 5 therefore straddle two
            // registers. Position n also selects bit n in registers 19 and 21.
            switch (ControlComboBox.SelectedIndex)
            {
                case 0:
                    // Position 0 uses bits 2..0 of register 18, the lowest field of the 24-bit
                    // layout.
                    DevSelectForm.memory.ReadRegisterFromMemory(18, ref registerValue0);
                    // Mask 248 clears bits 2..0 for the three-bit index. Example: index 5 turns a
                    // stored 0 into 5.
                    registerValue0 = (registerValue0 & 248) | (uint)sSC1_1DCComboBox.SelectedIndex;
                    error = DevSelectForm.memory.WriteRegisterToEVM(18, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                    {
                        MessageBox.Show("Register Error 0x12: " + DevSelectForm.memory.GetError(error));
                        error_display = true;
                    }
                    // Bit n of register 19 follows the pLL1 combo, set for index 1 and cleared for
                    // index 0. For position 0 that is bit 0. The byte itself is written only after
                    // the switch.
                    if (pLL1ComboBox.SelectedIndex == 1)
                        registerValue1 = registerValue1 | 1;
                    else if (pLL1ComboBox.SelectedIndex == 0)
                        registerValue1 = registerValue1 & 254;  // 254 = 255 - 2^0
                    // Bit n of register 21 follows the sTx1 combo in the same way. Other combo
                    // indexes leave the bit as it was read.
                    if (sTx1ComboBox.SelectedIndex == 1)
                        registerValue2 = registerValue2 | 1;
                    else if (sTx1ComboBox.SelectedIndex == 0)
                        registerValue2 = registerValue2 & 254;  // 254 = 255 - 2^0
                    break;
                case 1:
                    DevSelectForm.memory.ReadRegisterFromMemory(18, ref registerValue0);
                    // Position 1 uses bits 5..3 of register 18. Mask 199 (binary 11000111) clears
                    // them. Example: index 6 gives (v & 199) | 48.
                    registerValue0 = (registerValue0 & 199) | (uint)(sSC1_1DCComboBox.SelectedIndex << 3);
                    error = DevSelectForm.memory.WriteRegisterToEVM(18, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                    {
                        MessageBox.Show("Register Error 0x12: " + DevSelectForm.memory.GetError(error));
                        error_display = true;
                    }
                    if (pLL1ComboBox.SelectedIndex == 1)
                        registerValue1 = registerValue1 | 2;
                    else if (pLL1ComboBox.SelectedIndex == 0)
                        registerValue1 = registerValue1 & 253;  // 253 = 255 - 2^1
                    if (sTx1ComboBox.SelectedIndex == 1)
                        registerValue2 = registerValue2 | 2;
                    else if (sTx1ComboBox.SelectedIndex == 0)
                        registerValue2 = registerValue2 & 253;  // 253 = 255 - 2^1
                    break;
                case 2:
                    DevSelectForm.memory.ReadRegisterFromMemory(18, ref registerValue0);
                    // Position 2 spans two registers. The low two bits of the index go to bits
                    // 7..6 of register 18, and mask 63 keeps bits 5..0. Example: index 5 (binary
                    // 101) puts 01 into bits 7..6, adding 64.
                    registerValue0 = (registerValue0 & 63) | (uint)((sSC1_1DCComboBox.SelectedIndex & 3) << 6);
                    error = DevSelectForm.memory.WriteRegisterToEVM(18, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                    {
                        MessageBox.Show("Register Error 0x12: " + DevSelectForm.memory.GetError(error));
                        error_display = true;
                    }
                    DevSelectForm.memory.ReadRegisterFromMemory(17, ref registerValue0);
                    // The remaining bit 2 of the index becomes bit 0 of register 17, so register
                    // 18 must be handled first to keep the split consistent. With index 5, (5 & 4)
                    // >> 2 = 1 sets bit 0.
                    registerValue0 = (registerValue0 & 254) | (uint)((sSC1_1DCComboBox.SelectedIndex & 4) >> 2);
                    error = DevSelectForm.memory.WriteRegisterToEVM(17, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                    {
                        MessageBox.Show("Register Error 0x11: " + DevSelectForm.memory.GetError(error));
                        error_display = true;
                    }
                    if (pLL1ComboBox.SelectedIndex == 1)
                        registerValue1 = registerValue1 | 4;
                    else if (pLL1ComboBox.SelectedIndex == 0)
                        registerValue1 = registerValue1 & 251;  // 251 = 255 - 2^2
                    if (sTx1ComboBox.SelectedIndex == 1)
                        registerValue2 = registerValue2 | 4;
                    else if (sTx1ComboBox.SelectedIndex == 0)
                        registerValue2 = registerValue2 & 251;  // 251 = 255 - 2^2
                    break;
                case 3:
                    DevSelectForm.memory.ReadRegisterFromMemory(17, ref registerValue0);
                    // Position 3 uses bits 3..1 of register 17. Mask 241 (binary 11110001) clears
                    // them and keeps bit 0, which belongs to field 2.
                    registerValue0 = (registerValue0 & 241) | (uint)(sSC1_1DCComboBox.SelectedIndex << 1);
                    error = DevSelectForm.memory.WriteRegisterToEVM(17, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                    {
                        MessageBox.Show("Register Error 0x11: " + DevSelectForm.memory.GetError(error));
                        error_display = true;
                    }
                    if (pLL1ComboBox.SelectedIndex == 1)
                        registerValue1 = registerValue1 | 8;
                    else if (pLL1ComboBox.SelectedIndex == 0)
                        registerValue1 = registerValue1 & 247;  // 247 = 255 - 2^3
                    if (sTx1ComboBox.SelectedIndex == 1)
                        registerValue2 = registerValue2 | 8;
                    else if (sTx1ComboBox.SelectedIndex == 0)
                        registerValue2 = registerValue2 & 247;  // 247 = 255 - 2^3
                    break;
                case 4:
                    DevSelectForm.memory.ReadRegisterFromMemory(17, ref registerValue0);
                    // Position 4 uses bits 6..4 of register 17. Mask 143 keeps bit 7 (field 5) and
                    // bits 3..0 (fields 3 and 2).
                    registerValue0 = (registerValue0 & 143) | (uint)(sSC1_1DCComboBox.SelectedIndex << 4);
                    error = DevSelectForm.memory.WriteRegisterToEVM(17, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                    {
                        MessageBox.Show("Register Error 0x11: " + DevSelectForm.memory.GetError(error));
                        error_display = true;
                    }
                    if (pLL1ComboBox.SelectedIndex == 1)
                        registerValue1 = registerValue1 | 16;
                    else if (pLL1ComboBox.SelectedIndex == 0)
                        registerValue1 = registerValue1 & 239; // 239 = 255 - 2^4
                    if (sTx1ComboBox.SelectedIndex == 1)
                        registerValue2 = registerValue2 | 16;
                    else if (sTx1ComboBox.SelectedIndex == 0)
                        registerValue2 = registerValue2 & 239;   // 239 = 255 - 2^4
                    break;
                case 5:
                    DevSelectForm.memory.ReadRegisterFromMemory(17, ref registerValue0);
                    // Position 5 also spans two registers. Bit 0 of the index lands in bit 7 of
                    // register 17. Example: index 5 sets bit 7, adding 128.
                    registerValue0 = (registerValue0 & 127) | (uint)((sSC1_1DCComboBox.SelectedIndex & 1) << 7);
                    error = DevSelectForm.memory.WriteRegisterToEVM(17, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                    {
                        MessageBox.Show("Register Error 0x11: " + DevSelectForm.memory.GetError(error));
                        error_display = true;
                    }
                    DevSelectForm.memory.ReadRegisterFromMemory(16, ref registerValue0);
                    // Bits 2..1 of the index go to bits 1..0 of register 16, and mask 252 keeps
                    // bits 7..2. With index 5, (5 & 6) >> 1 = 2, so bits 1..0 become binary 10.
                    registerValue0 = (registerValue0 & 252) | (uint)((sSC1_1DCComboBox.SelectedIndex & 6) >> 1);
                    error = DevSelectForm.memory.WriteRegisterToEVM(16, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                    {
                        MessageBox.Show("Register Error 0x10: " + DevSelectForm.memory.GetError(error));
                        error_display = true;
                    }
                    if (pLL1ComboBox.SelectedIndex == 1)
                        registerValue1 = registerValue1 | 32;
                    else if (pLL1ComboBox.SelectedIndex == 0)
                        registerValue1 = registerValue1 & 223;  // 223 = 255 - 2^5
                    if (sTx1ComboBox.SelectedIndex == 1)
                        registerValue2 = registerValue2 | 32;
                    else if (sTx1ComboBox.SelectedIndex == 0)
                        registerValue2 = registerValue2 & 223;   // 223 = 255 - 2^5
                    break;
                case 6:
                    DevSelectForm.memory.ReadRegisterFromMemory(16, ref registerValue0);
                    // Position 6 uses bits 4..2 of register 16. Mask 227 (binary 11100011) keeps
                    // fields 7 and 5.
                    registerValue0 = (registerValue0 & 227) | (uint)(sSC1_1DCComboBox.SelectedIndex << 2);
                    error = DevSelectForm.memory.WriteRegisterToEVM(16, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                    {
                        MessageBox.Show("Register Error 0x10: " + DevSelectForm.memory.GetError(error));
                        error_display = true;
                    }
                    if (pLL1ComboBox.SelectedIndex == 1)
                        registerValue1 = registerValue1 | 64;
                    else if (pLL1ComboBox.SelectedIndex == 0)
                        registerValue1 = registerValue1 & 191;  // 191 = 255 - 2^6
                    if (sTx1ComboBox.SelectedIndex == 1)
                        registerValue2 = registerValue2 | 64;
                    else if (sTx1ComboBox.SelectedIndex == 0)
                        registerValue2 = registerValue2 & 191;   // 191 = 255 - 2^6
                    break;
                case 7:
                    DevSelectForm.memory.ReadRegisterFromMemory(16, ref registerValue0);
                    // Position 7 uses the top three bits of register 16. Mask 31 keeps bits 4..0.
                    // Example: index 3 adds 3 << 5 = 96.
                    registerValue0 = (registerValue0 & 31) | (uint)(sSC1_1DCComboBox.SelectedIndex << 5);
                    error = DevSelectForm.memory.WriteRegisterToEVM(16, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                    {
                        MessageBox.Show("Register Error 0x10: " + DevSelectForm.memory.GetError(error));
                        error_display = true;
                    }
                    if (pLL1ComboBox.SelectedIndex == 1)
                        registerValue1 = registerValue1 | 128;
                    else if (pLL1ComboBox.SelectedIndex == 0)
                        registerValue1 = registerValue1 & 127;  // 127 = 255 - 2^7
                    if (sTx1ComboBox.SelectedIndex == 1)
                        registerValue2 = registerValue2 | 128;
                    else if (sTx1ComboBox.SelectedIndex == 0)
                        registerValue2 = registerValue2 & 127;   // 127 = 255 - 2^7
                    break;
            }
            // Register 19 is written whatever the control position, with at most the one bit
            // changed in the switch. If no case matched, it is written exactly as read.
            error = DevSelectForm.memory.WriteRegisterToEVM(19, registerValue1, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            Program.mainForm.progressBar1.Value = 19;
            if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
            {
                MessageBox.Show("Register Error 0x13: " + DevSelectForm.memory.GetError(error));
                error_display = true;
            }
            // Register 21 follows the same rule with the sTx1 bit.
            error = DevSelectForm.memory.WriteRegisterToEVM(21, registerValue2, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            Program.mainForm.progressBar1.Value = 21;
            if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
            {
                MessageBox.Show("Register Error 0x15: " + DevSelectForm.memory.GetError(error));
                error_display = true;
            }
            // Register 20 collects the output 2 status, the divider 2 and 3 mux settings and the
            // PLL1 mux setting.
            DevSelectForm.memory.ReadRegisterFromMemory(20, ref registerValue0);
            // Pin 28 SYNC1 selects Q1
            if (sTx1ComboBox.SelectedIndex == 0)
            {
                // With sTx1 index 0, the output 2 status goes into bits 1..0 and bits 3..2 keep
                // their stored value.
                registerValue0 = (registerValue0 & 252) | output2Button.status;
            }
            // Pin 28 SYNC1 selects Pdiv1.2 or 1.3
            else if (sTx1ComboBox.SelectedIndex == 1)
            {
                // With sTx1 index 1, the status goes into bits 3..2 instead. Example: stored 0
                // with status 3 gives 12. Other indexes leave both fields as stored.
                registerValue0 = (registerValue0 & 243) | (output2Button.status << 2);
            }
            // The divider 3 mux status fills bits 5..4. Continuing the example with status 2: (12
            // & 207) | 32 = 44.
            registerValue0 = (registerValue0 & 207) | (divider3MuxButton.status << 4);
            // Bit 6 is cleared when the divider 2 mux is UP and set when it is DOWN, giving 44 |
            // 64 = 108 in the example. Any other status leaves the stored bit.
            if (divider2MuxButton.status == (int)MuxButton.UP)
                registerValue0 &= 191; // 191 = 255 - 64 = 255 - 2^6
            else if (divider2MuxButton.status == (int)MuxButton.DOWN)
                registerValue0 |= 64; // 64 = 2^6
            // Bit 7 follows the PLL1 mux in the same way. UP keeps the example at 108 & 127 = 108,
            // and that byte is written to register 20.
            if (pLL1MuxButton.status == (int)MuxButton.UP)
                registerValue0 &= 127; // 127 = 255 - 128 = 255 - 2^7
            else if (pLL1MuxButton.status == (int)MuxButton.DOWN)
                registerValue0 |= 128; // 128 = 2^7
            error = DevSelectForm.memory.WriteRegisterToEVM(20, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            Program.mainForm.progressBar1.Value = 22;
            if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
            {
                MessageBox.Show("Register Error 0x14: " + DevSelectForm.memory.GetError(error));
                error_display = true;
            }
            // Register 22 holds the pDiv2 divider in its low seven bits and the sSC1 choice in bit
            // 7.
            DevSelectForm.memory.ReadRegisterFromMemory(22, ref registerValue0);
            // Mask 128 keeps bit 7 while pDiv2 fills bits 6..0. A divider above 127 would also
            // reach bit 7, but the next line clears that bit again.
            registerValue0 = (registerValue0 & 128) | Convert.ToUInt32(pDiv2TextBox.Text);  // 128 = 2^7
            // Bit 7 is then replaced by the sSC1 index, so it ends up equal to that index whatever
            // was stored. Example: stored 128, pDiv2 10 and index 0 give 138, then 10.
            registerValue0 = (registerValue0 & 127) | (uint)(sSC1ComboBox.SelectedIndex << 7); // 127 = 255 - 2^7
            error = DevSelectForm.memory.WriteRegisterToEVM(22, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            Program.mainForm.progressBar1.Value = 23;
            if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
            {
                MessageBox.Show("Register Error 0x16: " + DevSelectForm.memory.GetError(error));
                error_display = true;
            }
            DevSelectForm.memory.ReadRegisterFromMemory(23, ref registerValue0);
            // Register 23 keeps its stored bit 7, and the pDiv3 text fills bits 6..0.
            registerValue0 = (registerValue0 & 128) | Convert.ToUInt32(pDiv3TextBox.Text);
            error = DevSelectForm.memory.WriteRegisterToEVM(23, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            Program.mainForm.progressBar1.Value = 24;
            if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
            {
                MessageBox.Show("Register Error 0x17: " + DevSelectForm.memory.GetError(error));
                error_display = true;
            }
            #endregion /* Registers 16-23 (Block 1) */

            #region Registers 24-31 (Block 1)
            // The PLL values for this group come from m4TextBox and n4TextBox. The other three
            // groups parse the same two boxes again.
            fvco4 = Convert.ToUInt32(m4TextBox.Text);
            q = Convert.ToUInt32(n4TextBox.Text);
            // q and fvco4 are inputs passed by value. q4, pDiv and r4 are filled through ref and
            // then packed, together with the unchanged q, into four consecutive registers.
            CalculatorForm.calculateP_Q_RAndFvco(q, fvco4, ref q4, ref pDiv, ref r4);
            // pLL1 index 0 sends the values to registers 24-27, and index 1 sends them to 28-31.
            // Any other index writes neither set.
            if (pLL1ComboBox.SelectedIndex == 0)
            {
                DevSelectForm.memory.ReadRegisterFromMemory(24, ref registerValue0);
                // The first register of the set is overwritten entirely with bits 11..4 of q.
                // Example: q = 291 (0x123) gives 0x12 = 18.
                registerValue0 = (q & (uint)0xFF0) >> 4;
                error = DevSelectForm.memory.WriteRegisterToEVM(24, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                {
                    MessageBox.Show("Register Error 0x18: " + DevSelectForm.memory.GetError(error));
                    error_display = true;
                }
                DevSelectForm.memory.ReadRegisterFromMemory(25, ref registerValue0);
                // Mask 15 keeps the low nibble while bits 3..0 of q fill the high nibble. With q =
                // 291 that puts 3 there, giving 48 from a stored 0.
                registerValue0 = (registerValue0 & 15) | (uint)((q & 15) << 4);
                // Mask 240 keeps that high nibble, and bits 8..5 of r4 (mask 480) fill the low
                // nibble. Example: r4 = 300 gives (300 & 480) >> 5 = 9, so the register becomes
                // 57.
                registerValue0 = (registerValue0 & 240) | (uint)((r4 & 480) >> 5);
                error = DevSelectForm.memory.WriteRegisterToEVM(25, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                {
                    MessageBox.Show("Register Error 0x19: " + DevSelectForm.memory.GetError(error));
                    error_display = true;
                }
                DevSelectForm.memory.ReadRegisterFromMemory(26, ref registerValue0);
                // Bits 4..0 of r4 fill bits 7..3 while mask 7 keeps bits 2..0. With r4 = 300: (300
                // & 31) << 3 = 96.
                registerValue0 = (registerValue0 & 7) | (uint)((r4 & 31) << 3);
                // Bits 5..3 of pDiv fill bits 2..0 (mask 56 on pDiv). Example: pDiv = 10 gives (10
                // & 56) >> 3 = 1, so the third register becomes 97.
                registerValue0 = (registerValue0 & 248) | (uint)((pDiv & 56) >> 3);
                error = DevSelectForm.memory.WriteRegisterToEVM(26, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                {
                    MessageBox.Show("Register Error 0x1A: " + DevSelectForm.memory.GetError(error));
                    error_display = true;
                }
                DevSelectForm.memory.ReadRegisterFromMemory(27, ref registerValue0);
                // The fourth register gets bits 2..0 of pDiv in bits 7..5. With pDiv = 10: (10 &
                // 7) << 5 = 64.
                registerValue0 = (registerValue0 & 31) | (uint)((pDiv & 7) << 5);
                // Mask 227 clears bits 4..2 for q4. Example: q4 = 3 adds 12, giving 76.
                registerValue0 = (registerValue0 & 227) | (uint)(q4 << 2);
                // The last two bits take the fvco11 combo index. Example: index 2 gives (76 & 252)
                // | 2 = 78. In total the four registers hold 12 bits of q, 9 of r4, 6 of pDiv, 3
                // of q4 and 2 of range.
                registerValue0 = (registerValue0 & 252) | (uint)fvco11ComboBox.SelectedIndex;
                error = DevSelectForm.memory.WriteRegisterToEVM(27, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                {
                    MessageBox.Show("Register Error 0x1B: " + DevSelectForm.memory.GetError(error));
                    error_display = true;
                }
            }
            else if (pLL1ComboBox.SelectedIndex == 1)
            {
                // pLL1 index 1 writes the same layout one set higher, with register 28 taking bits
                // 11..4 of q.
                DevSelectForm.memory.ReadRegisterFromMemory(28, ref registerValue0);
                registerValue0 = (q & (uint)0xFF0) >> 4;
                error = DevSelectForm.memory.WriteRegisterToEVM(28, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                {
                    MessageBox.Show("Register Error 0x1C: " + DevSelectForm.memory.GetError(error));
                    error_display = true;
                }
                DevSelectForm.memory.ReadRegisterFromMemory(29, ref registerValue0);
                // Same packing as register 25: q bits 3..0 in the high nibble, r4 bits 8..5 in the
                // low nibble.
                registerValue0 = (registerValue0 & 15) | (uint)((q & 15) << 4);
                registerValue0 = (registerValue0 & 240) | (uint)((r4 & 480) >> 5);
                error = DevSelectForm.memory.WriteRegisterToEVM(29, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                {
                    MessageBox.Show("Register Error 0x1D: " + DevSelectForm.memory.GetError(error));
                    error_display = true;
                }
                DevSelectForm.memory.ReadRegisterFromMemory(30, ref registerValue0);
                // Same packing as register 26: r4 bits 4..0 on top, pDiv bits 5..3 below.
                registerValue0 = (registerValue0 & 7) | (uint)((r4 & 31) << 3);
                registerValue0 = (registerValue0 & 248) | (uint)((pDiv & 56) >> 3);
                error = DevSelectForm.memory.WriteRegisterToEVM(30, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                {
                    MessageBox.Show("Register Error 0x1E: " + DevSelectForm.memory.GetError(error));
                    error_display = true;
                }
                DevSelectForm.memory.ReadRegisterFromMemory(31, ref registerValue0);
                // Same packing as register 27, with the fvco11 index again in bits 1..0.
                registerValue0 = (registerValue0 & 31) | (uint)((pDiv & 7) << 5);
                registerValue0 = (registerValue0 & 227) | (uint)(q4 << 2);
                registerValue0 = (registerValue0 & 252) | (uint)fvco11ComboBox.SelectedIndex;
                error = DevSelectForm.memory.WriteRegisterToEVM(31, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                {
                    MessageBox.Show("Register Error 0x1F: " + DevSelectForm.memory.GetError(error));
                    error_display = true;
                }
            }
            #endregion /* Registers 24-31 (Block 1) */
            // Set once after the PLL section, whichever of the two register sets was written.
            Program.mainForm.progressBar1.Value = 28;

            #region Registers 32-39 (Block 2)
            // The registers 32-47 group repeats the registers 16-31 layout at an offset of 16.
            // Registers 35 and 37 are loaded first because the switch changes one bit of each and
            // they are written after it.
            DevSelectForm.memory.ReadRegisterFromMemory(35, ref registerValue1);
            DevSelectForm.memory.ReadRegisterFromMemory(37, ref registerValue2);
            // The control position again picks field n of the 24-bit value formed by registers 32,
            // 33 and 34 (34 lowest), using the sSC2_1DC index, plus bit n of registers 35 and 37.
            switch (ControlComboBox.SelectedIndex)
            {
                case 0:
                    DevSelectForm.memory.ReadRegisterFromMemory(34, ref registerValue0);
                    // Position 0 fills bits 2..0 of register 34 with the three-bit index.
                    registerValue0 = (registerValue0 & 248) | (uint)sSC2_1DCComboBox.SelectedIndex;
                    error = DevSelectForm.memory.WriteRegisterToEVM(34, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                    {
                        MessageBox.Show("Register Error 0x22: " + DevSelectForm.memory.GetError(error));
                        error_display = true;
                    }
                    // Bit n of register 35 follows the pLL2 combo, and bit n of register 37
                    // follows the sTx2 combo. Index 1 sets the bit, index 0 clears it, and other
                    // values leave it.
                    if (pLL2ComboBox.SelectedIndex == 1)
                        registerValue1 = registerValue1 | 1;
                    else if (pLL2ComboBox.SelectedIndex == 0)
                        registerValue1 = registerValue1 & 254;  // 254 = 255 - 2^0
                    if (sTx2ComboBox.SelectedIndex == 1)
                        registerValue2 = registerValue2 | 1;
                    else if (sTx2ComboBox.SelectedIndex == 0)
                        registerValue2 = registerValue2 & 254;  // 254 = 255 - 2^0
                    break;
                case 1:
                    DevSelectForm.memory.ReadRegisterFromMemory(34, ref registerValue0);
                    // Position 1 uses bits 5..3 of register 34 with mask 199.
                    registerValue0 = (registerValue0 & 199) | (uint)(sSC2_1DCComboBox.SelectedIndex << 3);
                    error = DevSelectForm.memory.WriteRegisterToEVM(34, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                    {
                        MessageBox.Show("Register Error 0x22: " + DevSelectForm.memory.GetError(error));
                        error_display = true;
                    }
                    if (pLL2ComboBox.SelectedIndex == 1)
                        registerValue1 = registerValue1 | 2;
                    else if (pLL2ComboBox.SelectedIndex == 0)
                        registerValue1 = registerValue1 & 253;  // 253 = 255 - 2^1
                    if (sTx2ComboBox.SelectedIndex == 1)
                        registerValue2 = registerValue2 | 2;
                    else if (sTx2ComboBox.SelectedIndex == 0)
                        registerValue2 = registerValue2 & 253;  // 253 = 255 - 2^1
                    break;
                case 2:
                    DevSelectForm.memory.ReadRegisterFromMemory(34, ref registerValue0);
                    // Position 2 puts the low two bits of the index into bits 7..6 of register 34,
                    // as for register 18.
                    registerValue0 = (registerValue0 & 63) | (uint)((sSC2_1DCComboBox.SelectedIndex & 3) << 6);
                    error = DevSelectForm.memory.WriteRegisterToEVM(34, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                    {
                        MessageBox.Show("Register Error 0x22: " + DevSelectForm.memory.GetError(error));
                        error_display = true;
                    }
                    DevSelectForm.memory.ReadRegisterFromMemory(33, ref registerValue0);
                    // Bit 2 of the index goes to bit 0 of register 33. The return code of this
                    // write is stored in error, and the next write overwrites it.
                    registerValue0 = (registerValue0 & 254) | (uint)((sSC2_1DCComboBox.SelectedIndex & 4) >> 2);
                    error = DevSelectForm.memory.WriteRegisterToEVM(33, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    if (pLL2ComboBox.SelectedIndex == 1)
                        registerValue1 = registerValue1 | 4;
                    else if (pLL2ComboBox.SelectedIndex == 0)
                        registerValue1 = registerValue1 & 251;  // 251 = 255 - 2^2
                    if (sTx2ComboBox.SelectedIndex == 1)
                        registerValue2 = registerValue2 | 4;
                    else if (sTx2ComboBox.SelectedIndex == 0)
                        registerValue2 = registerValue2 & 251;  // 251 = 255 - 2^2
                    break;
                case 3:
                    DevSelectForm.memory.ReadRegisterFromMemory(33, ref registerValue0);
                    // Position 3 uses bits 3..1 of register 33 with mask 241.
                    registerValue0 = (registerValue0 & 241) | (uint)(sSC2_1DCComboBox.SelectedIndex << 1);
                    error = DevSelectForm.memory.WriteRegisterToEVM(33, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                    {
                        MessageBox.Show("Register Error 0x21: " + DevSelectForm.memory.GetError(error));
                        error_display = true;
                    }
                    if (pLL2ComboBox.SelectedIndex == 1)
                        registerValue1 = registerValue1 | 8;
                    else if (pLL2ComboBox.SelectedIndex == 0)
                        registerValue1 = registerValue1 & 247;  // 247 = 255 - 2^3
                    if (sTx2ComboBox.SelectedIndex == 1)
                        registerValue2 = registerValue2 | 8;
                    else if (sTx2ComboBox.SelectedIndex == 0)
                        registerValue2 = registerValue2 & 247;  // 247 = 255 - 2^3
                    break;
                case 4:
                    DevSelectForm.memory.ReadRegisterFromMemory(33, ref registerValue0);
                    // Position 4 uses bits 6..4 of register 33 with mask 143.
                    registerValue0 = (registerValue0 & 143) | (uint)(sSC2_1DCComboBox.SelectedIndex << 4);
                    error = DevSelectForm.memory.WriteRegisterToEVM(33, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                    {
                        MessageBox.Show("Register Error 0x21: " + DevSelectForm.memory.GetError(error));
                        error_display = true;
                    }
                    if (pLL2ComboBox.SelectedIndex == 1)
                        registerValue1 = registerValue1 | 16;
                    else if (pLL2ComboBox.SelectedIndex == 0)
                        registerValue1 = registerValue1 & 239; // 239 = 255 - 2^4
                    if (sTx2ComboBox.SelectedIndex == 1)
                        registerValue2 = registerValue2 | 16;
                    else if (sTx2ComboBox.SelectedIndex == 0)
                        registerValue2 = registerValue2 & 239;   // 239 = 255 - 2^4
                    break;
                case 5:
                    DevSelectForm.memory.ReadRegisterFromMemory(33, ref registerValue0);
                    // Position 5 puts bit 0 of the index into bit 7 of register 33.
                    registerValue0 = (registerValue0 & 127) | (uint)((sSC2_1DCComboBox.SelectedIndex & 1) << 7);
                    error = DevSelectForm.memory.WriteRegisterToEVM(33, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                    {
                        MessageBox.Show("Register Error 0x21: " + DevSelectForm.memory.GetError(error));
                        error_display = true;
                    }
                    DevSelectForm.memory.ReadRegisterFromMemory(32, ref registerValue0);
                    // Bits 2..1 of the index go to bits 1..0 of register 32. Example: index 3
                    // gives (3 & 6) >> 1 = 1.
                    registerValue0 = (registerValue0 & 252) | (uint)((sSC2_1DCComboBox.SelectedIndex & 6) >> 1);
                    error = DevSelectForm.memory.WriteRegisterToEVM(32, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                    {
                        MessageBox.Show("Register Error 0x20: " + DevSelectForm.memory.GetError(error));
                        error_display = true;
                    }
                    if (pLL2ComboBox.SelectedIndex == 1)
                        registerValue1 = registerValue1 | 32;
                    else if (pLL2ComboBox.SelectedIndex == 0)
                        registerValue1 = registerValue1 & 223;  // 223 = 255 - 2^5
                    if (sTx2ComboBox.SelectedIndex == 1)
                        registerValue2 = registerValue2 | 32;
                    else if (sTx2ComboBox.SelectedIndex == 0)
                        registerValue2 = registerValue2 & 223;   // 223 = 255 - 2^5
                    break;
                case 6:
                    DevSelectForm.memory.ReadRegisterFromMemory(32, ref registerValue0);
                    // Position 6 uses bits 4..2 of register 32 with mask 227.
                    registerValue0 = (registerValue0 & 227) | (uint)(sSC2_1DCComboBox.SelectedIndex << 2);
                    error = DevSelectForm.memory.WriteRegisterToEVM(32, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                    {
                        MessageBox.Show("Register Error 0x20: " + DevSelectForm.memory.GetError(error));
                        error_display = true;
                    }
                    if (pLL2ComboBox.SelectedIndex == 1)
                        registerValue1 = registerValue1 | 64;
                    else if (pLL2ComboBox.SelectedIndex == 0)
                        registerValue1 = registerValue1 & 191;  // 191 = 255 - 2^6
                    if (sTx2ComboBox.SelectedIndex == 1)
                        registerValue2 = registerValue2 | 64;
                    else if (sTx2ComboBox.SelectedIndex == 0)
                        registerValue2 = registerValue2 & 191;   // 191 = 255 - 2^6
                    break;
                case 7:
                    DevSelectForm.memory.ReadRegisterFromMemory(32, ref registerValue0);
                    // Position 7 uses bits 7..5 of register 32 with mask 31.
                    registerValue0 = (registerValue0 & 31) | (uint)(sSC2_1DCComboBox.SelectedIndex << 5);
                    error = DevSelectForm.memory.WriteRegisterToEVM(32, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                    {
                        MessageBox.Show("Register Error 0x20: " + DevSelectForm.memory.GetError(error));
                        error_display = true;
                    }
                    if (pLL2ComboBox.SelectedIndex == 1)
                        registerValue1 = registerValue1 | 128;
                    else if (pLL2ComboBox.SelectedIndex == 0)
                        registerValue1 = registerValue1 & 127;  // 127 = 255 - 2^7
                    if (sTx2ComboBox.SelectedIndex == 1)
                        registerValue2 = registerValue2 | 128;
                    else if (sTx2ComboBox.SelectedIndex == 0)
                        registerValue2 = registerValue2 & 127;   // 127 = 255 - 2^7
                    break;
            }
            // The bar moves to 29 before the two writes below, then on to 32 and 33.
            Program.mainForm.progressBar1.Value = 29;
            // Register 35 carries the pLL2 bit set in the switch, or its stored value if no case
            // matched.
            error = DevSelectForm.memory.WriteRegisterToEVM(35, registerValue1, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            Program.mainForm.progressBar1.Value = 32;
            if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
            {
                MessageBox.Show("Register Error 0x23: " + DevSelectForm.memory.GetError(error));
                error_display = true;
            }
            error = DevSelectForm.memory.WriteRegisterToEVM(37, registerValue2, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            Program.mainForm.progressBar1.Value = 33;
            if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
            {
                MessageBox.Show("Register Error 0x25: " + DevSelectForm.memory.GetError(error));
                error_display = true;
            }
            // Register 36 mirrors register 20, using the output 4 status, the divider 4 and 5 mux
            // buttons and the PLL2 mux.
            DevSelectForm.memory.ReadRegisterFromMemory(36, ref registerValue0);
            // Pin 28 SYNC1 selects Q1
            if (sTx2ComboBox.SelectedIndex == 0)
            {
                // sTx2 index 0 puts the output 4 status into bits 1..0. Index 1, below, uses bits
                // 3..2. The code comment above names pin 28 and Q1 as in the first group.
                registerValue0 = (registerValue0 & 252) | output4Button.status;
            }
            // Pin 28 SYNC1 selects Pdiv1.2 or 1.3
            else if (sTx2ComboBox.SelectedIndex == 1)
            {
                registerValue0 = (registerValue0 & 243) | (output4Button.status << 2);
            }
            // The divider 5 mux status fills bits 5..4 with mask 207.
            registerValue0 = (registerValue0 & 207) | (divider5MuxButton.status << 4);
            // Bit 6 follows the divider 4 mux: cleared for UP, set for DOWN, and unchanged for
            // other statuses.
            if (divider4MuxButton.status == (int)MuxButton.UP)
                registerValue0 &= 191; // 191 = 255 - 64 = 255 - 2^6
            else if (divider4MuxButton.status == (int)MuxButton.DOWN)
                registerValue0 |= 64; // 64 = 2^6
            // Bit 7 follows the PLL2 mux by the same rule.
            if (pLL2MuxButton.status == (int)MuxButton.UP)
                registerValue0 &= 127; // 127 = 255 - 128 = 255 - 2^7
            else if (pLL2MuxButton.status == (int)MuxButton.DOWN)
                registerValue0 |= 128; // 128 = 2^7
            error = DevSelectForm.memory.WriteRegisterToEVM(36, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            Program.mainForm.progressBar1.Value = 34;
            if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
            {
                MessageBox.Show("Register Error 0x24: " + DevSelectForm.memory.GetError(error));
                error_display = true;
            }
            DevSelectForm.memory.ReadRegisterFromMemory(38, ref registerValue0);
            // Register 38 mirrors register 22: pDiv4 fills bits 6..0, then bit 7 is set to the
            // sSC2 index.
            registerValue0 = (registerValue0 & 128) | Convert.ToUInt32(pDiv4TextBox.Text);  // 128 = 2^7
            registerValue0 = (registerValue0 & 127) | (uint)(sSC2ComboBox.SelectedIndex << 7); // 127 = 255 - 2^7
            error = DevSelectForm.memory.WriteRegisterToEVM(38, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            Program.mainForm.progressBar1.Value = 36;
            if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
            {
                MessageBox.Show("Register Error 0x26: " + DevSelectForm.memory.GetError(error));
                error_display = true;
            }
            DevSelectForm.memory.ReadRegisterFromMemory(39, ref registerValue0);
            // Register 39 keeps bit 7 and takes pDiv5 in bits 6..0.
            registerValue0 = (registerValue0 & 128) | Convert.ToUInt32(pDiv5TextBox.Text);
            error = DevSelectForm.memory.WriteRegisterToEVM(39, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            Program.mainForm.progressBar1.Value = 37;
            if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
            {
                MessageBox.Show("Register Error 0x27: " + DevSelectForm.memory.GetError(error));
                error_display = true;
            }
            #endregion /* Registers 32-39 (Block 2) */

            #region Registers 40-47 (Block 2)
            // The same m4 and n4 boxes are parsed again and handed to the calculator, refreshing
            // q4, pDiv and r4 for this group.
            fvco4 = Convert.ToUInt32(m4TextBox.Text);
            q = Convert.ToUInt32(n4TextBox.Text);
            CalculatorForm.calculateP_Q_RAndFvco(q, fvco4, ref q4, ref pDiv, ref r4);
            // pLL2 index 0 writes registers 40-43 and index 1 writes 44-47, with the layout of
            // registers 24-27. Other indexes write neither set.
            if (pLL2ComboBox.SelectedIndex == 0)
            {
                DevSelectForm.memory.ReadRegisterFromMemory(40, ref registerValue0);
                // Register 40 is overwritten with q bits 11..4, as register 24 is.
                registerValue0 = (q & (uint)0xFF0) >> 4;
                error = DevSelectForm.memory.WriteRegisterToEVM(40, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                {
                    MessageBox.Show("Register Error 0x28: " + DevSelectForm.memory.GetError(error));
                    error_display = true;
                }
                DevSelectForm.memory.ReadRegisterFromMemory(41, ref registerValue0);
                // Register 41 takes q bits 3..0 above r4 bits 8..5.
                registerValue0 = (registerValue0 & 15) | (uint)((q & 15) << 4);
                registerValue0 = (registerValue0 & 240) | (uint)((r4 & 480) >> 5);
                error = DevSelectForm.memory.WriteRegisterToEVM(41, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                {
                    MessageBox.Show("Register Error 0x29: " + DevSelectForm.memory.GetError(error));
                    error_display = true;
                }
                DevSelectForm.memory.ReadRegisterFromMemory(42, ref registerValue0);
                // Register 42 takes r4 bits 4..0 above pDiv bits 5..3.
                registerValue0 = (registerValue0 & 7) | (uint)((r4 & 31) << 3);
                registerValue0 = (registerValue0 & 248) | (uint)((pDiv & 56) >> 3);
                error = DevSelectForm.memory.WriteRegisterToEVM(42, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                {
                    MessageBox.Show("Register Error 0x2A: " + DevSelectForm.memory.GetError(error));
                    error_display = true;
                }
                DevSelectForm.memory.ReadRegisterFromMemory(43, ref registerValue0);
                // Register 43 takes pDiv bits 2..0, then q4 in bits 4..2, then the fvco12 combo
                // index in bits 1..0.
                registerValue0 = (registerValue0 & 31) | (uint)((pDiv & 7) << 5);
                registerValue0 = (registerValue0 & 227) | (uint)(q4 << 2);
                registerValue0 = (registerValue0 & 252) | (uint)fvco12ComboBox.SelectedIndex;
                error = DevSelectForm.memory.WriteRegisterToEVM(43, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                {
                    MessageBox.Show("Register Error 0x2B: " + DevSelectForm.memory.GetError(error));
                    error_display = true;
                }
            }
            else if (pLL2ComboBox.SelectedIndex == 1)
            {
                DevSelectForm.memory.ReadRegisterFromMemory(44, ref registerValue0);
                // Register 44 starts the alternate set for pLL2 index 1 and gets q bits 11..4.
                registerValue0 = (q & (uint)0xFF0) >> 4;
                error = DevSelectForm.memory.WriteRegisterToEVM(44, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                {
                    MessageBox.Show("Register Error 0x2C: " + DevSelectForm.memory.GetError(error));
                    error_display = true;
                }
                DevSelectForm.memory.ReadRegisterFromMemory(45, ref registerValue0);
                // Register 45 repeats the packing of register 41.
                registerValue0 = (registerValue0 & 15) | (uint)((q & 15) << 4);
                registerValue0 = (registerValue0 & 240) | (uint)((r4 & 480) >> 5);
                error = DevSelectForm.memory.WriteRegisterToEVM(45, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                {
                    MessageBox.Show("Register Error 0x2D: " + DevSelectForm.memory.GetError(error));
                    error_display = true;
                }
                DevSelectForm.memory.ReadRegisterFromMemory(46, ref registerValue0);
                // Register 46 repeats the packing of register 42.
                registerValue0 = (registerValue0 & 7) | (uint)((r4 & 31) << 3);
                registerValue0 = (registerValue0 & 248) | (uint)((pDiv & 56) >> 3);
                error = DevSelectForm.memory.WriteRegisterToEVM(46, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                {
                    MessageBox.Show("Register Error 0x2E: " + DevSelectForm.memory.GetError(error));
                    error_display = true;
                }
                DevSelectForm.memory.ReadRegisterFromMemory(47, ref registerValue0);
                // Register 47 repeats the packing of register 43, again with the fvco12 index.
                registerValue0 = (registerValue0 & 31) | (uint)((pDiv & 7) << 5);
                registerValue0 = (registerValue0 & 227) | (uint)(q4 << 2);
                registerValue0 = (registerValue0 & 252) | (uint)fvco12ComboBox.SelectedIndex;
                error = DevSelectForm.memory.WriteRegisterToEVM(47, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                {
                    MessageBox.Show("Register Error 0x2F: " + DevSelectForm.memory.GetError(error));
                    error_display = true;
                }
            }
            #endregion /* Registers 40-47 (Block 2) */
            // Set once after the registers 32-47 group is done.
            Program.mainForm.progressBar1.Value = 41;

            #region Registers 48-55 (Block 3)
            // The registers 48-63 group follows the same pattern with an offset of 32 from the
            // first group. Registers 51 and 53 are loaded first for the single-bit updates in the
            // switch.
            DevSelectForm.memory.ReadRegisterFromMemory(51, ref registerValue1);
            DevSelectForm.memory.ReadRegisterFromMemory(53, ref registerValue2);
            // Field n of the 24-bit value in registers 48, 49 and 50 (50 lowest) takes the
            // sSC3_1DC index, and bit n of registers 51 and 53 follows the pLL3 and sTx3 combos.
            switch (ControlComboBox.SelectedIndex)
            {
                case 0:
                    DevSelectForm.memory.ReadRegisterFromMemory(50, ref registerValue0);
                    // Position 0 fills bits 2..0 of register 50.
                    registerValue0 = (registerValue0 & 248) | (uint)sSC3_1DCComboBox.SelectedIndex;
                    error = DevSelectForm.memory.WriteRegisterToEVM(50, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                    {
                        MessageBox.Show("Register Error 0x32: " + DevSelectForm.memory.GetError(error));
                        error_display = true;
                    }
                    if (pLL3ComboBox.SelectedIndex == 1)
                        registerValue1 = registerValue1 | 1;
                    else if (pLL3ComboBox.SelectedIndex == 0)
                        registerValue1 = registerValue1 & 254;  // 254 = 255 - 2^0
                    if (sTx3ComboBox.SelectedIndex == 1)
                        registerValue2 = registerValue2 | 1;
                    else if (sTx3ComboBox.SelectedIndex == 0)
                        registerValue2 = registerValue2 & 254;  // 254 = 255 - 2^0
                    break;
                case 1:
                    DevSelectForm.memory.ReadRegisterFromMemory(50, ref registerValue0);
                    // Position 1 fills bits 5..3 of register 50.
                    registerValue0 = (registerValue0 & 199) | (uint)(sSC3_1DCComboBox.SelectedIndex << 3);
                    error = DevSelectForm.memory.WriteRegisterToEVM(50, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                    {
                        MessageBox.Show("Register Error 0x32: " + DevSelectForm.memory.GetError(error));
                        error_display = true;
                    }
                    if (pLL3ComboBox.SelectedIndex == 1)
                        registerValue1 = registerValue1 | 2;
                    else if (pLL3ComboBox.SelectedIndex == 0)
                        registerValue1 = registerValue1 & 253;  // 253 = 255 - 2^1
                    if (sTx3ComboBox.SelectedIndex == 1)
                        registerValue2 = registerValue2 | 2;
                    else if (sTx3ComboBox.SelectedIndex == 0)
                        registerValue2 = registerValue2 & 253;  // 253 = 255 - 2^1
                    break;
                case 2:
                    DevSelectForm.memory.ReadRegisterFromMemory(50, ref registerValue0);
                    // Position 2 puts index bits 1..0 into bits 7..6 of register 50.
                    registerValue0 = (registerValue0 & 63) | (uint)((sSC3_1DCComboBox.SelectedIndex & 3) << 6);
                    error = DevSelectForm.memory.WriteRegisterToEVM(50, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                    {
                        MessageBox.Show("Register Error 0x32: " + DevSelectForm.memory.GetError(error));
                        error_display = true;
                    }
                    DevSelectForm.memory.ReadRegisterFromMemory(49, ref registerValue0);
                    // Bit 2 of the index completes field 2 in bit 0 of register 49.
                    registerValue0 = (registerValue0 & 254) | (uint)((sSC3_1DCComboBox.SelectedIndex & 4) >> 2);
                    error = DevSelectForm.memory.WriteRegisterToEVM(49, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                    {
                        MessageBox.Show("Register Error 0x31: " + DevSelectForm.memory.GetError(error));
                        error_display = true;
                    }
                    if (pLL3ComboBox.SelectedIndex == 1)
                        registerValue1 = registerValue1 | 4;
                    else if (pLL3ComboBox.SelectedIndex == 0)
                        registerValue1 = registerValue1 & 251;  // 251 = 255 - 2^2
                    if (sTx3ComboBox.SelectedIndex == 1)
                        registerValue2 = registerValue2 | 4;
                    else if (sTx3ComboBox.SelectedIndex == 0)
                        registerValue2 = registerValue2 & 251;  // 251 = 255 - 2^2
                    break;
                case 3:
                    DevSelectForm.memory.ReadRegisterFromMemory(49, ref registerValue0);
                    // Position 3 fills bits 3..1 of register 49.
                    registerValue0 = (registerValue0 & 241) | (uint)(sSC3_1DCComboBox.SelectedIndex << 1);
                    error = DevSelectForm.memory.WriteRegisterToEVM(49, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                    {
                        MessageBox.Show("Register Error 0x31: " + DevSelectForm.memory.GetError(error));
                        error_display = true;
                    }
                    if (pLL3ComboBox.SelectedIndex == 1)
                        registerValue1 = registerValue1 | 8;
                    else if (pLL3ComboBox.SelectedIndex == 0)
                        registerValue1 = registerValue1 & 247;  // 247 = 255 - 2^3
                    if (sTx3ComboBox.SelectedIndex == 1)
                        registerValue2 = registerValue2 | 8;
                    else if (sTx3ComboBox.SelectedIndex == 0)
                        registerValue2 = registerValue2 & 247;  // 247 = 255 - 2^3
                    break;
                case 4:
                    DevSelectForm.memory.ReadRegisterFromMemory(49, ref registerValue0);
                    // Position 4 fills bits 6..4 of register 49.
                    registerValue0 = (registerValue0 & 143) | (uint)(sSC3_1DCComboBox.SelectedIndex << 4);
                    error = DevSelectForm.memory.WriteRegisterToEVM(49, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                    {
                        MessageBox.Show("Register Error 0x31: " + DevSelectForm.memory.GetError(error));
                        error_display = true;
                    }
                    if (pLL3ComboBox.SelectedIndex == 1)
                        registerValue1 = registerValue1 | 16;
                    else if (pLL3ComboBox.SelectedIndex == 0)
                        registerValue1 = registerValue1 & 239; // 239 = 255 - 2^4
                    if (sTx3ComboBox.SelectedIndex == 1)
                        registerValue2 = registerValue2 | 16;
                    else if (sTx3ComboBox.SelectedIndex == 0)
                        registerValue2 = registerValue2 & 239;   // 239 = 255 - 2^4
                    break;
                case 5:
                    DevSelectForm.memory.ReadRegisterFromMemory(49, ref registerValue0);
                    // Position 5 puts index bit 0 into bit 7 of register 49.
                    registerValue0 = (registerValue0 & 127) | (uint)((sSC3_1DCComboBox.SelectedIndex & 1) << 7);
                    error = DevSelectForm.memory.WriteRegisterToEVM(49, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                    {
                        MessageBox.Show("Register Error 0x31: " + DevSelectForm.memory.GetError(error));
                        error_display = true;
                    }
                    DevSelectForm.memory.ReadRegisterFromMemory(48, ref registerValue0);
                    // Index bits 2..1 go to bits 1..0 of register 48, completing field 5.
                    registerValue0 = (registerValue0 & 252) | (uint)((sSC3_1DCComboBox.SelectedIndex & 6) >> 1);
                    error = DevSelectForm.memory.WriteRegisterToEVM(48, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                    {
                        MessageBox.Show("Register Error 0x30: " + DevSelectForm.memory.GetError(error));
                        error_display = true;
                    }
                    if (pLL3ComboBox.SelectedIndex == 1)
                        registerValue1 = registerValue1 | 32;
                    else if (pLL3ComboBox.SelectedIndex == 0)
                        registerValue1 = registerValue1 & 223;  // 223 = 255 - 2^5
                    if (sTx3ComboBox.SelectedIndex == 1)
                        registerValue2 = registerValue2 | 32;
                    else if (sTx3ComboBox.SelectedIndex == 0)
                        registerValue2 = registerValue2 & 223;   // 223 = 255 - 2^5
                    break;
                case 6:
                    DevSelectForm.memory.ReadRegisterFromMemory(48, ref registerValue0);
                    // Position 6 fills bits 4..2 of register 48.
                    registerValue0 = (registerValue0 & 227) | (uint)(sSC3_1DCComboBox.SelectedIndex << 2);
                    error = DevSelectForm.memory.WriteRegisterToEVM(48, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                    {
                        MessageBox.Show("Register Error 0x30: " + DevSelectForm.memory.GetError(error));
                        error_display = true;
                    }
                    if (pLL3ComboBox.SelectedIndex == 1)
                        registerValue1 = registerValue1 | 64;
                    else if (pLL3ComboBox.SelectedIndex == 0)
                        registerValue1 = registerValue1 & 191;  // 191 = 255 - 2^6
                    if (sTx3ComboBox.SelectedIndex == 1)
                        registerValue2 = registerValue2 | 64;
                    else if (sTx3ComboBox.SelectedIndex == 0)
                        registerValue2 = registerValue2 & 191;   // 191 = 255 - 2^6
                    break;
                case 7:
                    DevSelectForm.memory.ReadRegisterFromMemory(48, ref registerValue0);
                    // Position 7 fills bits 7..5 of register 48.
                    registerValue0 = (registerValue0 & 31) | (uint)(sSC3_1DCComboBox.SelectedIndex << 5);
                    error = DevSelectForm.memory.WriteRegisterToEVM(48, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                    {
                        MessageBox.Show("Register Error 0x30: " + DevSelectForm.memory.GetError(error));
                        error_display = true;
                    }
                    if (pLL3ComboBox.SelectedIndex == 1)
                        registerValue1 = registerValue1 | 128;
                    else if (pLL3ComboBox.SelectedIndex == 0)
                        registerValue1 = registerValue1 & 127;  // 127 = 255 - 2^7
                    if (sTx3ComboBox.SelectedIndex == 1)
                        registerValue2 = registerValue2 | 128;
                    else if (sTx3ComboBox.SelectedIndex == 0)
                        registerValue2 = registerValue2 & 127;   // 127 = 255 - 2^7
                    break;
            }
            // Register 51 is sent after the switch with the pLL3 bit for the chosen position.
            error = DevSelectForm.memory.WriteRegisterToEVM(51, registerValue1, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            Program.mainForm.progressBar1.Value = 43;
            if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
            {
                MessageBox.Show("Register Error 0x33: " + DevSelectForm.memory.GetError(error));
                error_display = true;
            }
            // Register 53 is sent with the sTx3 bit for the chosen position.
            error = DevSelectForm.memory.WriteRegisterToEVM(53, registerValue2, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            Program.mainForm.progressBar1.Value = 45;
            if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
            {
                MessageBox.Show("Register Error 0x35: " + DevSelectForm.memory.GetError(error));
                error_display = true;
            }
            // Register 52 mirrors register 20, using output 6, the divider 6 and 7 muxes and the
            // PLL3 mux.
            DevSelectForm.memory.ReadRegisterFromMemory(52, ref registerValue0);
            // Pin 28 SYNC1 selects Q1
            if (sTx3ComboBox.SelectedIndex == 0)
            {
                // sTx3 index 0 puts the output 6 status into bits 1..0, and index 1 puts it into
                // bits 3..2.
                registerValue0 = (registerValue0 & 252) | output6Button.status;
            }
            // Pin 28 SYNC1 selects Pdiv1.2 or 1.3
            else if (sTx3ComboBox.SelectedIndex == 1)
            {
                registerValue0 = (registerValue0 & 243) | (output6Button.status << 2);
            }
            // The divider 7 mux status fills bits 5..4.
            registerValue0 = (registerValue0 & 207) | (divider7MuxButton.status << 4);
            // Bit 6 follows the divider 6 mux, and bit 7 below follows the PLL3 mux: UP clears,
            // DOWN sets.
            if (divider6MuxButton.status == (int)MuxButton.UP)
                registerValue0 &= 191; // 191 = 255 - 64 = 255 - 2^6
            else if (divider6MuxButton.status == (int)MuxButton.DOWN)
                registerValue0 |= 64; // 64 = 2^6
            if (pLL3MuxButton.status == (int)MuxButton.UP)
                registerValue0 &= 127; // 127 = 255 - 128 = 255 - 2^7
            else if (pLL3MuxButton.status == (int)MuxButton.DOWN)
                registerValue0 |= 128; // 128 = 2^7
            error = DevSelectForm.memory.WriteRegisterToEVM(52, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            Program.mainForm.progressBar1.Value = 48;
            if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
            {
                MessageBox.Show("Register Error 0x34: " + DevSelectForm.memory.GetError(error));
                error_display = true;
            }
            DevSelectForm.memory.ReadRegisterFromMemory(54, ref registerValue0);
            // Register 54 takes pDiv6 in bits 6..0 and then the sSC3 index in bit 7.
            registerValue0 = (registerValue0 & 128) | Convert.ToUInt32(pDiv6TextBox.Text);  // 128 = 2^7
            registerValue0 = (registerValue0 & 127) | (uint)(sSC3ComboBox.SelectedIndex << 7); // 127 = 255 - 2^7
            error = DevSelectForm.memory.WriteRegisterToEVM(54, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            Program.mainForm.progressBar1.Value = 53;
            if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
            {
                MessageBox.Show("Register Error 0x36: " + DevSelectForm.memory.GetError(error));
                error_display = true;
            }
            DevSelectForm.memory.ReadRegisterFromMemory(55, ref registerValue0);
            // Register 55 keeps its stored bit 7 and takes pDiv7 in bits 6..0.
            registerValue0 = (registerValue0 & 128) | Convert.ToUInt32(pDiv7TextBox.Text);
            error = DevSelectForm.memory.WriteRegisterToEVM(55, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            Program.mainForm.progressBar1.Value = 55;
            if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
            {
                MessageBox.Show("Register Error 0x37: " + DevSelectForm.memory.GetError(error));
                error_display = true;
            }
            #endregion /* Registers 48-55 (Block 3) */

            #region Registers 56-63 (Block 3)
            fvco4 = Convert.ToUInt32(m4TextBox.Text);
            q = Convert.ToUInt32(n4TextBox.Text);
            // The calculator is run again from the same m4 and n4 inputs for the registers 56-63
            // set.
            CalculatorForm.calculateP_Q_RAndFvco(q, fvco4, ref q4, ref pDiv, ref r4);
            // pLL3 index 0 writes registers 56-59 and index 1 writes 60-63, each with the
            // four-register PLL layout.
            if (pLL3ComboBox.SelectedIndex == 0)
            {
                DevSelectForm.memory.ReadRegisterFromMemory(56, ref registerValue0);
                // Register 56 receives q bits 11..4.
                registerValue0 = (q & (uint)0xFF0) >> 4;
                error = DevSelectForm.memory.WriteRegisterToEVM(56, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                {
                    MessageBox.Show("Register Error 0x38: " + DevSelectForm.memory.GetError(error));
                    error_display = true;
                }
                DevSelectForm.memory.ReadRegisterFromMemory(57, ref registerValue0);
                // Register 57 takes q bits 3..0 in the high nibble and r4 bits 8..5 in the low
                // nibble.
                registerValue0 = (registerValue0 & 15) | (uint)((q & 15) << 4);
                registerValue0 = (registerValue0 & 240) | (uint)((r4 & 480) >> 5);
                error = DevSelectForm.memory.WriteRegisterToEVM(57, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                {
                    MessageBox.Show("Register Error 0x39: " + DevSelectForm.memory.GetError(error));
                    error_display = true;
                }
                DevSelectForm.memory.ReadRegisterFromMemory(58, ref registerValue0);
                // Register 58 takes r4 bits 4..0 and pDiv bits 5..3.
                registerValue0 = (registerValue0 & 7) | (uint)((r4 & 31) << 3);
                registerValue0 = (registerValue0 & 248) | (uint)((pDiv & 56) >> 3);
                error = DevSelectForm.memory.WriteRegisterToEVM(58, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                {
                    MessageBox.Show("Register Error 0x3A: " + DevSelectForm.memory.GetError(error));
                    error_display = true;
                }
                DevSelectForm.memory.ReadRegisterFromMemory(59, ref registerValue0);
                // Register 59 takes pDiv bits 2..0, q4, and the fvco13 index in bits 1..0.
                registerValue0 = (registerValue0 & 31) | (uint)((pDiv & 7) << 5);
                registerValue0 = (registerValue0 & 227) | (uint)(q4 << 2);
                registerValue0 = (registerValue0 & 252) | (uint)fvco13ComboBox.SelectedIndex;
                error = DevSelectForm.memory.WriteRegisterToEVM(59, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                {
                    MessageBox.Show("Register Error 0x3B: " + DevSelectForm.memory.GetError(error));
                    error_display = true;
                }
            }
            else if (pLL3ComboBox.SelectedIndex == 1)
            {
                DevSelectForm.memory.ReadRegisterFromMemory(60, ref registerValue0);
                // Register 60 starts the pLL3 index 1 set with q bits 11..4.
                registerValue0 = (q & (uint)0xFF0) >> 4;
                error = DevSelectForm.memory.WriteRegisterToEVM(60, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                {
                    MessageBox.Show("Register Error 0x3C: " + DevSelectForm.memory.GetError(error));
                    error_display = true;
                }
                DevSelectForm.memory.ReadRegisterFromMemory(61, ref registerValue0);
                // Register 61 repeats the packing of register 57.
                registerValue0 = (registerValue0 & 15) | (uint)((q & 15) << 4);
                registerValue0 = (registerValue0 & 240) | (uint)((r4 & 480) >> 5);
                error = DevSelectForm.memory.WriteRegisterToEVM(61, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                {
                    MessageBox.Show("Register Error 0x3D: " + DevSelectForm.memory.GetError(error));
                    error_display = true;
                }
                DevSelectForm.memory.ReadRegisterFromMemory(62, ref registerValue0);
                // Register 62 repeats the packing of register 58.
                registerValue0 = (registerValue0 & 7) | (uint)((r4 & 31) << 3);
                registerValue0 = (registerValue0 & 248) | (uint)((pDiv & 56) >> 3);
                error = DevSelectForm.memory.WriteRegisterToEVM(62, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                {
                    MessageBox.Show("Register Error 0x3E: " + DevSelectForm.memory.GetError(error));
                    error_display = true;
                }
                DevSelectForm.memory.ReadRegisterFromMemory(63, ref registerValue0);
                // Register 63 repeats the packing of register 59 with the fvco13 index.
                registerValue0 = (registerValue0 & 31) | (uint)((pDiv & 7) << 5);
                registerValue0 = (registerValue0 & 227) | (uint)(q4 << 2);
                registerValue0 = (registerValue0 & 252) | (uint)fvco13ComboBox.SelectedIndex;
                error = DevSelectForm.memory.WriteRegisterToEVM(63, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                {
                    MessageBox.Show("Register Error 0x3F: " + DevSelectForm.memory.GetError(error));
                    error_display = true;
                }
            }
            #endregion /* Registers 56-63 (Block 3) */
            // Set once after the registers 48-63 group.
            Program.mainForm.progressBar1.Value = 60;

            #region Registers 64-71 (Block 4)
            // The registers 64-79 group is the last repeat of the pattern. Registers 67 and 69 are
            // loaded before the switch that changes one bit of each.
            DevSelectForm.memory.ReadRegisterFromMemory(67, ref registerValue1);
            DevSelectForm.memory.ReadRegisterFromMemory(69, ref registerValue2);
            // Field n of the 24-bit value in registers 64, 65 and 66 (66 lowest) takes the
            // sSC4_1DC index, and bit n of registers 67 and 69 follows the pLL4 and sTx4 combos.
            switch (ControlComboBox.SelectedIndex)
            {
                case 0:
                    DevSelectForm.memory.ReadRegisterFromMemory(66, ref registerValue0);
                    // Position 0 fills bits 2..0 of register 66.
                    registerValue0 = (registerValue0 & 248) | (uint)sSC4_1DCComboBox.SelectedIndex;
                    error = DevSelectForm.memory.WriteRegisterToEVM(66, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                    {
                        MessageBox.Show("Register Error 0x42: " + DevSelectForm.memory.GetError(error));
                        error_display = true;
                    }
                    if (pLL4ComboBox.SelectedIndex == 1)
                        registerValue1 = registerValue1 | 1;
                    else if (pLL4ComboBox.SelectedIndex == 0)
                        registerValue1 = registerValue1 & 254;  // 254 = 255 - 2^0
                    if (sTx4ComboBox.SelectedIndex == 1)
                        registerValue2 = registerValue2 | 1;
                    else if (sTx4ComboBox.SelectedIndex == 0)
                        registerValue2 = registerValue2 & 254;  // 254 = 255 - 2^0
                    break;
                case 1:
                    DevSelectForm.memory.ReadRegisterFromMemory(66, ref registerValue0);
                    // Position 1 fills bits 5..3 of register 66.
                    registerValue0 = (registerValue0 & 199) | (uint)(sSC4_1DCComboBox.SelectedIndex << 3);
                    error = DevSelectForm.memory.WriteRegisterToEVM(66, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                    {
                        MessageBox.Show("Register Error 0x42: " + DevSelectForm.memory.GetError(error));
                        error_display = true;
                    }
                    if (pLL4ComboBox.SelectedIndex == 1)
                        registerValue1 = registerValue1 | 2;
                    else if (pLL4ComboBox.SelectedIndex == 0)
                        registerValue1 = registerValue1 & 253;  // 253 = 255 - 2^1
                    if (sTx4ComboBox.SelectedIndex == 1)
                        registerValue2 = registerValue2 | 2;
                    else if (sTx4ComboBox.SelectedIndex == 0)
                        registerValue2 = registerValue2 & 253;  // 253 = 255 - 2^1
                    break;
                case 2:
                    DevSelectForm.memory.ReadRegisterFromMemory(66, ref registerValue0);
                    // Position 2 puts index bits 1..0 into bits 7..6 of register 66.
                    registerValue0 = (registerValue0 & 63) | (uint)((sSC4_1DCComboBox.SelectedIndex & 3) << 6);
                    error = DevSelectForm.memory.WriteRegisterToEVM(66, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                    {
                        MessageBox.Show("Register Error 0x42: " + DevSelectForm.memory.GetError(error));
                        error_display = true;
                    }
                    DevSelectForm.memory.ReadRegisterFromMemory(65, ref registerValue0);
                    // Bit 2 of the index becomes bit 0 of register 65.
                    registerValue0 = (registerValue0 & 254) | (uint)((sSC4_1DCComboBox.SelectedIndex & 4) >> 2);
                    error = DevSelectForm.memory.WriteRegisterToEVM(65, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                    {
                        MessageBox.Show("Register Error 0x41: " + DevSelectForm.memory.GetError(error));
                        error_display = true;
                    }
                    if (pLL4ComboBox.SelectedIndex == 1)
                        registerValue1 = registerValue1 | 4;
                    else if (pLL4ComboBox.SelectedIndex == 0)
                        registerValue1 = registerValue1 & 251;  // 251 = 255 - 2^2
                    if (sTx4ComboBox.SelectedIndex == 1)
                        registerValue2 = registerValue2 | 4;
                    else if (sTx4ComboBox.SelectedIndex == 0)
                        registerValue2 = registerValue2 & 251;  // 251 = 255 - 2^2
                    break;
                case 3:
                    DevSelectForm.memory.ReadRegisterFromMemory(65, ref registerValue0);
                    // Position 3 fills bits 3..1 of register 65.
                    registerValue0 = (registerValue0 & 241) | (uint)(sSC4_1DCComboBox.SelectedIndex << 1);
                    error = DevSelectForm.memory.WriteRegisterToEVM(65, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                    {
                        MessageBox.Show("Register Error 0x41: " + DevSelectForm.memory.GetError(error));
                        error_display = true;
                    }
                    if (pLL4ComboBox.SelectedIndex == 1)
                        registerValue1 = registerValue1 | 8;
                    else if (pLL4ComboBox.SelectedIndex == 0)
                        registerValue1 = registerValue1 & 247;  // 247 = 255 - 2^3
                    if (sTx4ComboBox.SelectedIndex == 1)
                        registerValue2 = registerValue2 | 8;
                    else if (sTx4ComboBox.SelectedIndex == 0)
                        registerValue2 = registerValue2 & 247;  // 247 = 255 - 2^3
                    break;
                case 4:
                    DevSelectForm.memory.ReadRegisterFromMemory(65, ref registerValue0);
                    // Position 4 fills bits 6..4 of register 65.
                    registerValue0 = (registerValue0 & 143) | (uint)(sSC4_1DCComboBox.SelectedIndex << 4);
                    error = DevSelectForm.memory.WriteRegisterToEVM(65, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                    {
                        MessageBox.Show("Register Error 0x41: " + DevSelectForm.memory.GetError(error));
                        error_display = true;
                    }
                    if (pLL4ComboBox.SelectedIndex == 1)
                        registerValue1 = registerValue1 | 16;
                    else if (pLL4ComboBox.SelectedIndex == 0)
                        registerValue1 = registerValue1 & 239; // 239 = 255 - 2^4
                    if (sTx4ComboBox.SelectedIndex == 1)
                        registerValue2 = registerValue2 | 16;
                    else if (sTx4ComboBox.SelectedIndex == 0)
                        registerValue2 = registerValue2 & 239;   // 239 = 255 - 2^4
                    break;
                case 5:
                    DevSelectForm.memory.ReadRegisterFromMemory(65, ref registerValue0);
                    // Position 5 puts index bit 0 into bit 7 of register 65.
                    registerValue0 = (registerValue0 & 127) | (uint)((sSC4_1DCComboBox.SelectedIndex & 1) << 7);
                    error = DevSelectForm.memory.WriteRegisterToEVM(65, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                    {
                        MessageBox.Show("Register Error 0x41: " + DevSelectForm.memory.GetError(error));
                        error_display = true;
                    }
                    DevSelectForm.memory.ReadRegisterFromMemory(64, ref registerValue0);
                    // Index bits 2..1 go to bits 1..0 of register 64.
                    registerValue0 = (registerValue0 & 252) | (uint)((sSC4_1DCComboBox.SelectedIndex & 6) >> 1);
                    error = DevSelectForm.memory.WriteRegisterToEVM(64, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                    {
                        MessageBox.Show("Register Error 0x40: " + DevSelectForm.memory.GetError(error));
                        error_display = true;
                    }
                    if (pLL4ComboBox.SelectedIndex == 1)
                        registerValue1 = registerValue1 | 32;
                    else if (pLL4ComboBox.SelectedIndex == 0)
                        registerValue1 = registerValue1 & 223;  // 223 = 255 - 2^5
                    if (sTx4ComboBox.SelectedIndex == 1)
                        registerValue2 = registerValue2 | 32;
                    else if (sTx4ComboBox.SelectedIndex == 0)
                        registerValue2 = registerValue2 & 223;   // 223 = 255 - 2^5
                    break;
                case 6:
                    DevSelectForm.memory.ReadRegisterFromMemory(64, ref registerValue0);
                    // Position 6 fills bits 4..2 of register 64.
                    registerValue0 = (registerValue0 & 227) | (uint)(sSC4_1DCComboBox.SelectedIndex << 2);
                    error = DevSelectForm.memory.WriteRegisterToEVM(64, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                    {
                        MessageBox.Show("Register Error 0x40: " + DevSelectForm.memory.GetError(error));
                        error_display = true;
                    }
                    if (pLL4ComboBox.SelectedIndex == 1)
                        registerValue1 = registerValue1 | 64;
                    else if (pLL4ComboBox.SelectedIndex == 0)
                        registerValue1 = registerValue1 & 191;  // 191 = 255 - 2^6
                    if (sTx4ComboBox.SelectedIndex == 1)
                        registerValue2 = registerValue2 | 64;
                    else if (sTx4ComboBox.SelectedIndex == 0)
                        registerValue2 = registerValue2 & 191;   // 191 = 255 - 2^6
                    break;
                case 7:
                    DevSelectForm.memory.ReadRegisterFromMemory(64, ref registerValue0);
                    // Position 7 fills bits 7..5 of register 64.
                    registerValue0 = (registerValue0 & 31) | (uint)(sSC4_1DCComboBox.SelectedIndex << 5);
                    error = DevSelectForm.memory.WriteRegisterToEVM(64, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                    {
                        MessageBox.Show("Register Error 0x40: " + DevSelectForm.memory.GetError(error));
                        error_display = true;
                    }
                    if (pLL4ComboBox.SelectedIndex == 1)
                        registerValue1 = registerValue1 | 128;
                    else if (pLL4ComboBox.SelectedIndex == 0)
                        registerValue1 = registerValue1 & 127;  // 127 = 255 - 2^7
                    if (sTx4ComboBox.SelectedIndex == 1)
                        registerValue2 = registerValue2 | 128;
                    else if (sTx4ComboBox.SelectedIndex == 0)
                        registerValue2 = registerValue2 & 127;   // 127 = 255 - 2^7
                    break;
            }
            
            // Register 67 is sent with the pLL4 bit for the chosen position.
            error = DevSelectForm.memory.WriteRegisterToEVM(67, registerValue1, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            Program.mainForm.progressBar1.Value = 66;
            if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
            {
                MessageBox.Show("Register Error 0x43: " + DevSelectForm.memory.GetError(error));
                error_display = true;
            }

            // Register 69 is sent with the sTx4 bit for the chosen position.
            error = DevSelectForm.memory.WriteRegisterToEVM(69, registerValue2, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            Program.mainForm.progressBar1.Value = 69;
            if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
            {
                MessageBox.Show("Register Error 0x45: " + DevSelectForm.memory.GetError(error));
                error_display = true;
            }
            // Register 68 mirrors register 20, using output 8, the divider 8 and 9 muxes and the
            // PLL4 mux.
            DevSelectForm.memory.ReadRegisterFromMemory(68, ref registerValue0);
            // Pin 28 SYNC1 selects Q1
            if (sTx4ComboBox.SelectedIndex == 0)
            {
                // sTx4 index 0 puts the output 8 status into bits 1..0, and index 1 uses bits
                // 3..2.
                registerValue0 = (registerValue0 & 252) | output8Button.status;
            }
            // Pin 28 SYNC1 selects Pdiv1.2 or 1.3
            else if (sTx4ComboBox.SelectedIndex == 1)
            {
                registerValue0 = (registerValue0 & 243) | (output8Button.status << 2);
            }
            // The divider 9 mux status fills bits 5..4.
            registerValue0 = (registerValue0 & 207) | (divider9MuxButton.status << 4);
            // Bit 6 follows the divider 8 mux, and bit 7 below follows the PLL4 mux: UP clears,
            // DOWN sets, and other statuses keep the stored bit.
            if (divider8MuxButton.status == (int)MuxButton.UP)
                registerValue0 &= 191; // 191 = 255 - 64 = 255 - 2^6
            else if (divider8MuxButton.status == (int)MuxButton.DOWN)
                registerValue0 |= 64; // 64 = 2^6
            if (pLL4MuxButton.status == (int)MuxButton.UP)
                registerValue0 &= 127; // 127 = 255 - 128 = 255 - 2^7
            else if (pLL4MuxButton.status == (int)MuxButton.DOWN)
                registerValue0 |= 128; // 128 = 2^7
            error = DevSelectForm.memory.WriteRegisterToEVM(68, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            Program.mainForm.progressBar1.Value = 72; 
            if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
            {
                MessageBox.Show("Register Error 0x44: " + DevSelectForm.memory.GetError(error));
                error_display = true;
            }
            DevSelectForm.memory.ReadRegisterFromMemory(70, ref registerValue0);
            // Register 70 takes pDiv8 in bits 6..0 and then the sSC4 index in bit 7.
            registerValue0 = (registerValue0 & 128) | Convert.ToUInt32(pDiv8TextBox.Text);  // 128 = 2^7
            registerValue0 = (registerValue0 & 127) | (uint)(sSC4ComboBox.SelectedIndex << 7); // 127 = 255 - 2^7
            error = DevSelectForm.memory.WriteRegisterToEVM(70, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            Program.mainForm.progressBar1.Value = 74;
            if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
            {
                MessageBox.Show("Register Error 0x46: " + DevSelectForm.memory.GetError(error));
                error_display = true;
            }
            DevSelectForm.memory.ReadRegisterFromMemory(71, ref registerValue0);
            // Register 71 keeps bit 7 and takes pDiv9 in bits 6..0.
            registerValue0 = (registerValue0 & 128) | Convert.ToUInt32(pDiv9TextBox.Text);
            error = DevSelectForm.memory.WriteRegisterToEVM(71, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            Program.mainForm.progressBar1.Value = 76;
            if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
            {
                MessageBox.Show("Register Error 0x47: " + DevSelectForm.memory.GetError(error));
                error_display = true;
            }
            #endregion /* Registers 64-71 (Block 4) */

            #region Registers 72-79 (Block 4)
            fvco4 = Convert.ToUInt32(m4TextBox.Text);
            q = Convert.ToUInt32(n4TextBox.Text);
            // The last run of the calculator, again from the m4 and n4 boxes, feeds the registers
            // 72-79 set.
            CalculatorForm.calculateP_Q_RAndFvco(q, fvco4, ref q4, ref pDiv, ref r4);
            // pLL4 index 0 writes registers 72-75 and index 1 writes 76-79.
            if (pLL4ComboBox.SelectedIndex == 0)
            {
                DevSelectForm.memory.ReadRegisterFromMemory(72, ref registerValue0);
                // Register 72 receives q bits 11..4.
                registerValue0 = (q & (uint)0xFF0) >> 4;
                error = DevSelectForm.memory.WriteRegisterToEVM(72, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                {
                    MessageBox.Show("Register Error 0x48: " + DevSelectForm.memory.GetError(error));
                    error_display = true;
                }
                DevSelectForm.memory.ReadRegisterFromMemory(73, ref registerValue0);
                // Register 73 takes q bits 3..0 and r4 bits 8..5.
                registerValue0 = (registerValue0 & 15) | (uint)((q & 15) << 4);
                registerValue0 = (registerValue0 & 240) | (uint)((r4 & 480) >> 5);
                error = DevSelectForm.memory.WriteRegisterToEVM(73, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                {
                    MessageBox.Show("Register Error 0x49: " + DevSelectForm.memory.GetError(error));
                    error_display = true;
                }
                DevSelectForm.memory.ReadRegisterFromMemory(74, ref registerValue0);
                // Register 74 takes r4 bits 4..0 and pDiv bits 5..3.
                registerValue0 = (registerValue0 & 7) | (uint)((r4 & 31) << 3);
                registerValue0 = (registerValue0 & 248) | (uint)((pDiv & 56) >> 3);
                error = DevSelectForm.memory.WriteRegisterToEVM(74, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                {
                    MessageBox.Show("Register Error 0x4A: " + DevSelectForm.memory.GetError(error));
                    error_display = true;
                }
                DevSelectForm.memory.ReadRegisterFromMemory(75, ref registerValue0);
                // Register 75 takes pDiv bits 2..0, q4 in bits 4..2, and the fvco14 index in bits
                // 1..0.
                registerValue0 = (registerValue0 & 31) | (uint)((pDiv & 7) << 5);
                registerValue0 = (registerValue0 & 227) | (uint)(q4 << 2);
                registerValue0 = (registerValue0 & 252) | (uint)fvco14ComboBox.SelectedIndex;
                error = DevSelectForm.memory.WriteRegisterToEVM(75, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                {
                    MessageBox.Show("Register Error 0x4B: " + DevSelectForm.memory.GetError(error));
                    error_display = true;
                }
            }
            else if (pLL4ComboBox.SelectedIndex == 1)
            {
                DevSelectForm.memory.ReadRegisterFromMemory(76, ref registerValue0);
                // Register 76 starts the pLL4 index 1 set with q bits 11..4.
                registerValue0 = (q & (uint)0xFF0) >> 4;
                error = DevSelectForm.memory.WriteRegisterToEVM(76, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                {
                    MessageBox.Show("Register Error 0x4C: " + DevSelectForm.memory.GetError(error));
                    error_display = true;
                }
                DevSelectForm.memory.ReadRegisterFromMemory(77, ref registerValue0);
                // Register 77 repeats the packing of register 73.
                registerValue0 = (registerValue0 & 15) | (uint)((q & 15) << 4);
                registerValue0 = (registerValue0 & 240) | (uint)((r4 & 480) >> 5);
                error = DevSelectForm.memory.WriteRegisterToEVM(77, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                {
                    MessageBox.Show("Register Error 0x4D: " + DevSelectForm.memory.GetError(error));
                    error_display = true;
                }
                DevSelectForm.memory.ReadRegisterFromMemory(78, ref registerValue0);
                // Register 78 repeats the packing of register 74.
                registerValue0 = (registerValue0 & 7) | (uint)((r4 & 31) << 3);
                registerValue0 = (registerValue0 & 248) | (uint)((pDiv & 56) >> 3);
                error = DevSelectForm.memory.WriteRegisterToEVM(78, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                {
                    MessageBox.Show("Register Error 0x4E: " + DevSelectForm.memory.GetError(error));
                    error_display = true;
                }
                DevSelectForm.memory.ReadRegisterFromMemory(79, ref registerValue0);
                // Register 79 repeats the packing of register 75 with the fvco14 index.
                registerValue0 = (registerValue0 & 31) | (uint)((pDiv & 7) << 5);
                registerValue0 = (registerValue0 & 227) | (uint)(q4 << 2);
                registerValue0 = (registerValue0 & 252) | (uint)fvco14ComboBox.SelectedIndex;
                error = DevSelectForm.memory.WriteRegisterToEVM(79, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                if (error != (uint)FTState.OK && DevSelectForm.memory.connection == true && error_display != true)
                {
                    MessageBox.Show("Register Error 0x4F: " + DevSelectForm.memory.GetError(error));
                    error_display = true;
                }
            }
            #endregion /* Registers 72-79 (Block 4) */

            // 79 is the highest value the bar is given, and it is set only if every step above
            // completed without an exception.
            Program.mainForm.progressBar1.Value = 79;
            // The bar returns to 0 straight after, so a finished call leaves it empty.
            Program.mainForm.progressBar1.Value = 0;
        }

    }

    /// <summary>Status that the adapter library returns for a call that succeeded.</summary>
    public enum FTState
    {
        /// <summary>
        /// Zero is the only member, and every write result in WriteFormToEVM is compared with it.
        /// Any other code is passed to GetError for the message text.
        /// </summary>
        OK = 0
    }
}
