/*
 * Copies the settings held in the main form's controls into the register image kept by
 * DevSelectForm.memory. Nearly every step reads one byte-wide register, clears one field with an
 * AND mask, ORs in a value from a text box, combo-box index, check box or button status, and
 * writes the register back, so bits outside the field survive. Registers 0x00–0x05 hold
 * device-wide fields, and four PLL sections at bases 0x10, 0x20, 0x30 and 0x40 then repeat one
 * layout. The control-mode index chooses which bit or field several of those registers receive,
 * while fileOpenFlag and dontCalculatePQR_Flag govern the P, Q and R writes.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using ZedGraph;
using System.Resources;
using System.Management;

#endregion

namespace CDCE949Project
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Nothing is returned; the effect is the sequence of register writes. Text fields go
        /// through Convert.ToUInt32, which throws FormatException for non-numeric text and
        /// OverflowException for negative or too-large numbers. Each register is written as soon as
        /// it is built, so an exception leaves earlier registers updated and later ones untouched.
        /// Combo-box indices are cast to uint and shifted without range checks, so each control is
        /// expected to hold a selection that fits its field. A SelectedIndex of -1 would set every
        /// bit from the shift position upward.
        /// </summary>
        public void SyncMainWithRegisters(ref uint[] registers) //updates the MainForm parameters based on the registers
        {
            // i and e carry the two PLL text inputs handed to
            // CalculatorForm.calculateP_Q_RAndFvco, and k, n and m receive P, Q and R. The same
            // five variables are reused by all four PLL sections, so each section's values replace
            // the previous section's.
            uint e,i,k,m,n;
            // These start at zero because k, n and m are passed by ref, and C# requires a ref
            // argument to be definitely assigned before the call.
            e = 0;
                i = 0;
                k = 0;
                m = 0;
                n = 0;
            //Update Register0
            DevSelectForm.memory.ReadRegisterFromMemory(0, ref registerValue0);
            // Register 0 packs three fields: bits 0–3 from vendorTextBox, bits 4–6 from
            // revisionTextBox and bit 7 from dieIdentTextBox. Each mask clears only its own field,
            // so the three steps do not disturb one another when every input is in range. Inputs
            // are ORed unmasked, so vendor must fit 0–15, revision 0–7 and die ident 0–1, or they
            // spill into neighbouring fields. Example: vendor 1, revision 2 and die 1 give 0x01 |
            // 0x20 | 0x80 = 0xA1.
            registerValue0 = (registerValue0 & 0xF0) | Convert.ToUInt32(vendorTextBox.Text);
            // 0x8F keeps bit 7 and the low nibble and clears bits 4–6, which then take the
            // revision shifted left by 4.
            registerValue0 = (registerValue0 & 0x8F) | (Convert.ToUInt32(revisionTextBox.Text) << 4);
            // 0x7F clears only bit 7; a die ident of 1 becomes 0x80.
            registerValue0 = (registerValue0 & 0x7F) | (Convert.ToUInt32(dieIdentTextBox.Text) << 7);
            DevSelectForm.memory.WriteRegisterToMemory(0x00, registerValue0);
            
            //Update Register1
            DevSelectForm.memory.ReadRegisterFromMemory(1, ref registerValue0);
            // Register 1 bits 0–1 take the slave address. 0xFC clears only those two bits and the
            // value is ORed unmasked, so the address is expected to be 0–3.
            registerValue0 = (registerValue0 & 0xFC) | Convert.ToUInt32(slaveAddressTextBox.Text);
            // Bits 2–3 take the signal-source index after 0xF3 clears them; index 2 gives 0x08.
            registerValue0 = (registerValue0 & 0xF3) | (uint)(SignalSourceComboBox.SelectedIndex << 2);
            // ~(uint)(1 << 4) is 0xFFFFFFEF, which clears bit 4 alone. An unchecked box therefore
            // turns the bit off rather than leaving it as it was read.
            if (powerDownModeCheckBox.Checked) registerValue0 |= 1 << 4; else registerValue0 &= ~(uint)(1 << 4);
            // Bit 5 follows the EEPROM-lock check box in the same way: it is set with 0x20 or
            // cleared with that bit's complement.
            if (eEPROMLockCheckBox.Checked) registerValue0 |= 1 << 5; else registerValue0 &= ~(uint)(1 << 5);
            DevSelectForm.memory.WriteRegisterToMemory(0x01, registerValue0);

            //Update Register2
            DevSelectForm.memory.ReadRegisterFromMemory(2, ref registerValue0);
            // Register 2 bits 0–1 take pDiv1 from bit 8 upward, while register 3 below takes
            // pDiv1's low 8 bits, so pDiv1 is split over two registers. Example: pDiv1 677 (0x2A5)
            // gives (0x200) >> 8 = 2 here and 0xA5 in register 3. Only bits 0–1 are cleared, so
            // pDiv1 is expected to be below 1024; its bits 10 and 11 would reach bits 2–3.
            registerValue0 = (registerValue0 & 0xFC) | ((Convert.ToUInt32(pDiv1TextBox.Text) & 0xF00) >> 8);
            // The output-1 status goes into one of two 2-bit fields chosen by sTxComboBox: index 0
            // uses bits 2–3 (mask 0xF3) and index 1 uses bits 4–5 (mask 0xCF). The other field
            // keeps the value read from memory, and both fields keep it for any other index.
            if (sTxComboBox.SelectedIndex == 0) {
                registerValue0 = (registerValue0 & 0xF3) | (output1Button.status << 2);
            }
            else if (sTxComboBox.SelectedIndex == 1) {
                registerValue0 = (registerValue0 & 0xCF) | (output1Button.status << 4);
            }
            // Bit 7 is set for every divider1MuxButton status other than 1 and cleared only for
            // status 1, so statuses 0 and 2 produce the same bit.
            if (divider1MuxButton.status != 1) registerValue0 = (registerValue0 & 0x7F) | 0x80; else registerValue0 &= 0x7F;
            DevSelectForm.memory.WriteRegisterToMemory(0x02, registerValue0);
            
            //Update Register3
            DevSelectForm.memory.ReadRegisterFromMemory(3, ref registerValue0);
            // The whole byte comes from pDiv1's low 8 bits, so nothing of the value read just
            // before survives. Example: pDiv1 0x2A5 stores 0xA5.
            registerValue0 = 0xFF & Convert.ToUInt32(pDiv1TextBox.Text);
            DevSelectForm.memory.WriteRegisterToMemory(0x03, registerValue0);

            //Update Register4
            DevSelectForm.memory.ReadRegisterFromMemory(4, ref registerValue0);
            // Register 4 holds one bit per control mode. The ControlComboBox index 0–7 picks bit
            // 0–7, and the sTxComboBox index decides that bit: index 1 ORs in 1 shifted by the
            // mode number, setting the bit, and index 0 ANDs with the complement mask, clearing
            // it. Example: mode 3 with sTx 1 ORs 0x08, and with sTx 0 ANDs 0xF7. The other seven
            // bits are untouched. If the mode or the sTx index falls outside these cases, the
            // register is written back unchanged.
            switch (ControlComboBox.SelectedIndex)
            {
                case 0:
                    // In mode 0 the index itself, which is 1 on this path, is already bit 0, so no
                    // shift is needed.
                    if (sTxComboBox.SelectedIndex == 1) registerValue0 |= (uint)sTxComboBox.SelectedIndex;
                    else if (sTxComboBox.SelectedIndex == 0) registerValue0 &= 0xFE;
                    break;

                case 1:
                    if (sTxComboBox.SelectedIndex == 1) registerValue0 |= (uint)(sTxComboBox.SelectedIndex << 1);
                    else if (sTxComboBox.SelectedIndex == 0) registerValue0 &= 0xFD;
                    break;
                case 2:
                    if (sTxComboBox.SelectedIndex == 1) registerValue0 |= (uint)(sTxComboBox.SelectedIndex << 2);
                    else if (sTxComboBox.SelectedIndex == 0) registerValue0 &= 0xFB;
                    break;
                case 3:
                    if (sTxComboBox.SelectedIndex == 1) registerValue0 |= (uint)(sTxComboBox.SelectedIndex << 3);
                    else if (sTxComboBox.SelectedIndex == 0) registerValue0 &= 0xF7;
                    break;
                case 4:
                    if (sTxComboBox.SelectedIndex == 1) registerValue0 |= (uint)(sTxComboBox.SelectedIndex << 4);
                    else if (sTxComboBox.SelectedIndex == 0) registerValue0 &= 0xEF;
                    break;
                case 5:
                    if (sTxComboBox.SelectedIndex == 1) registerValue0 |= (uint)(sTxComboBox.SelectedIndex << 5);
                    else if (sTxComboBox.SelectedIndex == 0) registerValue0 &= 0xDF;
                    break;
                case 6:
                    if (sTxComboBox.SelectedIndex == 1) registerValue0 |= (uint)(sTxComboBox.SelectedIndex << 6);
                    else if (sTxComboBox.SelectedIndex == 0) registerValue0 &= 0xBF;
                    break;
                case 7:
                    if (sTxComboBox.SelectedIndex == 1) registerValue0 |= (uint)(sTxComboBox.SelectedIndex << 7);
                    else if (sTxComboBox.SelectedIndex == 0) registerValue0 &= 0x7F;
                    break;
            }

            DevSelectForm.memory.WriteRegisterToMemory(0x04, registerValue0);

            //Update Register5
            DevSelectForm.memory.ReadRegisterFromMemory(5, ref registerValue0);
            // Register 5 keeps bits 0–2 and takes the crystal-load index in bits 3–7, which leaves
            // room for indices 0–31. Example: index 4 gives 0x20 over the kept low bits.
            registerValue0 = (registerValue0 & 0x07) | (uint)(crystalLoadComboBox.SelectedIndex << 3);
            DevSelectForm.memory.WriteRegisterToMemory(0x05, registerValue0);

            //Update Registers 16-21 based on SSC parameters and Control Mode
            
            DevSelectForm.memory.ReadRegisterFromMemory(0x13, ref registerValue1);
            // Registers 0x13 and 0x15 are read once into registerValue1 and registerValue2, edited
            // in whichever switch case runs, and written back after the switch. Reading them first
            // is what keeps the bits of the other seven modes.
            DevSelectForm.memory.ReadRegisterFromMemory(0x15, ref registerValue2);
            // Each control mode owns a 3-bit field for the sSC1_1DC index, and the eight fields
            // pack 24 bits across 0x12, 0x11 and 0x10. Modes 0 and 1 use bits 0–2 and 3–5 of 0x12.
            // Mode 2 straddles 0x12 and 0x11. Modes 3 and 4 use bits 1–3 and 4–6 of 0x11. Mode 5
            // straddles 0x11 and 0x10, and modes 6 and 7 use bits 2–4 and 5–7 of 0x10. Each case
            // also sets or clears that mode's bit in 0x13 and 0x15.
            switch (ControlComboBox.SelectedIndex)
            {
                case 0:
                    DevSelectForm.memory.ReadRegisterFromMemory(0x12, ref registerValue0);
                    // The index is ORed without a mask after bits 0–2 are cleared, so it must be
                    // 0–7 to stay inside mode 0's field.
                    registerValue0 = (registerValue0 & 0xF8) | (uint)sSC1_1DCComboBox.SelectedIndex;
                    DevSelectForm.memory.WriteRegisterToMemory(0x12, registerValue0);

                    // pLL1ComboBox index 1 sets bit 0 of 0x13 and index 0 clears it. In every case
                    // of this switch, the bit position equals the control-mode number.
                    if (pLL1ComboBox.SelectedIndex == 1) registerValue1 = (registerValue1 & 0xFE)|0x01;
                    else if (pLL1ComboBox.SelectedIndex == 0) registerValue1 &= 0xFE;

                    // sTx1ComboBox drives the same bit of 0x15 by the same rule; any other index
                    // leaves it as read.
                    if (sTx1ComboBox.SelectedIndex == 1) registerValue2 = (registerValue2 & 0xFE) | 0x01;
                    else if (sTx1ComboBox.SelectedIndex == 0) registerValue2 &= 0xFE;
                    break;

                case 1:
                    DevSelectForm.memory.ReadRegisterFromMemory(0x12, ref registerValue0);
                    // Mode 1 clears bits 3–5 with 0xC7 and shifts the index into them; index 6
                    // gives 0x30.
                    registerValue0 = (registerValue0 & 0xC7) | (uint)(sSC1_1DCComboBox.SelectedIndex << 3);
                    DevSelectForm.memory.WriteRegisterToMemory(0x12, registerValue0);

                    if (pLL1ComboBox.SelectedIndex == 1) registerValue1 = (registerValue1 & 0xFD) | 0x02;
                    else if (pLL1ComboBox.SelectedIndex == 0) registerValue1 &= 0xFD;

                    if (sTx1ComboBox.SelectedIndex == 1) registerValue2 = (registerValue2 & 0xFD) | 0x02;
                    else if (sTx1ComboBox.SelectedIndex == 0) registerValue2 &= 0xFD;
                    break;

                case 2:
                    DevSelectForm.memory.ReadRegisterFromMemory(0x12, ref registerValue0);
                    // Mode 2's field crosses a register boundary: the low two index bits go to
                    // bits 6–7 of 0x12, and index bit 2 goes to bit 0 of 0x11. Example: index 5
                    // (binary 101) writes (5 & 3) << 6 = 0x40 here.
                    registerValue0 = (registerValue0 & 0x3F) | (uint)((sSC1_1DCComboBox.SelectedIndex & 0x03) << 6);
                    DevSelectForm.memory.WriteRegisterToMemory(0x12, registerValue0);

                    DevSelectForm.memory.ReadRegisterFromMemory(0x11, ref registerValue0);
                    // Continuing the example, (5 & 4) >> 2 = 1 lands in bit 0 of 0x11, while 0xFE
                    // preserves that register's other bits.
                    registerValue0 = (registerValue0 & 0xFE) | (uint)((sSC1_1DCComboBox.SelectedIndex & 0x04) >> 2);
                    DevSelectForm.memory.WriteRegisterToMemory(0x11, registerValue0);

                    if (pLL1ComboBox.SelectedIndex == 1) registerValue1 = (registerValue1 & 0xFB) | 0x04;
                    else if (pLL1ComboBox.SelectedIndex == 0) registerValue1 &= 0xFB;

                    if (sTx1ComboBox.SelectedIndex == 1) registerValue2 = (registerValue2 & 0xFB) | 0x04;
                    else if (sTx1ComboBox.SelectedIndex == 0) registerValue2 &= 0xFB;
                    break;

                case 3:
                    DevSelectForm.memory.ReadRegisterFromMemory(0x11, ref registerValue0);
                    // 0xF1 clears bits 1–3 of 0x11 for mode 3; index 7 gives 0x0E.
                    registerValue0 = (registerValue0 & 0xF1) | (uint)( sSC1_1DCComboBox.SelectedIndex << 1);
                    DevSelectForm.memory.WriteRegisterToMemory(0x11, registerValue0);

                    if (pLL1ComboBox.SelectedIndex == 1) registerValue1 = (registerValue1 & 0xF7) | 0x08;
                    else if (pLL1ComboBox.SelectedIndex == 0) registerValue1 &= 0xF7;

                    if (sTx1ComboBox.SelectedIndex == 1) registerValue2 = (registerValue2 & 0xF7) | 0x08;
                    else if (sTx1ComboBox.SelectedIndex == 0) registerValue2 &= 0xF7;
                    break;

                case 4:
                    DevSelectForm.memory.ReadRegisterFromMemory(0x11, ref registerValue0);
                    // 0x8F clears bits 4–6 of 0x11 for mode 4; index 3 gives 0x30.
                    registerValue0 = (registerValue0 & 0x8F) | (uint)(sSC1_1DCComboBox.SelectedIndex << 4);
                    DevSelectForm.memory.WriteRegisterToMemory(0x11, registerValue0);

                    if (pLL1ComboBox.SelectedIndex == 1) registerValue1 = (registerValue1 & 0xEF) | 0x10;
                    else if (pLL1ComboBox.SelectedIndex == 0) registerValue1 &= 0xEF;

                    if (sTx1ComboBox.SelectedIndex == 1) registerValue2 = (registerValue2 & 0xEF) | 0x10;
                    else if (sTx1ComboBox.SelectedIndex == 0) registerValue2 &= 0xEF;
                    break;

                case 5:
                    DevSelectForm.memory.ReadRegisterFromMemory(0x11, ref registerValue0);
                    // Mode 5 also straddles two registers: index bit 0 goes to bit 7 of 0x11, and
                    // index bits 1–2 go to bits 0–1 of 0x10. Example: index 6 (binary 110) writes
                    // (6 & 1) << 7 = 0 here, clearing bit 7.
                    registerValue0 = (registerValue0 & 0x7F) | (uint)((sSC1_1DCComboBox.SelectedIndex & 0x01) << 7);
                    DevSelectForm.memory.WriteRegisterToMemory(0x11, registerValue0);

                    DevSelectForm.memory.ReadRegisterFromMemory(0x10, ref registerValue0);
                    // For index 6, (6 & 6) >> 1 = 3 fills bits 0–1 of 0x10 after 0xFC clears them.
                    registerValue0 = (registerValue0 & 0xFC) | (uint)((sSC1_1DCComboBox.SelectedIndex & 0x06) >> 1);
                    DevSelectForm.memory.WriteRegisterToMemory(0x10, registerValue0);

                    if (pLL1ComboBox.SelectedIndex == 1) registerValue1 = (registerValue1 & 0xDF) | 0x20;
                    else if (pLL1ComboBox.SelectedIndex == 0) registerValue1 &= 0xDF;

                    if (sTx1ComboBox.SelectedIndex == 1) registerValue2 = (registerValue2 & 0xDF) | 0x20;
                    else if (sTx1ComboBox.SelectedIndex == 0) registerValue2 &= 0xDF;
                    break;

                case 6:
                    DevSelectForm.memory.ReadRegisterFromMemory(0x10, ref registerValue0);
                    // 0xE3 clears bits 2–4 of 0x10 for mode 6; index 5 gives 0x14.
                    registerValue0 = (registerValue0 & 0xE3) | (uint)(sSC1_1DCComboBox.SelectedIndex << 2);
                    DevSelectForm.memory.WriteRegisterToMemory(0x10, registerValue0);

                    if (pLL1ComboBox.SelectedIndex == 1) registerValue1 = (registerValue1 & 0xBF) | 0x40;
                    else if (pLL1ComboBox.SelectedIndex == 0) registerValue1 &= 0xBF;

                    if (sTx1ComboBox.SelectedIndex == 1) registerValue2 = (registerValue2 & 0xBF) | 0x40;
                    else if (sTx1ComboBox.SelectedIndex == 0) registerValue2 &= 0xBF;
                    break;

                case 7:
                    DevSelectForm.memory.ReadRegisterFromMemory(0x10, ref registerValue0);
                    // 0x1F keeps bits 0–4 of 0x10, and the index fills bits 5–7; index 7 gives
                    // 0xE0.
                    registerValue0 = (registerValue0 & 0x1F) | (uint)(sSC1_1DCComboBox.SelectedIndex << 5);
                    DevSelectForm.memory.WriteRegisterToMemory(0x10, registerValue0);

                    // Mode 7 maps to the top bit, 0x80, of both 0x13 and 0x15.
                    if (pLL1ComboBox.SelectedIndex == 1) registerValue1 = (registerValue1 & 0x7F) | 0x80;
                    else if (pLL1ComboBox.SelectedIndex == 0) registerValue1 &= 0x7F;

                    if (sTx1ComboBox.SelectedIndex == 1) registerValue2 = (registerValue2 & 0x7F) | 0x80;
                    else if (sTx1ComboBox.SelectedIndex == 0) registerValue2 &= 0x7F;
                    break;
            }
            // These write-backs run for every mode. For an index outside 0–7, the values read
            // before the switch are written back as they were.
            DevSelectForm.memory.WriteRegisterToMemory(0x13, registerValue1);
            DevSelectForm.memory.WriteRegisterToMemory(0x15, registerValue2);


            //Update Register20 based on Output Settings
            DevSelectForm.memory.ReadRegisterFromMemory(0x14, ref registerValue0);
            // Register 0x14 repeats register 2's output logic for output2. sTx1 index 0 places the
            // status in bits 0–1 and index 1 places it in bits 2–3; any other index changes
            // neither field.
            if (sTx1ComboBox.SelectedIndex == 0)
            {
                registerValue0 = (registerValue0 & 0xFC) | (uint)output2Button.status;
            }
            else if (sTx1ComboBox.SelectedIndex == 1)
            {
                registerValue0 = (registerValue0 & 0xF3) | (uint)(output2Button.status << 2);
            }
            // Bits 4–5 take the divider3 mux status after 0xCF clears them, so the status is
            // expected to be 0–3.
            registerValue0 = (registerValue0 & 0xCF) | (uint)(divider3MuxButton.status << 4);
            // Bit 6 is set unless the divider2 mux status is 1, the same rule register 2 uses for
            // bit 7.
            if (divider2MuxButton.status != 1) registerValue0 = (registerValue0 & 0xbf) | 0x40; else registerValue0 &= 0xbf;
            // Bit 7 follows the pLL1 mux button by that rule. Example: divider2 status 0 and pLL1
            // mux status 1 leave bit 6 set and bit 7 clear, giving 0x40 over the lower bits.
            if (pLL1MuxButton.status != 1) registerValue0 = (registerValue0 & 0x7F) | 0x80; else registerValue0 &= 0x7F;
            DevSelectForm.memory.WriteRegisterToMemory(0x14, registerValue0);


            //Update Register22
            DevSelectForm.memory.ReadRegisterFromMemory(0x16, ref registerValue0);
            // In register 0x16, 0x80 keeps bit 7 while pDiv2 fills bits 0–6. The next step then
            // clears bit 7 and replaces it with the sSC1 index. Because that second mask runs
            // afterwards, a pDiv2 of 128 or more loses its bit 7. Example: pDiv2 10 and sSC1 index
            // 1 give 0x0A | 0x80 = 0x8A.
            registerValue0 = (registerValue0 & 0x80) | Convert.ToUInt32(pDiv2TextBox.Text);
            registerValue0 = (registerValue0 & 0x7F) | (uint)(sSC1ComboBox.SelectedIndex << 7);
            DevSelectForm.memory.WriteRegisterToMemory(0x16, registerValue0);

            //Update Register23
            DevSelectForm.memory.ReadRegisterFromMemory(0x17, ref registerValue0);
            // Register 0x17 keeps bit 7 as read and takes pDiv3 in bits 0–6, so pDiv3 is expected
            // to be 0–127.
            registerValue0 = (registerValue0 & 0x80) | Convert.ToUInt32(pDiv3TextBox.Text);
            DevSelectForm.memory.WriteRegisterToMemory(0x17, registerValue0);

            //Update Registers 24-31 PLL1 P,Q and R values
            i = Convert.ToUInt32(m1TextBox.Text);
            // e comes from n1TextBox and i from m1TextBox. Both are parsed before the branch, so
            // invalid text throws even when the branch below is skipped.
            e = Convert.ToUInt32(n1TextBox.Text);
            // PLL1 configuration index 0 writes registers 0x18–0x1B, and index 1 writes 0x1C–0x1F.
            // When fileOpenFlag is set, or the index is anything else, no PLL1 P, Q or R register
            // is written.
            if (pLL1ComboBox.SelectedIndex == 0 && !fileOpenFlag)
            {
                // When dontCalculatePQR_Flag is set, P, Q and R are parsed from
                // directRegisterForm's PLL1 text boxes for this configuration. Otherwise
                // CalculatorForm.calculateP_Q_RAndFvco fills k, n and m from e and i.
                if (dontCalculatePQR_Flag)
                {
                    k = Convert.ToUInt32(Program.mainForm.directRegisterForm.pLL1P0TextBox.Text);
                    n = Convert.ToUInt32(Program.mainForm.directRegisterForm.pLL1Q0TextBox.Text);
                    m = Convert.ToUInt32(Program.mainForm.directRegisterForm.pLL1R0TextBox.Text);
                }
                else
                {
                    CalculatorForm.calculateP_Q_RAndFvco(e, i, ref k, ref n, ref m);
                }
                if (fileOpenFlag) DevSelectForm.memory.ReadRegisterFromMemory(0x18, ref registerValue0);
                // The four registers share one layout. e's 12 bits split into bits 4–11 in 0x18
                // and bits 0–3 in the high nibble of 0x19. R (m, 9 bits) puts bits 5–8 in 0x19's
                // low nibble and bits 0–4 in bits 3–7 of 0x1A. Q (n, 6 bits) puts bits 3–5 in bits
                // 0–2 of 0x1A and bits 0–2 in bits 5–7 of 0x1B. P (k) fills bits 2–4 of 0x1B, and
                // the fvco index fills bits 0–1. This register is replaced whole; e 0x3A7 stores
                // 0x3A.
                registerValue0 = ((e & 0xFF0) >> 4);
                DevSelectForm.memory.WriteRegisterToMemory(0x18, registerValue0);

                DevSelectForm.memory.ReadRegisterFromMemory(0x19, ref registerValue0);
                // For e 0x3A7, the low nibble 7 becomes 0x70 in the high half, and 0x0F keeps the
                // low half.
                registerValue0 = registerValue0 & 0x0F | ((e & 0x0F) << 4);
                // For m 0x12C (300), (0x120) >> 5 = 9 fills the low nibble.
                registerValue0 = registerValue0 & 0xF0 | ((m & 0x1E0) >> 5);
                DevSelectForm.memory.WriteRegisterToMemory(0x19, registerValue0);

                DevSelectForm.memory.ReadRegisterFromMemory(0x1A, ref registerValue0);
                // For m 0x12C, m & 0x1F = 0x0C, which shifts to 0x60 in bits 3–7.
                registerValue0 = registerValue0 & 0x07 | ((m & 0x1F) << 3);
                // For n 0x2B (43), (0x28) >> 3 = 5 fills bits 0–2.
                registerValue0 = registerValue0 & 0xF8 | ((n & 0x38) >> 3);
                DevSelectForm.memory.WriteRegisterToMemory(0x1A, registerValue0);

                DevSelectForm.memory.ReadRegisterFromMemory(0x1B, ref registerValue0);
                // For n 0x2B, n & 7 = 3, which becomes 0x60 in bits 5–7.
                registerValue0 = registerValue0 & 0x1F | ((n & 0x07) << 5);
                // 0xE3 clears bits 2–4, and k is shifted in unmasked, so P must be 0–7 to stay
                // clear of Q's bits; P 2 gives 0x08.
                registerValue0 = registerValue0 & 0xe3 | (k << 2);
                // The fvco11 index takes bits 0–1 after P is written. Its mask 0xFC touches only
                // those two bits, so P is kept.
                registerValue0 = registerValue0 & 0xFC | (uint)(fvco11ComboBox.SelectedIndex);
                DevSelectForm.memory.WriteRegisterToMemory(0x1B, registerValue0);
            }
            else if (pLL1ComboBox.SelectedIndex == 1 && !fileOpenFlag)
            {
                // These are the same steps as the index-0 branch, but they use the
                // directRegisterForm text boxes for the second configuration and registers
                // 0x1C–0x1F. fvco11ComboBox supplies bits 0–1 in both branches.
                if (dontCalculatePQR_Flag)
                {
                    k = Convert.ToUInt32(Program.mainForm.directRegisterForm.pLL1P1TextBox.Text);
                    n = Convert.ToUInt32(Program.mainForm.directRegisterForm.pLL1Q1TextBox.Text);
                    m = Convert.ToUInt32(Program.mainForm.directRegisterForm.pLL1R1TextBox.Text);
                }
                else
                {
                    CalculatorForm.calculateP_Q_RAndFvco(e, i, ref k, ref n, ref m);
                }
                // The layout is the same as 0x18–0x1B, so 0x1C receives bits 4–11 of e outright.
                DevSelectForm.memory.ReadRegisterFromMemory(0x1C, ref registerValue0);
                registerValue0 = ((e & 0xFF0) >> 4);
                DevSelectForm.memory.WriteRegisterToMemory(0x1C, registerValue0);

                DevSelectForm.memory.ReadRegisterFromMemory(0x1D, ref registerValue0);
                registerValue0 = registerValue0 & 0x0F | ((e & 0x0F) << 4);
                registerValue0 = registerValue0 & 0xF0 | ((m & 0x1E0) >> 5);
                DevSelectForm.memory.WriteRegisterToMemory(0x1D, registerValue0);

                DevSelectForm.memory.ReadRegisterFromMemory(0x1E, ref registerValue0);
                registerValue0 = registerValue0 & 0x07 | ((m & 0x1F) << 3);
                registerValue0 = registerValue0 & 0xF8 | ((n & 0x38) >> 3);
                DevSelectForm.memory.WriteRegisterToMemory(0x1E, registerValue0);

                DevSelectForm.memory.ReadRegisterFromMemory(0x1F, ref registerValue0);
                registerValue0 = registerValue0 & 0x1F | ((n & 0x07) << 5);
                registerValue0 = registerValue0 & 0xe3 | (k << 2);
                registerValue0 = registerValue0 & 0xFC | (uint)(fvco11ComboBox.SelectedIndex);
                DevSelectForm.memory.WriteRegisterToMemory(0x1F, registerValue0);
            }

            // PLL2's section repeats PLL1's layout 0x10 higher. 0x23 and 0x25 carry the per-mode
            // bits for pLL2ComboBox and sTx2ComboBox. They are read before the switch and written
            // after it, so the other modes' bits are kept.
            DevSelectForm.memory.ReadRegisterFromMemory(0x23, ref registerValue1);
            DevSelectForm.memory.ReadRegisterFromMemory(0x25, ref registerValue2);
            // The sSC2_1DC index fills the same 3-bit fields as PLL1, packed across 0x22, 0x21 and
            // 0x20: modes 0–2 start in 0x22, modes 3–5 in 0x21, and modes 6–7 in 0x20.
            switch (ControlComboBox.SelectedIndex)
            {
                case 0:
                    DevSelectForm.memory.ReadRegisterFromMemory(0x22, ref registerValue0);
                    registerValue0 = (registerValue0 & 0xF8) | (uint)sSC2_1DCComboBox.SelectedIndex;
                    DevSelectForm.memory.WriteRegisterToMemory(0x22, registerValue0);

                    if (pLL2ComboBox.SelectedIndex == 1) registerValue1 = (registerValue1 & 0xFE) | 0x01;
                    else if (pLL2ComboBox.SelectedIndex == 0) registerValue1 &= 0xFE;

                    if (sTx2ComboBox.SelectedIndex == 1) registerValue2 = (registerValue2 & 0xFE) | 0x01;
                    else if (sTx2ComboBox.SelectedIndex == 0) registerValue2 &= 0xFE;
                    break;

                case 1:
                    DevSelectForm.memory.ReadRegisterFromMemory(0x22, ref registerValue0);
                    registerValue0 = (registerValue0 & 0xC7) | (uint)(sSC2_1DCComboBox.SelectedIndex << 3);
                    DevSelectForm.memory.WriteRegisterToMemory(0x22, registerValue0);

                    if (pLL2ComboBox.SelectedIndex == 1) registerValue1 = (registerValue1 & 0xFD) | 0x02;
                    else if (pLL2ComboBox.SelectedIndex == 0) registerValue1 &= 0xFD;

                    if (sTx2ComboBox.SelectedIndex == 1) registerValue2 = (registerValue2 & 0xFD) | 0x02;
                    else if (sTx2ComboBox.SelectedIndex == 0) registerValue2 &= 0xFD;
                    break;

                case 2:
                    DevSelectForm.memory.ReadRegisterFromMemory(0x22, ref registerValue0);
                    // Mode 2 straddles 0x22 and 0x21 as for PLL1. Example: index 3 (binary 011)
                    // writes (3 & 3) << 6 = 0xC0 into 0x22.
                    registerValue0 = (registerValue0 & 0x3F) | (uint)((sSC2_1DCComboBox.SelectedIndex & 0x03) << 6);
                    DevSelectForm.memory.WriteRegisterToMemory(0x22, registerValue0);

                    DevSelectForm.memory.ReadRegisterFromMemory(0x21, ref registerValue0);
                    // For index 3, (3 & 4) >> 2 = 0 clears bit 0 of 0x21.
                    registerValue0 = (registerValue0 & 0xFE) | (uint)((sSC2_1DCComboBox.SelectedIndex & 0x04) >> 2);
                    DevSelectForm.memory.WriteRegisterToMemory(0x21, registerValue0);

                    if (pLL2ComboBox.SelectedIndex == 1) registerValue1 = (registerValue1 & 0xFB) | 0x04;
                    else if (pLL2ComboBox.SelectedIndex == 0) registerValue1 &= 0xFB;

                    if (sTx2ComboBox.SelectedIndex == 1) registerValue2 = (registerValue2 & 0xFB) | 0x04;
                    else if (sTx2ComboBox.SelectedIndex == 0) registerValue2 &= 0xFB;
                    break;

                case 3:
                    DevSelectForm.memory.ReadRegisterFromMemory(0x21, ref registerValue0);
                    registerValue0 = (registerValue0 & 0xF1) | (uint)(sSC2_1DCComboBox.SelectedIndex << 1);
                    DevSelectForm.memory.WriteRegisterToMemory(0x21, registerValue0);

                    if (pLL2ComboBox.SelectedIndex == 1) registerValue1 = (registerValue1 & 0xF7) | 0x08;
                    else if (pLL2ComboBox.SelectedIndex == 0) registerValue1 &= 0xF7;

                    if (sTx2ComboBox.SelectedIndex == 1) registerValue2 = (registerValue2 & 0xF7) | 0x08;
                    else if (sTx2ComboBox.SelectedIndex == 0) registerValue2 &= 0xF7;
                    break;

                case 4:
                    DevSelectForm.memory.ReadRegisterFromMemory(0x21, ref registerValue0);
                    // Mode 4 uses bits 4–6 of 0x21; index 3 gives 0x30.
                    registerValue0 = (registerValue0 & 0x8F) | (uint)(sSC2_1DCComboBox.SelectedIndex << 4);
                    DevSelectForm.memory.WriteRegisterToMemory(0x21, registerValue0);

                    if (pLL2ComboBox.SelectedIndex == 1) registerValue1 = (registerValue1 & 0xEF) | 0x10;
                    else if (pLL2ComboBox.SelectedIndex == 0) registerValue1 &= 0xEF;

                    if (sTx2ComboBox.SelectedIndex == 1) registerValue2 = (registerValue2 & 0xEF) | 0x10;
                    else if (sTx2ComboBox.SelectedIndex == 0) registerValue2 &= 0xEF;
                    break;

                case 5:
                    DevSelectForm.memory.ReadRegisterFromMemory(0x21, ref registerValue0);
                    // Mode 5 splits the index: for index 5 (binary 101), (5 & 1) << 7 = 0x80 sets
                    // bit 7 of 0x21.
                    registerValue0 = (registerValue0 & 0x7F) | (uint)((sSC2_1DCComboBox.SelectedIndex & 0x01) << 7);
                    DevSelectForm.memory.WriteRegisterToMemory(0x21, registerValue0);

                    DevSelectForm.memory.ReadRegisterFromMemory(0x20, ref registerValue0);
                    // For index 5, (5 & 6) >> 1 = 2 goes into bits 0–1 of 0x20.
                    registerValue0 = (registerValue0 & 0xFC) | (uint)((sSC2_1DCComboBox.SelectedIndex & 0x06) >> 1);
                    DevSelectForm.memory.WriteRegisterToMemory(0x20, registerValue0);

                    if (pLL2ComboBox.SelectedIndex == 1) registerValue1 = (registerValue1 & 0xDF) | 0x20;
                    else if (pLL2ComboBox.SelectedIndex == 0) registerValue1 &= 0xDF;

                    if (sTx2ComboBox.SelectedIndex == 1) registerValue2 = (registerValue2 & 0xDF) | 0x20;
                    else if (sTx2ComboBox.SelectedIndex == 0) registerValue2 &= 0xDF;
                    break;

                case 6:
                    DevSelectForm.memory.ReadRegisterFromMemory(0x20, ref registerValue0);
                    registerValue0 = (registerValue0 & 0xE3) | (uint)(sSC2_1DCComboBox.SelectedIndex << 2);
                    DevSelectForm.memory.WriteRegisterToMemory(0x20, registerValue0);

                    if (pLL2ComboBox.SelectedIndex == 1) registerValue1 = (registerValue1 & 0xBF) | 0x40;
                    else if (pLL2ComboBox.SelectedIndex == 0) registerValue1 &= 0xBF;

                    if (sTx2ComboBox.SelectedIndex == 1) registerValue2 = (registerValue2 & 0xBF) | 0x40;
                    else if (sTx2ComboBox.SelectedIndex == 0) registerValue2 &= 0xBF;
                    break;

                case 7:
                    DevSelectForm.memory.ReadRegisterFromMemory(0x20, ref registerValue0);
                    registerValue0 = (registerValue0 & 0x1F) | (uint)(sSC2_1DCComboBox.SelectedIndex << 5);
                    DevSelectForm.memory.WriteRegisterToMemory(0x20, registerValue0);

                    if (pLL2ComboBox.SelectedIndex == 1) registerValue1 = (registerValue1 & 0x7F) | 0x80;
                    else if (pLL2ComboBox.SelectedIndex == 0) registerValue1 &= 0x7F;

                    if (sTx2ComboBox.SelectedIndex == 1) registerValue2 = (registerValue2 & 0x7F) | 0x80;
                    else if (sTx2ComboBox.SelectedIndex == 0) registerValue2 &= 0x7F;
                    break;
            }
            // Written back for every mode, so an out-of-range mode index leaves 0x23 and 0x25 as
            // read.
            DevSelectForm.memory.WriteRegisterToMemory(0x23, registerValue1);
            DevSelectForm.memory.WriteRegisterToMemory(0x25, registerValue2);

            //Update Register36 based on Output Settings
            DevSelectForm.memory.ReadRegisterFromMemory(0x24, ref registerValue0);

            // Register 0x24 takes the output4 status in bits 0–1 or 2–3, depending on whether the
            // sTx2 index is 0 or 1.
            if (sTx2ComboBox.SelectedIndex == 0)
            {
                registerValue0 = (registerValue0 & 0xFC) | (uint)output4Button.status;
            }
            else if (sTx2ComboBox.SelectedIndex == 1)
            {
                registerValue0 = (registerValue0 & 0xF3) | (uint)(output4Button.status << 2);
            }
            // Bits 4–5 take the divider5 mux status.
            registerValue0 = (registerValue0 & 0xCF) | (uint)(divider5MuxButton.status << 4);
            // Bit 6 is set unless the divider4 status is 1, and bit 7 likewise follows the pLL2
            // mux button.
            if (divider4MuxButton.status != 1) registerValue0 = (registerValue0 & 0xbf) | 0x40; else registerValue0 &= 0xbf;
            if (pLL2MuxButton.status != 1) registerValue0 = (registerValue0 & 0x7f) | 0x80; else registerValue0 &= 0x7f;
            DevSelectForm.memory.WriteRegisterToMemory(0x24, registerValue0);


            //Update Register38
            DevSelectForm.memory.ReadRegisterFromMemory(0x26, ref registerValue0);
            // Register 0x26 takes pDiv4 in bits 0–6 and the sSC2 index in bit 7, which is written
            // second. Example: pDiv4 100 (0x64) with sSC2 index 0 gives 0x64.
            registerValue0 = (registerValue0 & 0x80) | Convert.ToUInt32(pDiv4TextBox.Text);
            registerValue0 = (registerValue0 & 0x7F) | (uint)(sSC2ComboBox.SelectedIndex << 7);

            DevSelectForm.memory.WriteRegisterToMemory(0x26, registerValue0);

            //Update Register39
            DevSelectForm.memory.ReadRegisterFromMemory(0x27, ref registerValue0);
            // Register 0x27 keeps bit 7 and takes pDiv5 in bits 0–6.
            registerValue0 = (registerValue0 & 0x80) | Convert.ToUInt32(pDiv5TextBox.Text);
            DevSelectForm.memory.WriteRegisterToMemory(0x27, registerValue0);

            //Update Registers 40-47 PLL2 P,Q and R values
            i = Convert.ToUInt32(m2TextBox.Text);
            // e comes from n2TextBox and i from m2TextBox.
            e = Convert.ToUInt32(n2TextBox.Text);
            // This call runs before the branch. Its results in k, n and m are replaced inside
            // either branch, by parsed text or by a second call with the same e and i, before any
            // register is written.
            CalculatorForm.calculateP_Q_RAndFvco(e, i, ref k, ref n, ref m);
            // Index 0 writes 0x28–0x2B and index 1 writes 0x2C–0x2F. fileOpenFlag, or any other
            // index, skips both.
            if (pLL2ComboBox.SelectedIndex == 0 && !fileOpenFlag)
            {
                if (dontCalculatePQR_Flag)
                {
                    k = Convert.ToUInt32(Program.mainForm.directRegisterForm.pLL2P0TextBox.Text);
                    n = Convert.ToUInt32(Program.mainForm.directRegisterForm.pLL2Q0TextBox.Text);
                    m = Convert.ToUInt32(Program.mainForm.directRegisterForm.pLL2R0TextBox.Text);
                }
                else
                {
                    CalculatorForm.calculateP_Q_RAndFvco(e, i, ref k, ref n, ref m);
                }
                DevSelectForm.memory.ReadRegisterFromMemory(0x28, ref registerValue0);
                // Example: e 0x1F4 (500) stores 0x1F here.
                registerValue0 = ((e & 0xFF0) >> 4);
                DevSelectForm.memory.WriteRegisterToMemory(0x28, registerValue0);

                DevSelectForm.memory.ReadRegisterFromMemory(0x29, ref registerValue0);
                // For e 0x1F4, the low nibble 4 becomes 0x40.
                registerValue0 = registerValue0 & 0x0F | ((e & 0x0F) << 4);
                // For m 0x40 (64), (0x40 & 0x1E0) >> 5 = 2 fills the low nibble.
                registerValue0 = registerValue0 & 0xF0 | ((m & 0x1E0) >> 5);
                DevSelectForm.memory.WriteRegisterToMemory(0x29, registerValue0);

                DevSelectForm.memory.ReadRegisterFromMemory(0x2A, ref registerValue0);
                // For m 0x40, m & 0x1F = 0, so bits 3–7 are cleared.
                registerValue0 = registerValue0 & 0x07 | ((m & 0x1F) << 3);
                // For n 0x0F (15), (0x08) >> 3 = 1 fills bits 0–2.
                registerValue0 = registerValue0 & 0xF8 | ((n & 0x38) >> 3);
                DevSelectForm.memory.WriteRegisterToMemory(0x2A, registerValue0);

                DevSelectForm.memory.ReadRegisterFromMemory(0x2B, ref registerValue0);
                // For n 0x0F, n & 7 = 7, which gives 0xE0.
                registerValue0 = registerValue0 & 0x1F | ((n & 0x07) << 5);
                // P 3 gives 0x0C in bits 2–4, and fvco12ComboBox then fills bits 0–1.
                registerValue0 = registerValue0 & 0xe3 | (k << 2);
                registerValue0 = registerValue0 & 0xFC | (uint)(fvco12ComboBox.SelectedIndex);
                DevSelectForm.memory.WriteRegisterToMemory(0x2B, registerValue0);
            }
            else if (pLL2ComboBox.SelectedIndex == 1 && !fileOpenFlag)
            {
                // The second PLL2 configuration reads its P, Q and R text boxes, or calls the
                // calculator, and writes the same layout into 0x2C–0x2F.
                if (dontCalculatePQR_Flag)
                {
                    k = Convert.ToUInt32(Program.mainForm.directRegisterForm.pLL2P1TextBox.Text);
                    n = Convert.ToUInt32(Program.mainForm.directRegisterForm.pLL2Q1TextBox.Text);
                    m = Convert.ToUInt32(Program.mainForm.directRegisterForm.pLL2R1TextBox.Text);
                }
                else
                {
                    CalculatorForm.calculateP_Q_RAndFvco(e, i, ref k, ref n, ref m);
                }
                DevSelectForm.memory.ReadRegisterFromMemory(0x2C, ref registerValue0);
                registerValue0 = ((e & 0xFF0) >> 4);
                DevSelectForm.memory.WriteRegisterToMemory(0x2C, registerValue0);

                DevSelectForm.memory.ReadRegisterFromMemory(0x2D, ref registerValue0);
                registerValue0 = registerValue0 & 0x0F | ((e & 0x0F) << 4);
                registerValue0 = registerValue0 & 0xF0 | ((m & 0x1E0) >> 5);
                DevSelectForm.memory.WriteRegisterToMemory(0x2D, registerValue0);

                DevSelectForm.memory.ReadRegisterFromMemory(0x2E, ref registerValue0);
                registerValue0 = registerValue0 & 0x07 | ((m & 0x1F) << 3);
                registerValue0 = registerValue0 & 0xF8 | ((n & 0x38) >> 3);
                DevSelectForm.memory.WriteRegisterToMemory(0x2E, registerValue0);

                DevSelectForm.memory.ReadRegisterFromMemory(0x2F, ref registerValue0);
                registerValue0 = registerValue0 & 0x1F | ((n & 0x07) << 5);
                registerValue0 = registerValue0 & 0xe3 | (k << 2);
                // fvco12ComboBox supplies bits 0–1 in both PLL2 branches.
                registerValue0 = registerValue0 & 0xFC | (uint)(fvco12ComboBox.SelectedIndex);
                DevSelectForm.memory.WriteRegisterToMemory(0x2F, registerValue0);
            }

            // PLL3 repeats the layout at base 0x30. 0x33 and 0x35 hold the per-mode bits for
            // pLL3ComboBox and sTx3ComboBox, and the sSC3_1DC fields span 0x32, 0x31 and 0x30.
            DevSelectForm.memory.ReadRegisterFromMemory(0x33, ref registerValue1);
            DevSelectForm.memory.ReadRegisterFromMemory(0x35, ref registerValue2);
            switch (ControlComboBox.SelectedIndex)
            {
                case 0:
                    DevSelectForm.memory.ReadRegisterFromMemory(0x32, ref registerValue0);
                    registerValue0 = (registerValue0 & 0xF8) | (uint)sSC3_1DCComboBox.SelectedIndex;
                    DevSelectForm.memory.WriteRegisterToMemory(0x32, registerValue0);

                    if (pLL3ComboBox.SelectedIndex == 1) registerValue1 = (registerValue1 & 0xFE) | 0x01;
                    else if (pLL3ComboBox.SelectedIndex == 0) registerValue1 &= 0xFE;

                    if (sTx3ComboBox.SelectedIndex == 1) registerValue2 = (registerValue2 & 0xFE) | 0x01;
                    else if (sTx3ComboBox.SelectedIndex == 0) registerValue2 &= 0xFE;
                    break;

                case 1:
                    DevSelectForm.memory.ReadRegisterFromMemory(0x32, ref registerValue0);
                    registerValue0 = (registerValue0 & 0xC7) | (uint)(sSC3_1DCComboBox.SelectedIndex << 3);
                    DevSelectForm.memory.WriteRegisterToMemory(0x32, registerValue0);

                    if (pLL3ComboBox.SelectedIndex == 1) registerValue1 = (registerValue1 & 0xFD) | 0x02;
                    else if (pLL3ComboBox.SelectedIndex == 0) registerValue1 &= 0xFD;

                    if (sTx3ComboBox.SelectedIndex == 1) registerValue2 = (registerValue2 & 0xFD) | 0x02;
                    else if (sTx3ComboBox.SelectedIndex == 0) registerValue2 &= 0xFD;
                    break;

                case 2:
                    DevSelectForm.memory.ReadRegisterFromMemory(0x32, ref registerValue0);
                    // Example for mode 2: index 2 (binary 010) writes (2 & 3) << 6 = 0x80 into
                    // 0x32.
                    registerValue0 = (registerValue0 & 0x3F) | (uint)((sSC3_1DCComboBox.SelectedIndex & 0x03) << 6);
                    DevSelectForm.memory.WriteRegisterToMemory(0x32, registerValue0);

                    DevSelectForm.memory.ReadRegisterFromMemory(0x31, ref registerValue0);
                    // For index 2, (2 & 4) >> 2 = 0 clears bit 0 of 0x31.
                    registerValue0 = (registerValue0 & 0xFE) | (uint)((sSC3_1DCComboBox.SelectedIndex & 0x04) >> 2);
                    DevSelectForm.memory.WriteRegisterToMemory(0x31, registerValue0);

                    if (pLL3ComboBox.SelectedIndex == 1) registerValue1 = (registerValue1 & 0xFB) | 0x04;
                    else if (pLL3ComboBox.SelectedIndex == 0) registerValue1 &= 0xFB;

                    if (sTx3ComboBox.SelectedIndex == 1) registerValue2 = (registerValue2 & 0xFB) | 0x04;
                    else if (sTx3ComboBox.SelectedIndex == 0) registerValue2 &= 0xFB;
                    break;

                case 3:
                    DevSelectForm.memory.ReadRegisterFromMemory(0x31, ref registerValue0);
                    registerValue0 = (registerValue0 & 0xF1) | (uint)(sSC3_1DCComboBox.SelectedIndex << 1);
                    DevSelectForm.memory.WriteRegisterToMemory(0x31, registerValue0);

                    if (pLL3ComboBox.SelectedIndex == 1) registerValue1 = (registerValue1 & 0xF7) | 0x08;
                    else if (pLL3ComboBox.SelectedIndex == 0) registerValue1 &= 0xF7;

                    if (sTx3ComboBox.SelectedIndex == 1) registerValue2 = (registerValue2 & 0xF7) | 0x08;
                    else if (sTx3ComboBox.SelectedIndex == 0) registerValue2 &= 0xF7;
                    break;

                case 4:
                    DevSelectForm.memory.ReadRegisterFromMemory(0x31, ref registerValue0);
                    registerValue0 = (registerValue0 & 0x8F) | (uint)(sSC3_1DCComboBox.SelectedIndex << 4);
                    DevSelectForm.memory.WriteRegisterToMemory(0x31, registerValue0);

                    if (pLL3ComboBox.SelectedIndex == 1) registerValue1 = (registerValue1 & 0xEF) | 0x10;
                    else if (pLL3ComboBox.SelectedIndex == 0) registerValue1 &= 0xEF;

                    if (sTx3ComboBox.SelectedIndex == 1) registerValue2 = (registerValue2 & 0xEF) | 0x10;
                    else if (sTx3ComboBox.SelectedIndex == 0) registerValue2 &= 0xEF;
                    break;

                case 5:
                    DevSelectForm.memory.ReadRegisterFromMemory(0x31, ref registerValue0);
                    // Example for mode 5: index 3 (binary 011) writes (3 & 1) << 7 = 0x80 into
                    // 0x31.
                    registerValue0 = (registerValue0 & 0x7F) | (uint)((sSC3_1DCComboBox.SelectedIndex & 0x01) << 7);
                    DevSelectForm.memory.WriteRegisterToMemory(0x31, registerValue0);

                    DevSelectForm.memory.ReadRegisterFromMemory(0x30, ref registerValue0);
                    // For index 3, (3 & 6) >> 1 = 1 goes into bits 0–1 of 0x30.
                    registerValue0 = (registerValue0 & 0xFC) | (uint)((sSC3_1DCComboBox.SelectedIndex & 0x06) >> 1);
                    DevSelectForm.memory.WriteRegisterToMemory(0x30, registerValue0);

                    if (pLL3ComboBox.SelectedIndex == 1) registerValue1 = (registerValue1 & 0xDF) | 0x20;
                    else if (pLL3ComboBox.SelectedIndex == 0) registerValue1 &= 0xDF;

                    if (sTx3ComboBox.SelectedIndex == 1) registerValue2 = (registerValue2 & 0xDF) | 0x20;
                    else if (sTx3ComboBox.SelectedIndex == 0) registerValue2 &= 0xDF;
                    break;

                case 6:
                    DevSelectForm.memory.ReadRegisterFromMemory(0x30, ref registerValue0);
                    registerValue0 = (registerValue0 & 0xE3) | (uint)(sSC3_1DCComboBox.SelectedIndex << 2);
                    DevSelectForm.memory.WriteRegisterToMemory(0x30, registerValue0);

                    if (pLL3ComboBox.SelectedIndex == 1) registerValue1 = (registerValue1 & 0xBF) | 0x40;
                    else if (pLL3ComboBox.SelectedIndex == 0) registerValue1 &= 0xBF;

                    if (sTx3ComboBox.SelectedIndex == 1) registerValue2 = (registerValue2 & 0xBF) | 0x40;
                    else if (sTx3ComboBox.SelectedIndex == 0) registerValue2 &= 0xBF;
                    break;

                case 7:
                    DevSelectForm.memory.ReadRegisterFromMemory(0x30, ref registerValue0);
                    registerValue0 = (registerValue0 & 0x1F) | (uint)(sSC3_1DCComboBox.SelectedIndex << 5);
                    DevSelectForm.memory.WriteRegisterToMemory(0x30, registerValue0);

                    if (pLL3ComboBox.SelectedIndex == 1) registerValue1 = (registerValue1 & 0x7F) | 0x80;
                    else if (pLL3ComboBox.SelectedIndex == 0) registerValue1 &= 0x7F;

                    if (sTx3ComboBox.SelectedIndex == 1) registerValue2 = (registerValue2 & 0x7F) | 0x80;
                    else if (sTx3ComboBox.SelectedIndex == 0) registerValue2 &= 0x7F;
                    break;
            }
            // Written back even when no case ran.
            DevSelectForm.memory.WriteRegisterToMemory(0x33, registerValue1);
            DevSelectForm.memory.WriteRegisterToMemory(0x35, registerValue2);

            //Update Register52 based on Output Settings
            DevSelectForm.memory.ReadRegisterFromMemory(0x34, ref registerValue0);
            // Register 0x34 takes the output6 status in the field chosen by the sTx3 index. Bits
            // 4–5 take divider7, and bits 6 and 7 follow divider6 and the pLL3 mux button, each
            // set unless its status is 1.
            if (sTx3ComboBox.SelectedIndex == 0)
            {
                registerValue0 = (registerValue0 & 0xFC) | (uint)output6Button.status;
            }
            else if (sTx3ComboBox.SelectedIndex == 1)
            {
                registerValue0 = (registerValue0 & 0xF3) | (uint)(output6Button.status << 2);
            }
            registerValue0 = (registerValue0 & 0xCF) | (uint)(divider7MuxButton.status << 4);
            if (divider6MuxButton.status != 1) registerValue0 = (registerValue0 & 0xbf) | 0x40; else registerValue0 &= 0xbf;
            if (pLL3MuxButton.status != 1) registerValue0 = (registerValue0 & 0x7f) | 0x80; else registerValue0 &= 0x7f;
            DevSelectForm.memory.WriteRegisterToMemory(0x34, registerValue0);

            //Update Register54
            DevSelectForm.memory.ReadRegisterFromMemory(0x36, ref registerValue0);
            // Register 0x36 takes pDiv6 in bits 0–6 and the sSC3 index in bit 7. Example: pDiv6
            // 127 with sSC3 index 1 gives 0x7F | 0x80 = 0xFF.
            registerValue0 = (registerValue0 & 0x80) | Convert.ToUInt32(pDiv6TextBox.Text);
            registerValue0 = (registerValue0 & 0x7F) | (uint)(sSC3ComboBox.SelectedIndex << 7);
            DevSelectForm.memory.WriteRegisterToMemory(0x36, registerValue0);

            //Update Register55
            DevSelectForm.memory.ReadRegisterFromMemory(0x37, ref registerValue0);
            // Register 0x37 keeps bit 7 and takes pDiv7 in bits 0–6.
            registerValue0 = (registerValue0 & 0x80) | Convert.ToUInt32(pDiv7TextBox.Text);
            DevSelectForm.memory.WriteRegisterToMemory(0x37, registerValue0);

            //Update Registers 56-63 PLL3 P,Q and R values
            i = Convert.ToUInt32(m3TextBox.Text);
            // e comes from n3TextBox and i from m3TextBox, parsed regardless of fileOpenFlag.
            e = Convert.ToUInt32(n3TextBox.Text);
            // As for PLL2, k, n and m from this call are replaced inside whichever branch runs.
            CalculatorForm.calculateP_Q_RAndFvco(e, i, ref k, ref n, ref m);
            // Index 0 writes 0x38–0x3B and index 1 writes 0x3C–0x3F, both using fvco13ComboBox.
            if (pLL3ComboBox.SelectedIndex == 0 && !fileOpenFlag)
            {
                if (dontCalculatePQR_Flag)
                {
                    k = Convert.ToUInt32(Program.mainForm.directRegisterForm.pLL3P0TextBox.Text);
                    n = Convert.ToUInt32(Program.mainForm.directRegisterForm.pLL3Q0TextBox.Text);
                    m = Convert.ToUInt32(Program.mainForm.directRegisterForm.pLL3R0TextBox.Text);
                }
                else
                {
                    CalculatorForm.calculateP_Q_RAndFvco(e, i, ref k, ref n, ref m);
                }
                DevSelectForm.memory.ReadRegisterFromMemory(0x38, ref registerValue0);
                // Example: e 0x800 stores 0x80 here and leaves a low nibble of 0 for 0x39.
                registerValue0 = ((e & 0xFF0) >> 4);
                DevSelectForm.memory.WriteRegisterToMemory(0x38, registerValue0);

                DevSelectForm.memory.ReadRegisterFromMemory(0x39, ref registerValue0);
                registerValue0 = registerValue0 & 0x0F | ((e & 0x0F) << 4);
                // For m 0x1FF (511), (0x1E0) >> 5 = 0xF fills the low nibble, and m & 0x1F = 0x1F
                // becomes 0xF8 in 0x3A.
                registerValue0 = registerValue0 & 0xF0 | ((m & 0x1E0) >> 5);
                DevSelectForm.memory.WriteRegisterToMemory(0x39, registerValue0);

                DevSelectForm.memory.ReadRegisterFromMemory(0x3A, ref registerValue0);
                registerValue0 = registerValue0 & 0x07 | ((m & 0x1F) << 3);
                // For n 0x3F (63), (0x38) >> 3 = 7 fills bits 0–2, and n & 7 = 7 becomes 0xE0 in
                // 0x3B.
                registerValue0 = registerValue0 & 0xF8 | ((n & 0x38) >> 3);
                DevSelectForm.memory.WriteRegisterToMemory(0x3A, registerValue0);

                DevSelectForm.memory.ReadRegisterFromMemory(0x3B, ref registerValue0);
                registerValue0 = registerValue0 & 0x1F | ((n & 0x07) << 5);
                // P is shifted into bits 2–4 unmasked, so it must stay within 0–7.
                registerValue0 = registerValue0 & 0xe3 | (k << 2);
                registerValue0 = registerValue0 & 0xFC | (uint)(fvco13ComboBox.SelectedIndex);
                DevSelectForm.memory.WriteRegisterToMemory(0x3B, registerValue0);
            }
            else if (pLL3ComboBox.SelectedIndex == 1 && !fileOpenFlag)
            {
                // The second PLL3 configuration mirrors the first and writes 0x3C–0x3F.
                if (dontCalculatePQR_Flag)
                {
                    k = Convert.ToUInt32(Program.mainForm.directRegisterForm.pLL3P1TextBox.Text);
                    n = Convert.ToUInt32(Program.mainForm.directRegisterForm.pLL3Q1TextBox.Text);
                    m = Convert.ToUInt32(Program.mainForm.directRegisterForm.pLL3R1TextBox.Text);
                }
                else
                {
                    CalculatorForm.calculateP_Q_RAndFvco(e, i, ref k, ref n, ref m);
                }
                DevSelectForm.memory.ReadRegisterFromMemory(0x3C, ref registerValue0);
                registerValue0 = ((e & 0xFF0) >> 4);
                DevSelectForm.memory.WriteRegisterToMemory(0x3C, registerValue0);

                DevSelectForm.memory.ReadRegisterFromMemory(0x3D, ref registerValue0);
                registerValue0 = registerValue0 & 0x0F | ((e & 0x0F) << 4);
                registerValue0 = registerValue0 & 0xF0 | ((m & 0x1E0) >> 5);
                DevSelectForm.memory.WriteRegisterToMemory(0x3D, registerValue0);

                DevSelectForm.memory.ReadRegisterFromMemory(0x3E, ref registerValue0);
                registerValue0 = registerValue0 & 0x07 | ((m & 0x1F) << 3);
                registerValue0 = registerValue0 & 0xF8 | ((n & 0x38) >> 3);
                DevSelectForm.memory.WriteRegisterToMemory(0x3E, registerValue0);

                DevSelectForm.memory.ReadRegisterFromMemory(0x3F, ref registerValue0);
                registerValue0 = registerValue0 & 0x1F | ((n & 0x07) << 5);
                registerValue0 = registerValue0 & 0xe3 | (k << 2);
                registerValue0 = registerValue0 & 0xFC | (uint)(fvco13ComboBox.SelectedIndex);
                DevSelectForm.memory.WriteRegisterToMemory(0x3F, registerValue0);
            }

            // PLL4 repeats the layout at base 0x40. 0x43 and 0x45 hold the per-mode bits for
            // pLL4ComboBox and sTx4ComboBox, and the sSC4_1DC fields span 0x42, 0x41 and 0x40.
            DevSelectForm.memory.ReadRegisterFromMemory(0x43, ref registerValue1);
            DevSelectForm.memory.ReadRegisterFromMemory(0x45, ref registerValue2);
            switch (ControlComboBox.SelectedIndex)
            {
                case 0:
                    DevSelectForm.memory.ReadRegisterFromMemory(0x42, ref registerValue0);
                    registerValue0 = (registerValue0 & 0xF8) | (uint)sSC4_1DCComboBox.SelectedIndex;
                    DevSelectForm.memory.WriteRegisterToMemory(0x42, registerValue0);

                    if (pLL4ComboBox.SelectedIndex == 1) registerValue1 = (registerValue1 & 0xFE) | 0x01;
                    else if (pLL4ComboBox.SelectedIndex == 0) registerValue1 &= 0xFE;

                    if (sTx4ComboBox.SelectedIndex == 1) registerValue2 = (registerValue2 & 0xFE) | 0x01;
                    else if (sTx4ComboBox.SelectedIndex == 0) registerValue2 &= 0xFE;
                    break;

                case 1:
                    DevSelectForm.memory.ReadRegisterFromMemory(0x42, ref registerValue0);
                    registerValue0 = (registerValue0 & 0xC7) | (uint)(sSC4_1DCComboBox.SelectedIndex << 3);
                    DevSelectForm.memory.WriteRegisterToMemory(0x42, registerValue0);

                    if (pLL4ComboBox.SelectedIndex == 1) registerValue1 = (registerValue1 & 0xFD) | 0x02;
                    else if (pLL4ComboBox.SelectedIndex == 0) registerValue1 &= 0xFD;

                    if (sTx4ComboBox.SelectedIndex == 1) registerValue2 = (registerValue2 & 0xFD) | 0x02;
                    else if (sTx4ComboBox.SelectedIndex == 0) registerValue2 &= 0xFD;
                    break;

                case 2:
                    DevSelectForm.memory.ReadRegisterFromMemory(0x42, ref registerValue0);
                    // Example for mode 2: index 7 (binary 111) writes (7 & 3) << 6 = 0xC0 into
                    // 0x42.
                    registerValue0 = (registerValue0 & 0x3F) | (uint)((sSC4_1DCComboBox.SelectedIndex & 0x03) << 6);
                    DevSelectForm.memory.WriteRegisterToMemory(0x42, registerValue0);

                    DevSelectForm.memory.ReadRegisterFromMemory(0x41, ref registerValue0);
                    // For index 7, (7 & 4) >> 2 = 1 sets bit 0 of 0x41.
                    registerValue0 = (registerValue0 & 0xFE) | (uint)((sSC4_1DCComboBox.SelectedIndex & 0x04) >> 2);
                    DevSelectForm.memory.WriteRegisterToMemory(0x41, registerValue0);

                    if (pLL4ComboBox.SelectedIndex == 1) registerValue1 = (registerValue1 & 0xFB) | 0x04;
                    else if (pLL4ComboBox.SelectedIndex == 0) registerValue1 &= 0xFB;

                    if (sTx4ComboBox.SelectedIndex == 1) registerValue2 = (registerValue2 & 0xFB) | 0x04;
                    else if (sTx4ComboBox.SelectedIndex == 0) registerValue2 &= 0xFB;
                    break;

                case 3:
                    DevSelectForm.memory.ReadRegisterFromMemory(0x41, ref registerValue0);
                    registerValue0 = (registerValue0 & 0xF1) | (uint)(sSC4_1DCComboBox.SelectedIndex << 1);
                    DevSelectForm.memory.WriteRegisterToMemory(0x41, registerValue0);

                    if (pLL4ComboBox.SelectedIndex == 1) registerValue1 = (registerValue1 & 0xF7) | 0x08;
                    else if (pLL4ComboBox.SelectedIndex == 0) registerValue1 &= 0xF7;

                    if (sTx4ComboBox.SelectedIndex == 1) registerValue2 = (registerValue2 & 0xF7) | 0x08;
                    else if (sTx4ComboBox.SelectedIndex == 0) registerValue2 &= 0xF7;
                    break;

                case 4:
                    DevSelectForm.memory.ReadRegisterFromMemory(0x41, ref registerValue0);
                    registerValue0 = (registerValue0 & 0x8F) | (uint)(sSC4_1DCComboBox.SelectedIndex << 4);
                    DevSelectForm.memory.WriteRegisterToMemory(0x41, registerValue0);

                    if (pLL4ComboBox.SelectedIndex == 1) registerValue1 = (registerValue1 & 0xEF) | 0x10;
                    else if (pLL4ComboBox.SelectedIndex == 0) registerValue1 &= 0xEF;

                    if (sTx4ComboBox.SelectedIndex == 1) registerValue2 = (registerValue2 & 0xEF) | 0x10;
                    else if (sTx4ComboBox.SelectedIndex == 0) registerValue2 &= 0xEF;
                    break;

                case 5:
                    DevSelectForm.memory.ReadRegisterFromMemory(0x41, ref registerValue0);
                    // Example for mode 5: index 1 writes (1 & 1) << 7 = 0x80 into 0x41.
                    registerValue0 = (registerValue0 & 0x7F) | (uint)((sSC4_1DCComboBox.SelectedIndex & 0x01) << 7);
                    DevSelectForm.memory.WriteRegisterToMemory(0x41, registerValue0);

                    DevSelectForm.memory.ReadRegisterFromMemory(0x40, ref registerValue0);
                    // For index 1, (1 & 6) >> 1 = 0 clears bits 0–1 of 0x40.
                    registerValue0 = (registerValue0 & 0xFC) | (uint)((sSC4_1DCComboBox.SelectedIndex & 0x06) >> 1);
                    DevSelectForm.memory.WriteRegisterToMemory(0x40, registerValue0);

                    if (pLL4ComboBox.SelectedIndex == 1) registerValue1 = (registerValue1 & 0xDF) | 0x20;
                    else if (pLL4ComboBox.SelectedIndex == 0) registerValue1 &= 0xDF;

                    if (sTx4ComboBox.SelectedIndex == 1) registerValue2 = (registerValue2 & 0xDF) | 0x20;
                    else if (sTx4ComboBox.SelectedIndex == 0) registerValue2 &= 0xDF;
                    break;

                case 6:
                    DevSelectForm.memory.ReadRegisterFromMemory(0x40, ref registerValue0);
                    registerValue0 = (registerValue0 & 0xE3) | (uint)(sSC4_1DCComboBox.SelectedIndex << 2);
                    DevSelectForm.memory.WriteRegisterToMemory(0x40, registerValue0);

                    if (pLL4ComboBox.SelectedIndex == 1) registerValue1 = (registerValue1 & 0xBF) | 0x40;
                    else if (pLL4ComboBox.SelectedIndex == 0) registerValue1 &= 0xBF;

                    if (sTx4ComboBox.SelectedIndex == 1) registerValue2 = (registerValue2 & 0xBF) | 0x40;
                    else if (sTx4ComboBox.SelectedIndex == 0) registerValue2 &= 0xBF;
                    break;

                case 7:
                    DevSelectForm.memory.ReadRegisterFromMemory(0x40, ref registerValue0);
                    registerValue0 = (registerValue0 & 0x1F) | (uint)(sSC4_1DCComboBox.SelectedIndex << 5);
                    DevSelectForm.memory.WriteRegisterToMemory(0x40, registerValue0);

                    if (pLL4ComboBox.SelectedIndex == 1) registerValue1 = (registerValue1 & 0x7F) | 0x80;
                    else if (pLL4ComboBox.SelectedIndex == 0) registerValue1 &= 0x7F;

                    if (sTx4ComboBox.SelectedIndex == 1) registerValue2 = (registerValue2 & 0x7F) | 0x80;
                    else if (sTx4ComboBox.SelectedIndex == 0) registerValue2 &= 0x7F;
                    break;
            }
            // Written back for every mode, as for the earlier PLLs.
            DevSelectForm.memory.WriteRegisterToMemory(0x43, registerValue1);
            DevSelectForm.memory.WriteRegisterToMemory(0x45, registerValue2);

            //Update Register68 based on Output Settings
            DevSelectForm.memory.ReadRegisterFromMemory(0x44, ref registerValue0);

            // Register 0x44 takes the output8 status in the field chosen by the sTx4 index. Bits
            // 4–5 take divider9, and bits 6 and 7 follow divider8 and the pLL4 mux button.
            if (sTx4ComboBox.SelectedIndex == 0)
            {
                registerValue0 = (registerValue0 & 0xFC) | (uint)output8Button.status;
            }
            else if (sTx4ComboBox.SelectedIndex == 1)
            {
                registerValue0 = (registerValue0 & 0xF3) | (uint)(output8Button.status << 2);
            }
            registerValue0 = (registerValue0 & 0xCF) | (uint)(divider9MuxButton.status << 4);
            if (divider8MuxButton.status != 1) registerValue0 = (registerValue0 & 0xbf) | 0x40; else registerValue0 &= 0xbf;
            if (pLL4MuxButton.status != 1) registerValue0 = (registerValue0 & 0x7f) | 0x80; else registerValue0 &= 0x7f;
            DevSelectForm.memory.WriteRegisterToMemory(0x44, registerValue0);

            //Update Register70
            DevSelectForm.memory.ReadRegisterFromMemory(0x46, ref registerValue0);
            // Register 0x46 takes pDiv8 in bits 0–6, after which bit 7 is cleared and replaced by
            // the sSC4 index.
            registerValue0 = (registerValue0 & 0x80) | Convert.ToUInt32(pDiv8TextBox.Text);
            registerValue0 = (registerValue0 & 0x7F) | (uint)(sSC4ComboBox.SelectedIndex << 7);
            DevSelectForm.memory.WriteRegisterToMemory(0x46, registerValue0);

            //Update Register71
            DevSelectForm.memory.ReadRegisterFromMemory(0x47, ref registerValue0);
            // Register 0x47 keeps bit 7 and takes pDiv9 in bits 0–6.
            registerValue0 = (registerValue0 & 0x80) | Convert.ToUInt32(pDiv9TextBox.Text);
            DevSelectForm.memory.WriteRegisterToMemory(0x47, registerValue0);

            //Update Registers 72-79 PLL4 P,Q and R values
            i = Convert.ToUInt32(m4TextBox.Text);
            // e comes from n4TextBox and i from m4TextBox.
            e = Convert.ToUInt32(n4TextBox.Text);
            // k, n and m from this call are replaced inside whichever branch runs, and no register
            // is written when neither branch runs.
            CalculatorForm.calculateP_Q_RAndFvco(e, i, ref k, ref n, ref m);
            // Index 0 writes 0x48–0x4B and index 1 writes 0x4C–0x4F, both using fvco14ComboBox.
            if (pLL4ComboBox.SelectedIndex == 0 && !fileOpenFlag)
            {
                if (dontCalculatePQR_Flag)
                {
                    k = Convert.ToUInt32(Program.mainForm.directRegisterForm.pLL4P0TextBox.Text);
                    n = Convert.ToUInt32(Program.mainForm.directRegisterForm.pLL4Q0TextBox.Text);
                    m = Convert.ToUInt32(Program.mainForm.directRegisterForm.pLL4R0TextBox.Text);
                }
                else
                {
                    CalculatorForm.calculateP_Q_RAndFvco(e, i, ref k, ref n, ref m);
                }
                DevSelectForm.memory.ReadRegisterFromMemory(0x48, ref registerValue0);
                // Example: e 0x123 stores 0x12 here, and its low nibble 3 becomes 0x30 in 0x49.
                registerValue0 = ((e & 0xFF0) >> 4);
                DevSelectForm.memory.WriteRegisterToMemory(0x48, registerValue0);

                DevSelectForm.memory.ReadRegisterFromMemory(0x49, ref registerValue0);
                registerValue0 = registerValue0 & 0x0F | ((e & 0x0F) << 4);
                // For m 0xA0 (160), (0xA0 & 0x1E0) >> 5 = 5 fills the low nibble, and m & 0x1F = 0
                // clears bits 3–7 of 0x4A.
                registerValue0 = registerValue0 & 0xF0 | ((m & 0x1E0) >> 5);
                DevSelectForm.memory.WriteRegisterToMemory(0x49, registerValue0);

                DevSelectForm.memory.ReadRegisterFromMemory(0x4A, ref registerValue0);
                registerValue0 = registerValue0 & 0x07 | ((m & 0x1F) << 3);
                // For n 0x21 (33), (0x20) >> 3 = 4 fills bits 0–2, and n & 7 = 1 becomes 0x20 in
                // 0x4B.
                registerValue0 = registerValue0 & 0xF8 | ((n & 0x38) >> 3);
                DevSelectForm.memory.WriteRegisterToMemory(0x4A, registerValue0);

                DevSelectForm.memory.ReadRegisterFromMemory(0x4B, ref registerValue0);
                registerValue0 = registerValue0 & 0x1F | ((n & 0x07) << 5);
                // P 5 gives 0x14 in bits 2–4, and the fvco14 index then fills bits 0–1.
                registerValue0 = registerValue0 & 0xe3 | (k << 2);
                registerValue0 = registerValue0 & 0xFC | (uint)(fvco14ComboBox.SelectedIndex);
                DevSelectForm.memory.WriteRegisterToMemory(0x4B, registerValue0);
            }
            else if (pLL4ComboBox.SelectedIndex == 1 && !fileOpenFlag)
            {
                // The second PLL4 configuration mirrors the first and writes 0x4C–0x4F; this is
                // the last register group the method touches.
                if (dontCalculatePQR_Flag)
                {
                    k = Convert.ToUInt32(Program.mainForm.directRegisterForm.pLL4P1TextBox.Text);
                    n = Convert.ToUInt32(Program.mainForm.directRegisterForm.pLL4Q1TextBox.Text);
                    m = Convert.ToUInt32(Program.mainForm.directRegisterForm.pLL4R1TextBox.Text);
                }
                else
                {
                    CalculatorForm.calculateP_Q_RAndFvco(e, i, ref k, ref n, ref m);
                }
                DevSelectForm.memory.ReadRegisterFromMemory(0x4C, ref registerValue0);
                registerValue0 = ((e & 0xFF0) >> 4);
                DevSelectForm.memory.WriteRegisterToMemory(0x4C, registerValue0);

                DevSelectForm.memory.ReadRegisterFromMemory(0x4D, ref registerValue0);
                registerValue0 = registerValue0 & 0x0F | ((e & 0x0F) << 4);
                registerValue0 = registerValue0 & 0xF0 | ((m & 0x1E0) >> 5);
                DevSelectForm.memory.WriteRegisterToMemory(0x4D, registerValue0);

                DevSelectForm.memory.ReadRegisterFromMemory(0x4E, ref registerValue0);
                registerValue0 = registerValue0 & 0x07 | ((m & 0x1F) << 3);
                registerValue0 = registerValue0 & 0xF8 | ((n & 0x38) >> 3);
                DevSelectForm.memory.WriteRegisterToMemory(0x4E, registerValue0);

                DevSelectForm.memory.ReadRegisterFromMemory(0x4F, ref registerValue0);
                registerValue0 = registerValue0 & 0x1F | ((n & 0x07) << 5);
                registerValue0 = registerValue0 & 0xe3 | (k << 2);
                registerValue0 = registerValue0 & 0xFC | (uint)(fvco14ComboBox.SelectedIndex);
                DevSelectForm.memory.WriteRegisterToMemory(0x4F, registerValue0);
            }

        }
    }
}
