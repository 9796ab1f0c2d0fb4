/*
 * Copies the settings shown on the form into the device's registers, one register at a time, from
 * register 0 up to register 79. For each register it loads the stored byte through
 * ReadRegisterFromMemory into the shared field directRegisterValue0. It then clears only the bits
 * each field owns and ORs in the value from a text box, combo box or check box. Finally it sends
 * the result with WriteRegisterToEVM, using the handle chosen by deviceIndex. Bits that no field
 * claims carry over from the stored byte. Registers 16 to 79 form four blocks of sixteen with one
 * repeated layout, and several multi-bit values span two or more neighbouring registers.
 */
using System;
using System.Windows.Forms;

namespace CDCE949Project
{
    public partial class DirectRegistersForm : Form
    {
        /// <summary>
        /// Runs straight through with no error handling. If any Convert.ToUInt32 throws
        /// (FormatException for text that is not a decimal number, OverflowException for a negative
        /// or too-large one), the method stops there. Registers already sent stay written and later
        /// ones are not touched. Every field assumes its control's value fits the field's bit
        /// width. Text values in registers 0, 1 and 6 and the pDiv bytes are ORed in unmasked, as
        /// are most combo indexes, so a wider value spills into neighbouring bits or above bit 7.
        /// Registers 7 to 15 are not written here.
        /// </summary>
        public void DirectWriteFormToEVM()
        {
            //*******************PCTRL Direct Access Registers****************
            DevSelectForm.memory.ReadRegisterFromMemory(0, ref directRegisterValue0);
            // Register 0 holds three fields: vendor in bits 3:0, revision in bits 6:4 and die
            // ident in bit 7. Each field has a mask that clears only its own bits, so the three
            // steps are independent. The vendor text must be 0 to 15 to stay inside its nibble.
            directRegisterValue0 = (directRegisterValue0 & (0xF0)) | (Convert.ToUInt32(VendorTextBox.Text));
            // Mask 0x8F keeps bit 7 and bits 3:0. A revision of 3 becomes 3 << 4 = 0x30, which
            // lands in bits 6:4 only.
            directRegisterValue0 = (directRegisterValue0 & (0x8F)) | (Convert.ToUInt32(revisonTextBox.Text) << 4);
            directRegisterValue0 = (directRegisterValue0 & (0x7F)) | (Convert.ToUInt32(DieIdentTextBox.Text) << 7);
            // The handle is picked from ftHandle by deviceIndex. Every write in this method
            // therefore goes to the currently selected device, and the same argument is repeated
            // for each register.
            DevSelectForm.memory.WriteRegisterToEVM(0, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
           
            // The read overwrites whatever register 0 left in directRegisterValue0, so each
            // register is built from its own stored byte and not from the previous register's
            // value.
            DevSelectForm.memory.ReadRegisterFromMemory(1, ref directRegisterValue0);
            // The slave address occupies bits 1:0, so the text box should hold 0 to 3. Bits 7:6 of
            // register 1 are never cleared below and keep their stored values.
            directRegisterValue0 = (directRegisterValue0 & ( 0xFC)) | (Convert.ToUInt32(slaveAddressTextBox.Text));
            // The combo box index is the field value itself. Index 2 gives 2 << 2 = 0x08 in bits
            // 3:2.
            directRegisterValue0 = (directRegisterValue0 & ( 0xF3)) | (uint)((iNCLKComboBox.SelectedIndex) << 2); //this is inclock selection
            // Check boxes set or clear one bit instead of ORing an index. Here it is bit 4, and
            // 0xEF is the mask with only bit 4 cleared.
            if (powerDownModeCheckBox.Checked)  directRegisterValue0 = (directRegisterValue0 | (0x10));  else directRegisterValue0 = (directRegisterValue0 & ( 0xEF));
            // Same set-or-clear pattern for bit 5, using 0xDF to clear it.
            if (eEPROMLockCheckBox.Checked)  directRegisterValue0 = (directRegisterValue0 | (0x20));  else directRegisterValue0 = (directRegisterValue0 & ( 0xDF));
             DevSelectForm.memory.WriteRegisterToEVM(1, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            DevSelectForm.memory.ReadRegisterFromMemory(2, ref directRegisterValue0);
            // Register 2 gets the top two bits of the 10-bit pDiv1 value, and register 3 gets the
            // low eight. The shift binds tighter than the OR, so bits 9:8 are isolated with 0x300
            // and moved down to bits 1:0 before merging. Example: pDiv1 = 677 (0x2A5) gives (0x2A5
            // & 0x300) >> 8 = 2.
            directRegisterValue0 = (directRegisterValue0 & (0xFC)) | (Convert.ToUInt32(pDiv1TextBox.Text) & (0x300)) >> 8;
            // The y1ST0 index goes in bits 3:2, y1ST1 in bits 5:4 and m1 in bit 7. No mask in
            // register 2 clears bit 6, so the stored bit 6 survives.
            directRegisterValue0 = (directRegisterValue0 & (0xF3)) | (uint)((y1ST0ComboBox.SelectedIndex) << 2);
            directRegisterValue0 = (directRegisterValue0 & (0xCF)) | (uint)((y1ST1ComboBox.SelectedIndex) << 4);
            directRegisterValue0 = (directRegisterValue0 & (0x7F)) | (uint)((m1ComboBox.SelectedIndex) << 7);
            DevSelectForm.memory.WriteRegisterToEVM(2, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            DevSelectForm.memory.ReadRegisterFromMemory(3, ref directRegisterValue0);
            // The byte just read is replaced outright, not merged, and all eight bits come from
            // pDiv1. Continuing the example, 0x2A5 & 0xFF = 0xA5 is written. Any bits above bit 9
            // of the entry are dropped by the masks on this line and on the register 2 line.
            directRegisterValue0 = (Convert.ToUInt32(pDiv1TextBox.Text)) & (0x0FF);
            DevSelectForm.memory.WriteRegisterToEVM(3, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            
            DevSelectForm.memory.ReadRegisterFromMemory(4, ref directRegisterValue0);
            // Register 4 packs eight one-bit fields. The combo box whose name ends in the
            // three-bit binary number n drives bit n, so each index should be 0 or 1. An index of
            // 2 or more would also set the bit above its own.
            directRegisterValue0 = (directRegisterValue0 & (0xFE)) | (uint)(outputStateSelection000ComboBox.SelectedIndex); 
            directRegisterValue0 = (directRegisterValue0 & (0xFD)) | (uint)((outputStateSelection001ComboBox.SelectedIndex) << 1); 
            directRegisterValue0 = (directRegisterValue0 & (0xFB)) | (uint)((outputStateSelection010ComboBox.SelectedIndex) << 2);
            directRegisterValue0 = (directRegisterValue0 & (0xF7)) | (uint)((outputStateSelection011ComboBox.SelectedIndex) << 3);
            directRegisterValue0 = (directRegisterValue0 & (0xEF)) | (uint)((outputStateSelection100ComboBox.SelectedIndex) << 4);
            directRegisterValue0 = (directRegisterValue0 & (0xDF)) | (uint)((outputStateSelection101ComboBox.SelectedIndex) << 5);
            directRegisterValue0 = (directRegisterValue0 & (0xBF)) | (uint)((outputStateSelection110ComboBox.SelectedIndex) << 6);
            // The 111 selection takes bit 7. Together the eight masks clear every bit of the byte,
            // so nothing from the stored value reaches the device for register 4.
            directRegisterValue0 = (directRegisterValue0 & (0x7F)) | (uint)((outputStateSelection111ComboBox.SelectedIndex) << 7); 
            DevSelectForm.memory.WriteRegisterToEVM(4, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            DevSelectForm.memory.ReadRegisterFromMemory(5, ref directRegisterValue0);
            // Mask 0x07 keeps bits 2:0, so the xCSEL index fills bits 7:3 and may range from 0 to
            // 31. Example: index 9 becomes 9 << 3 = 0x48.
            directRegisterValue0 = (directRegisterValue0 & (0x07)) | (uint)((xCSELComboBox.SelectedIndex) << 3); //this is the xcsel bits
            DevSelectForm.memory.WriteRegisterToEVM(5, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            
            DevSelectForm.memory.ReadRegisterFromMemory(6, ref directRegisterValue0);
            // Bit 0 is kept and the bCOUNT entry fills bits 7:1, so counts 0 to 127 fit in the
            // byte. Example: 8 becomes 0x10, with bit 0 unchanged.
            directRegisterValue0 = (directRegisterValue0 & (0x01)) | (Convert.ToUInt32(bCOUNTTextBox.Text) << 1) ; //this is the bcount which describes the # of bytes for a block write
            DevSelectForm.memory.WriteRegisterToEVM(6, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
         
            //this SSC step size and rate is related to the P, Q, and N parts - so keep that in mind
            DevSelectForm.memory.ReadRegisterFromMemory(16, ref directRegisterValue0);
            // The PLL1 block starts here. Registers 16 to 18 hold eight 3-bit SSC selections
            // packed from the top of register 16 down to the bottom of register 18, with state 111
            // first and 000 last. Selection 111 takes bits 7:5.
            directRegisterValue0 = (directRegisterValue0 & (0x1F)) | (uint)((pLL1SSCSelection111ComboBox.SelectedIndex) <<5 ); 
            // Selection 110 fills bits 4:2, which mask 0xE3 clears.
            directRegisterValue0 = (directRegisterValue0 & (0xE3)) | (uint)((pLL1SSCSelection110ComboBox.SelectedIndex) <<  2); 
            // Selection 101 straddles registers 16 and 17. Its bits 2:1 go to bits 1:0 here, and
            // its bit 0 goes to bit 7 of register 17. Example: index 5 (binary 101) gives (5 & 6)
            // >> 1 = 2 here and 5 & 1 = 1 there.
            directRegisterValue0 = (directRegisterValue0 & (0xFC)) | (uint)((pLL1SSCSelection101ComboBox.SelectedIndex & (0x06)) >>1 ); 
            DevSelectForm.memory.WriteRegisterToEVM(16, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
        
            DevSelectForm.memory.ReadRegisterFromMemory(17, ref directRegisterValue0);
            // This completes the split of selection 101 by placing its low bit in bit 7.
            directRegisterValue0 = (directRegisterValue0 & (0x7F)) | (uint)((pLL1SSCSelection101ComboBox.SelectedIndex & (0x01)) <<7); 
            // Selection 100 fills bits 6:4 and selection 011 fills bits 3:1.
            directRegisterValue0 = (directRegisterValue0 & (0x8F)) | (uint)((pLL1SSCSelection100ComboBox.SelectedIndex) << 4); 
            directRegisterValue0 = (directRegisterValue0 & (0xF1)) | (uint)((pLL1SSCSelection011ComboBox.SelectedIndex) << 1); 
            // Selection 010 also straddles two registers. Its bit 2 lands in bit 0 here, and its
            // bits 1:0 go to bits 7:6 of register 18. Example: index 6 gives (6 & 4) >> 2 = 1 here
            // and (6 & 3) << 6 = 0x80 there.
            directRegisterValue0 = (directRegisterValue0 & (0xFE)) | (uint)((pLL1SSCSelection010ComboBox.SelectedIndex & (0x04)) >> 2); 
            DevSelectForm.memory.WriteRegisterToEVM(17, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
        
            DevSelectForm.memory.ReadRegisterFromMemory(18, ref directRegisterValue0);
            // The low two bits of selection 010 go here. Selection 001 then fills bits 5:3 and
            // selection 000 fills bits 2:0, which closes the 24-bit run across registers 16 to 18.
            directRegisterValue0 = (directRegisterValue0 & (0x3F)) | (uint)((pLL1SSCSelection010ComboBox.SelectedIndex&(0x03))<<6); 
            directRegisterValue0 = (directRegisterValue0 & (0xC7)) | (uint)((pLL1SSCSelection001ComboBox.SelectedIndex)<<3); 
            directRegisterValue0 = (directRegisterValue0 & (0xF8)) | ((uint)pLL1SSCSelection000ComboBox.SelectedIndex); 
            DevSelectForm.memory.WriteRegisterToEVM(18, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    
            DevSelectForm.memory.ReadRegisterFromMemory(19, ref directRegisterValue0);
            // Register 19 uses the same one-bit-per-state layout as register 4. The frequency
            // selection for state n is bit n, with an index of 0 or 1.
            directRegisterValue0 = (directRegisterValue0 & (0xFE)) | (uint)(pLL1FrequencySelection000ComboBox.SelectedIndex);
            directRegisterValue0 = (directRegisterValue0 & (0xFD)) |(uint)((pLL1FrequencySelection001ComboBox.SelectedIndex)<<1);
            directRegisterValue0 = (directRegisterValue0 & (0xFB)) |(uint)((pLL1FrequencySelection010ComboBox.SelectedIndex)<<2);
            directRegisterValue0 = (directRegisterValue0 & (0xF7)) |(uint)((pLL1FrequencySelection011ComboBox.SelectedIndex)<<3);
            directRegisterValue0 = (directRegisterValue0 & (0xEF)) |(uint)((pLL1FrequencySelection100ComboBox.SelectedIndex)<<4);
            directRegisterValue0 = (directRegisterValue0 & (0xDF)) |(uint)((pLL1FrequencySelection101ComboBox.SelectedIndex)<<5);
            directRegisterValue0 = (directRegisterValue0 & (0xBF)) |(uint)((pLL1FrequencySelection110ComboBox.SelectedIndex)<<6);
            directRegisterValue0 = (directRegisterValue0 & (0x7F)) |(uint)((pLL1FrequencySelection111ComboBox.SelectedIndex)<<7);
            DevSelectForm.memory.WriteRegisterToEVM(19, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
         
            DevSelectForm.memory.ReadRegisterFromMemory(20, ref directRegisterValue0);
            // Register 20 holds mUX1 in bit 7, m2 in bit 6, m3 in bits 5:4, and the two Y2/Y3
            // state fields in bits 3:2 and 1:0. The five masks together clear all eight bits, so
            // the stored byte does not survive.
            directRegisterValue0 = (directRegisterValue0 & (0x7F)) | (uint)((mUX1ComboBox.SelectedIndex) <<7);
            directRegisterValue0 = (directRegisterValue0 & (0xBF)) | (uint)((m2ComboBox.SelectedIndex)<<6);
            directRegisterValue0 = (directRegisterValue0 & (0xCF)) | (uint)((m3ComboBox.SelectedIndex)<<4);
            directRegisterValue0 = (directRegisterValue0 & (0xF3)) | (uint)((y2Y3_ST1ComboBox.SelectedIndex)<<2);
            directRegisterValue0 = (directRegisterValue0 & (0xFC))| (uint)y2Y3_ST0ComboBox.SelectedIndex;
            DevSelectForm.memory.WriteRegisterToEVM(20, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
          
            DevSelectForm.memory.ReadRegisterFromMemory(21, ref directRegisterValue0);
            // Register 21 repeats the one-bit-per-state pattern, this time for the output state
            // definitions.
            directRegisterValue0 = (directRegisterValue0 & (0xFE)) | (uint)(pLL1OutputStateDefinition000ComboBox.SelectedIndex);
            directRegisterValue0 = (directRegisterValue0 & (0xFD)) | (uint)((pLL1OutputStateDefinition001ComboBox.SelectedIndex) << 1);
            directRegisterValue0 = (directRegisterValue0 & (0xFB)) | (uint)((pLL1OutputStateDefinition010ComboBox.SelectedIndex) << 2);
            directRegisterValue0 = (directRegisterValue0 & (0xF7)) | (uint)((pLL1OutputStateDefinition011ComboBox.SelectedIndex) << 3);
            directRegisterValue0 = (directRegisterValue0 & (0xEF)) | (uint)((pLL1OutputStateDefinition100ComboBox.SelectedIndex) << 4);
            directRegisterValue0 = (directRegisterValue0 & (0xDF)) | (uint)((pLL1OutputStateDefinition101ComboBox.SelectedIndex) << 5);
            directRegisterValue0 = (directRegisterValue0 & (0xBF)) | (uint)((pLL1OutputStateDefinition110ComboBox.SelectedIndex) << 6);
            directRegisterValue0 = (directRegisterValue0 & (0x7F)) | (uint)((pLL1OutputStateDefinition111ComboBox.SelectedIndex) << 7);
            DevSelectForm.memory.WriteRegisterToEVM(21, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            DevSelectForm.memory.ReadRegisterFromMemory(22, ref directRegisterValue0);
            // The pDiv2 entry fills bits 6:0 (0 to 127) while bit 7 is kept. The next line then
            // replaces bit 7 with the sSC1DC index, so the stored bit 7 never reaches the device.
            directRegisterValue0 = (directRegisterValue0 & (0x80)) | Convert.ToUInt32(pDiv2TextBox.Text);
            directRegisterValue0 = (directRegisterValue0 & (0x7F)) | (uint)((sSC1DCcomboBox.SelectedIndex) << 7);
            DevSelectForm.memory.WriteRegisterToEVM(22, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            DevSelectForm.memory.ReadRegisterFromMemory(23, ref directRegisterValue0);
            // Register 23 holds pDiv3 in bits 6:0. It keeps the stored bit 7, because nothing here
            // writes that bit.
            directRegisterValue0 = (directRegisterValue0 & (0x80)) | Convert.ToUInt32(pDiv3TextBox.Text);
            DevSelectForm.memory.WriteRegisterToEVM(23, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            DevSelectForm.memory.ReadRegisterFromMemory(24, ref directRegisterValue0);
            // The 12-bit N value is split. Bits 11:4 make up all of register 24, replacing the
            // stored byte, and bits 3:0 go to the top nibble of register 25. Example: N = 291
            // (0x123) writes 0x12 here.
            directRegisterValue0 = (Convert.ToUInt32(pLL1N0TextBox.Text) & (0x0FF0)) >> 4;
            DevSelectForm.memory.WriteRegisterToEVM(24, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            DevSelectForm.memory.ReadRegisterFromMemory(25, ref directRegisterValue0);
            // The top nibble comes from N bits 3:0, and the bottom nibble from bits 8:5 of the
            // 9-bit R value. With N = 0x123 and R = 69 (0x45), the byte is 0x30 | (0x40 >> 5) =
            // 0x32.
            directRegisterValue0 = (directRegisterValue0 & (0x0F)) | ((Convert.ToUInt32(pLL1N0TextBox.Text) & (0x00F))<<4);
            directRegisterValue0 = (directRegisterValue0 & (0xF0)) | ((Convert.ToUInt32(pLL1R0TextBox.Text) & (0x1E0)) >> 5);
            DevSelectForm.memory.WriteRegisterToEVM(25, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            DevSelectForm.memory.ReadRegisterFromMemory(26, ref directRegisterValue0);
            // R bits 4:0 fill bits 7:3 and Q bits 5:3 fill bits 2:0. With R = 0x45 and Q = 26
            // (0x1A), the byte is (5 << 3) | (0x18 >> 3) = 0x28 | 3 = 0x2B.
            directRegisterValue0 = (directRegisterValue0 & (0x07)) | ((Convert.ToUInt32(pLL1R0TextBox.Text) & (0x01F))<<3);
            directRegisterValue0 = (directRegisterValue0 & (0xF8)) | ((Convert.ToUInt32(pLL1Q0TextBox.Text) & (0x38)) >> 3);
            DevSelectForm.memory.WriteRegisterToEVM(26, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            DevSelectForm.memory.ReadRegisterFromMemory(27, ref directRegisterValue0);
            // Q bits 2:0 go to bits 7:5, so the 6-bit Q is split over registers 26 and 27.
            // Continuing with Q = 0x1A, P = 5 and fVCO index 1, the byte becomes 0x40 | 0x14 |
            // 0x01 = 0x55.
            directRegisterValue0 = (directRegisterValue0 & (0x1F)) |((Convert.ToUInt32(pLL1Q0TextBox.Text) & (0x07))<<5);
            // The three bits of P land in bits 4:2. The fVCO index then fills bits 1:0 and must
            // be 0 to 3.
            directRegisterValue0 = (directRegisterValue0 & (0xE3)) | ((Convert.ToUInt32(pLL1P0TextBox.Text) & (0x07)) << 2);
            directRegisterValue0 = (directRegisterValue0 & (0xFC)) | (uint)fVCO1_0ComboBox.SelectedIndex;
            DevSelectForm.memory.WriteRegisterToEVM(27, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            DevSelectForm.memory.ReadRegisterFromMemory(28, ref directRegisterValue0);
            // Registers 28 to 31 repeat the layout of registers 24 to 27 for the second parameter
            // set: N1, R1, Q1, P1 and the fVCO1_1 index. Only the source controls differ.
            directRegisterValue0 = (Convert.ToUInt32(pLL1N1TextBox.Text) & (0x0FF0)) >> 4;
            DevSelectForm.memory.WriteRegisterToEVM(28, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            DevSelectForm.memory.ReadRegisterFromMemory(29, ref directRegisterValue0);
            // As in register 25, N1 bits 3:0 form the top nibble and R1 bits 8:5 the bottom
            // nibble.
            directRegisterValue0 = (directRegisterValue0 & (0x0F)) | ((Convert.ToUInt32(pLL1N1TextBox.Text) & (0x00F)) << 4);
            directRegisterValue0 = (directRegisterValue0 & (0xF0)) | ((Convert.ToUInt32(pLL1R1TextBox.Text) & (0x1E0)) >> 5);
            DevSelectForm.memory.WriteRegisterToEVM(29, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            DevSelectForm.memory.ReadRegisterFromMemory(30, ref directRegisterValue0);
            directRegisterValue0 = (directRegisterValue0 & (0x07)) | ((Convert.ToUInt32(pLL1R1TextBox.Text) & (0x01F)) << 3);
            // R1 bits 4:0 go high, and Q1 bits 5:3 go low.
            directRegisterValue0 = (directRegisterValue0 & (0xF8)) | ((Convert.ToUInt32(pLL1Q1TextBox.Text) & (0x38)) >> 3);
            DevSelectForm.memory.WriteRegisterToEVM(30, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            DevSelectForm.memory.ReadRegisterFromMemory(31, ref directRegisterValue0);
            directRegisterValue0 = (directRegisterValue0 & (0x1F)) | ((Convert.ToUInt32(pLL1Q1TextBox.Text) & (0x07)) << 5);
            // P1 is masked to three bits, so an entry of 8 writes 0 here (8 & 7 = 0).
            directRegisterValue0 = (directRegisterValue0 & (0xE3)) | ((Convert.ToUInt32(pLL1P1TextBox.Text) & (0x07)) << 2);
            directRegisterValue0 = (directRegisterValue0 & (0xFC)) | (uint)fVCO1_1ComboBox.SelectedIndex;
            DevSelectForm.memory.WriteRegisterToEVM(31, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            
            DevSelectForm.memory.ReadRegisterFromMemory(32, ref directRegisterValue0);
            // Registers 32 to 47 repeat the layout of registers 16 to 31 for the PLL2 controls,
            // and each register number is the PLL1 number plus 16. Selections 111 and 110 fill
            // bits 7:2 here.
            directRegisterValue0 = (directRegisterValue0 & (0x1F)) | (uint)((pLL2SSCSelection111ComboBox.SelectedIndex) << 5);
            directRegisterValue0 = (directRegisterValue0 & (0xE3)) | (uint)((pLL2SSCSelection110ComboBox.SelectedIndex) << 2);
            // Selection 101 is split the same way as in register 16: bits 2:1 go here and bit 0
            // goes to bit 7 of register 33.
            directRegisterValue0 = (directRegisterValue0 & (0xFC)) | (uint)((pLL2SSCSelection101ComboBox.SelectedIndex & (0x06)) >> 1);
            DevSelectForm.memory.WriteRegisterToEVM(32, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            
            DevSelectForm.memory.ReadRegisterFromMemory(33, ref directRegisterValue0);
            directRegisterValue0 = (directRegisterValue0 & (0x7F)) |(uint)((pLL2SSCSelection101ComboBox.SelectedIndex & (0x01)) << 7);
            directRegisterValue0 = (directRegisterValue0 & (0x8F)) | (uint)((pLL2SSCSelection100ComboBox.SelectedIndex) << 4);
            directRegisterValue0 = (directRegisterValue0 & (0xF1)) | (uint)((pLL2SSCSelection011ComboBox.SelectedIndex) << 1);
            // Bit 2 of selection 010 goes here, and its bits 1:0 go to bits 7:6 of register 34.
            directRegisterValue0 = (directRegisterValue0 & (0xFE)) | (uint)((pLL2SSCSelection010ComboBox.SelectedIndex & (0x04)) >> 2);
            DevSelectForm.memory.WriteRegisterToEVM(33, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            
            DevSelectForm.memory.ReadRegisterFromMemory(34, ref directRegisterValue0);
            directRegisterValue0 = (directRegisterValue0 & (0x3F)) | (uint)((pLL2SSCSelection010ComboBox.SelectedIndex & (0x03)) << 6);
            directRegisterValue0 = (directRegisterValue0 & (0xC7)) | (uint)((pLL2SSCSelection001ComboBox.SelectedIndex) << 3);
            directRegisterValue0 = (directRegisterValue0 & (0xF8)) | (uint)pLL2SSCSelection000ComboBox.SelectedIndex;
            DevSelectForm.memory.WriteRegisterToEVM(34, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
          
            DevSelectForm.memory.ReadRegisterFromMemory(35, ref directRegisterValue0);
            // These are the one-bit-per-state frequency selections, laid out as in register 19.
            directRegisterValue0 = (directRegisterValue0 & (0xFE)) | (uint)(pLL2FrequencySelection000ComboBox.SelectedIndex);
            directRegisterValue0 = (directRegisterValue0 & (0xFD)) | (uint)((pLL2FrequencySelection001ComboBox.SelectedIndex) << 1);
            directRegisterValue0 = (directRegisterValue0 & (0xFB)) | (uint)((pLL2FrequencySelection010ComboBox.SelectedIndex) << 2);
            directRegisterValue0 = (directRegisterValue0 & (0xF7)) | (uint)((pLL2FrequencySelection011ComboBox.SelectedIndex) << 3);
            directRegisterValue0 = (directRegisterValue0 & (0xEF)) | (uint)((pLL2FrequencySelection100ComboBox.SelectedIndex) << 4);
            directRegisterValue0 = (directRegisterValue0 & (0xDF)) | (uint)((pLL2FrequencySelection101ComboBox.SelectedIndex) << 5);
            directRegisterValue0 = (directRegisterValue0 & (0xBF)) | (uint)((pLL2FrequencySelection110ComboBox.SelectedIndex) << 6);
            directRegisterValue0 = (directRegisterValue0 & (0x7F)) | (uint)((pLL2FrequencySelection111ComboBox.SelectedIndex) << 7);
            DevSelectForm.memory.WriteRegisterToEVM(35, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            
            DevSelectForm.memory.ReadRegisterFromMemory(36, ref directRegisterValue0);
            // The field layout matches register 20 and covers all eight bits, with m4 in bit 6 and
            // m5 in bits 5:4.
            directRegisterValue0 = (directRegisterValue0 & (0x7F)) | (uint)((mUX2ComboBox.SelectedIndex) << 7);
            directRegisterValue0 = (directRegisterValue0 & (0xBF)) | (uint)((m4ComboBox.SelectedIndex) << 6);
            directRegisterValue0 = (directRegisterValue0 & (0xCF)) | (uint)((m5ComboBox.SelectedIndex) << 4);
            directRegisterValue0 = (directRegisterValue0 & (0xF3)) | (uint)((y4Y5_ST1ComboBox.SelectedIndex) << 2);
            directRegisterValue0 = (directRegisterValue0 & (0xFC))|(uint)y4Y5_ST0ComboBox.SelectedIndex;
            DevSelectForm.memory.WriteRegisterToEVM(36, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
        
            DevSelectForm.memory.ReadRegisterFromMemory(37, ref directRegisterValue0);
            // These are the output state definition bits, laid out as in register 21.
            directRegisterValue0 = (directRegisterValue0 & (0xFE)) | (uint)(pLL2OutputStateDefinition000ComboBox.SelectedIndex);
            directRegisterValue0 = (directRegisterValue0 & (0xFD)) | (uint)((pLL2OutputStateDefinition001ComboBox.SelectedIndex) << 1);
            directRegisterValue0 = (directRegisterValue0 & (0xFB)) | (uint)((pLL2OutputStateDefinition010ComboBox.SelectedIndex) << 2);
            directRegisterValue0 = (directRegisterValue0 & (0xF7)) | (uint)((pLL2OutputStateDefinition011ComboBox.SelectedIndex) << 3);

            directRegisterValue0 = (directRegisterValue0 & (0xEF)) | (uint)((pLL2OutputStateDefinition100ComboBox.SelectedIndex) << 4);
            directRegisterValue0 = (directRegisterValue0 & (0xDF)) | (uint)((pLL2OutputStateDefinition101ComboBox.SelectedIndex) << 5);
            directRegisterValue0 = (directRegisterValue0 & (0xBF)) | (uint)((pLL2OutputStateDefinition110ComboBox.SelectedIndex) << 6);
            directRegisterValue0 = (directRegisterValue0 & (0x7F)) | (uint)((pLL2OutputStateDefinition111ComboBox.SelectedIndex) << 7);
            DevSelectForm.memory.WriteRegisterToEVM(37, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            
            DevSelectForm.memory.ReadRegisterFromMemory(38, ref directRegisterValue0);
            // The pDiv4 entry goes in bits 6:0, and bit 7 is then taken from the sSC2D index.
            directRegisterValue0 = (directRegisterValue0 & (0x80)) | Convert.ToUInt32(pDiv4TextBox.Text);
            directRegisterValue0 = (directRegisterValue0 & (0x7F)) | (uint)((sSC2DComboBox.SelectedIndex) << 7);
            DevSelectForm.memory.WriteRegisterToEVM(38, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            DevSelectForm.memory.ReadRegisterFromMemory(39, ref directRegisterValue0);
            // The pDiv5 entry goes in bits 6:0, and the stored bit 7 is kept.
            directRegisterValue0 = (directRegisterValue0 & (0x80)) | Convert.ToUInt32(pDiv5TextBox.Text);
            DevSelectForm.memory.WriteRegisterToEVM(39, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            DevSelectForm.memory.ReadRegisterFromMemory(40, ref directRegisterValue0);
            // PLL2's N0 is split across registers 40 and 41 in the same way as registers 24 and
            // 25. Example: N = 4095 gives 0xFF here and 0xF0 in register 41 before R is merged in.
            directRegisterValue0 = (Convert.ToUInt32(pLL2N0TextBox.Text) & (0x0FF0)) >> 4;
            DevSelectForm.memory.WriteRegisterToEVM(40, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            DevSelectForm.memory.ReadRegisterFromMemory(41, ref directRegisterValue0);
            directRegisterValue0 = (directRegisterValue0 & (0x0F)) | ((Convert.ToUInt32(pLL2N0TextBox.Text) & (0x00F))<<4);
            // R bits 8:5 form the low nibble. Example: R = 511 gives (0x1E0) >> 5 = 0xF.
            directRegisterValue0 = (directRegisterValue0 & (0xF0)) | ((Convert.ToUInt32(pLL2R0TextBox.Text) & (0x1E0)) >> 5);
            DevSelectForm.memory.WriteRegisterToEVM(41, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            DevSelectForm.memory.ReadRegisterFromMemory(42, ref directRegisterValue0);
            directRegisterValue0 = (directRegisterValue0 & (0x07)) | ((Convert.ToUInt32(pLL2R0TextBox.Text) & (0x01F)) << 3);
            directRegisterValue0 = (directRegisterValue0 & (0xF8))| ((Convert.ToUInt32(pLL2Q0TextBox.Text) & (0x38)) >> 3);
            DevSelectForm.memory.WriteRegisterToEVM(42, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            DevSelectForm.memory.ReadRegisterFromMemory(43, ref directRegisterValue0);
            directRegisterValue0 = (directRegisterValue0 & (0x1F)) | ((Convert.ToUInt32(pLL2Q0TextBox.Text) & (0x07)) <<5);
            // P is masked to three bits, and the fVCO2_0 index then fills bits 1:0 as in register
            // 27.
            directRegisterValue0 = (directRegisterValue0 & (0xE3)) | ((Convert.ToUInt32(pLL2P0TextBox.Text) & (0x07)) << 2);
            directRegisterValue0 = (directRegisterValue0 & (0xFC)) | (uint)fVCO2_0ComboBox.SelectedIndex;
            DevSelectForm.memory.WriteRegisterToEVM(43, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            DevSelectForm.memory.ReadRegisterFromMemory(44, ref directRegisterValue0);
            // Registers 44 to 47 carry PLL2's second set, mirroring registers 28 to 31.
            directRegisterValue0 = (Convert.ToUInt32(pLL2N1TextBox.Text) & (0x0FF0)) >> 4;
            DevSelectForm.memory.WriteRegisterToEVM(44, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            DevSelectForm.memory.ReadRegisterFromMemory(45, ref directRegisterValue0);
            directRegisterValue0 = (directRegisterValue0 & (0x0F)) | ((Convert.ToUInt32(pLL2N1TextBox.Text) & (0x00F))<<4);
            directRegisterValue0 = (directRegisterValue0 & (0xF0))|((Convert.ToUInt32(pLL2R1TextBox.Text) & (0x1E0)) >> 5);
            DevSelectForm.memory.WriteRegisterToEVM(45, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            DevSelectForm.memory.ReadRegisterFromMemory(46, ref directRegisterValue0);
            directRegisterValue0 = (directRegisterValue0 & (0x07)) |((Convert.ToUInt32(pLL2R1TextBox.Text) & (0x01F))<<3);
            directRegisterValue0 = (directRegisterValue0 & (0xF8))|((Convert.ToUInt32(pLL2Q1TextBox.Text) & (0x38)) >> 3);
            DevSelectForm.memory.WriteRegisterToEVM(46, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            DevSelectForm.memory.ReadRegisterFromMemory(47, ref directRegisterValue0);
            directRegisterValue0 = (directRegisterValue0 & (0x1F))|((Convert.ToUInt32(pLL2Q1TextBox.Text) & (0x07))<<5);
            directRegisterValue0 = (directRegisterValue0 & (0xE3))|((Convert.ToUInt32(pLL2P1TextBox.Text) & (0x07))<<2);
            directRegisterValue0 = (directRegisterValue0 & (0xFC))| (uint)fVCO2_1ComboBox.SelectedIndex;
            DevSelectForm.memory.WriteRegisterToEVM(47, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            
            DevSelectForm.memory.ReadRegisterFromMemory(48, ref directRegisterValue0);
            // Registers 48 to 63 are the PLL3 copy of the layout, 32 above the matching PLL1
            // registers.
            directRegisterValue0 = (directRegisterValue0 & (0x1F)) | (uint)((pLL3SSCSelection111ComboBox.SelectedIndex) << 5);
            directRegisterValue0 = (directRegisterValue0 & (0xE3)) | (uint)((pLL3SSCSelection110ComboBox.SelectedIndex) << 2);
            // Selection 101 is split again: bits 2:1 go here and bit 0 goes to bit 7 of register
            // 49.
            directRegisterValue0 = (directRegisterValue0 & (0xFC)) | (uint)((pLL3SSCSelection101ComboBox.SelectedIndex & (0x06)) >> 1);
            DevSelectForm.memory.WriteRegisterToEVM(48, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            
            DevSelectForm.memory.ReadRegisterFromMemory(49, ref directRegisterValue0);
            // The cast to uint happens before the shift here, unlike in the PLL1 and PLL2 blocks.
            // Shifting the same 32 bits either way gives an identical result.
            directRegisterValue0 = (directRegisterValue0 & (0x7F))|((uint)(pLL3SSCSelection101ComboBox.SelectedIndex & (0x01)) << 7);
            directRegisterValue0 = (directRegisterValue0 & (0x8F))|((uint)(pLL3SSCSelection100ComboBox.SelectedIndex) << 4);
            directRegisterValue0 = (directRegisterValue0 & (0xF1))|((uint)(pLL3SSCSelection011ComboBox.SelectedIndex) << 1);
            // Bit 2 of selection 010 goes here, and its bits 1:0 go to register 50 bits 7:6.
            directRegisterValue0 = (directRegisterValue0 & (0xFE))|((uint)(pLL3SSCSelection010ComboBox.SelectedIndex & (0x04)) >> 2);
            DevSelectForm.memory.WriteRegisterToEVM(49, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                   
            DevSelectForm.memory.ReadRegisterFromMemory(50, ref directRegisterValue0);
            directRegisterValue0 = (directRegisterValue0 & (0x3F))|((uint)(pLL3SSCSelection010ComboBox.SelectedIndex & (0x03)) << 6);
            directRegisterValue0 = (directRegisterValue0 & (0xC7))|((uint)(pLL3SSCSelection001ComboBox.SelectedIndex) << 3);
            directRegisterValue0 = (directRegisterValue0 & (0xF8))|((uint)pLL3SSCSelection000ComboBox.SelectedIndex);
            DevSelectForm.memory.WriteRegisterToEVM(50, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
          
            DevSelectForm.memory.ReadRegisterFromMemory(51, ref directRegisterValue0);
            // These are PLL3's one-bit frequency selections, where state n maps to bit n.
            directRegisterValue0 = (directRegisterValue0 & (0xFE))|((uint)pLL3FrequencySelection000ComboBox.SelectedIndex);
            directRegisterValue0 = (directRegisterValue0 & (0xFD))|((uint)(pLL3FrequencySelection001ComboBox.SelectedIndex) << 1);
            directRegisterValue0 = (directRegisterValue0 & (0xFB))|((uint)(pLL3FrequencySelection010ComboBox.SelectedIndex) << 2);
            directRegisterValue0 = (directRegisterValue0 & (0xF7))|((uint)(pLL3FrequencySelection011ComboBox.SelectedIndex) << 3);
            directRegisterValue0 = (directRegisterValue0 & (0xEF))|((uint)(pLL3FrequencySelection100ComboBox.SelectedIndex) << 4);
            directRegisterValue0 = (directRegisterValue0 & (0xDF))|((uint)(pLL3FrequencySelection101ComboBox.SelectedIndex) << 5);
            directRegisterValue0 = (directRegisterValue0 & (0xBF))|((uint)(pLL3FrequencySelection110ComboBox.SelectedIndex) << 6);
            directRegisterValue0 = (directRegisterValue0 & (0x7F))|((uint)(pLL3FrequencySelection111ComboBox.SelectedIndex) << 7);
            DevSelectForm.memory.WriteRegisterToEVM(51, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            
            DevSelectForm.memory.ReadRegisterFromMemory(52, ref directRegisterValue0);
            // mUX3, m6, m7 and the Y6/Y7 state fields together cover all eight bits, as in
            // register 20.
            directRegisterValue0 = (directRegisterValue0 & (0x7F)) | (uint)((mUX3ComboBox.SelectedIndex) <<7);
            directRegisterValue0 = (directRegisterValue0 & (0xBF))|((uint)(m6ComboBox.SelectedIndex)<<6);
            directRegisterValue0 = (directRegisterValue0 & (0xCF))|((uint)(m7ComboBox.SelectedIndex)<<4);
            directRegisterValue0 = (directRegisterValue0 & (0xF3))|((uint)(y6Y7_ST1ComboBox.SelectedIndex)<<2);
            directRegisterValue0 = (directRegisterValue0 & (0xFC))|(uint)y6Y7_ST0ComboBox.SelectedIndex;
            DevSelectForm.memory.WriteRegisterToEVM(52, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
        
            DevSelectForm.memory.ReadRegisterFromMemory(53, ref directRegisterValue0);
            // These are PLL3's output state definition bits, where state n maps to bit n.
            directRegisterValue0 = (directRegisterValue0 & (0xFE))|((uint)pLL3OutputStateDefinition000ComboBox.SelectedIndex);
            directRegisterValue0 = (directRegisterValue0 & (0xFD))|((uint)(pLL3OutputStateDefinition001ComboBox.SelectedIndex) << 1);
            directRegisterValue0 = (directRegisterValue0 & (0xFB))|((uint)(pLL3OutputStateDefinition010ComboBox.SelectedIndex) << 2);
            directRegisterValue0 = (directRegisterValue0 & (0xF7))|((uint)(pLL3OutputStateDefinition011ComboBox.SelectedIndex) << 3);
            directRegisterValue0 = (directRegisterValue0 & (0xEF))|((uint)(pLL3OutputStateDefinition100ComboBox.SelectedIndex) << 4);
            directRegisterValue0 = (directRegisterValue0 & (0xDF))|((uint)(pLL3OutputStateDefinition101ComboBox.SelectedIndex) << 5);
            directRegisterValue0 = (directRegisterValue0 & (0xBF))|((uint)(pLL3OutputStateDefinition110ComboBox.SelectedIndex) << 6);
            directRegisterValue0 = (directRegisterValue0 & (0x7F))|((uint)(pLL3OutputStateDefinition111ComboBox.SelectedIndex) << 7);
            DevSelectForm.memory.WriteRegisterToEVM(53, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            
            DevSelectForm.memory.ReadRegisterFromMemory(54, ref directRegisterValue0);
            // The pDiv6 entry goes in bits 6:0, and bit 7 is then replaced by the sSC3D index.
            directRegisterValue0 = (directRegisterValue0 & (0x80)) | Convert.ToUInt32(pDiv6TextBox.Text);
            directRegisterValue0 = (directRegisterValue0 & (0x7F))|((uint)(sSC3DComboBox.SelectedIndex) << 7);
            DevSelectForm.memory.WriteRegisterToEVM(54, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            DevSelectForm.memory.ReadRegisterFromMemory(55, ref directRegisterValue0);
            // The pDiv7 entry goes in bits 6:0, and the stored bit 7 is kept.
            directRegisterValue0 = (directRegisterValue0 & (0x80)) | Convert.ToUInt32(pDiv7TextBox.Text);
            DevSelectForm.memory.WriteRegisterToEVM(55, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            DevSelectForm.memory.ReadRegisterFromMemory(56, ref directRegisterValue0);
            // Example: N = 1000 (0x3E8) writes 0x3E here and puts 0x80 in the top nibble of
            // register 57.
            directRegisterValue0 = (Convert.ToUInt32(pLL3N0TextBox.Text) & (0x0FF0)) >> 4;
            DevSelectForm.memory.WriteRegisterToEVM(56, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            DevSelectForm.memory.ReadRegisterFromMemory(57, ref directRegisterValue0);
            directRegisterValue0 = (directRegisterValue0 & (0x0F)) |((Convert.ToUInt32(pLL3N0TextBox.Text) & (0x00F))<<4);
            // The low nibble receives R bits 8:5.
            directRegisterValue0 = (directRegisterValue0 & (0xF0))|((Convert.ToUInt32(pLL3R0TextBox.Text) & (0x1E0)) >> 5);
            DevSelectForm.memory.WriteRegisterToEVM(57, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            DevSelectForm.memory.ReadRegisterFromMemory(58, ref directRegisterValue0);
            // Example: R = 100 (0x64) puts 4 << 3 = 0x20 here, while its bits 8:5, equal to 3,
            // went to register 57's low nibble.
            directRegisterValue0 = (directRegisterValue0 & (0x07))|((Convert.ToUInt32(pLL3R0TextBox.Text) & (0x01F))<<3);
            directRegisterValue0 = (directRegisterValue0 & (0xF8))|((Convert.ToUInt32(pLL3Q0TextBox.Text) & (0x38)) >> 3);
            DevSelectForm.memory.WriteRegisterToEVM(58, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            DevSelectForm.memory.ReadRegisterFromMemory(59, ref directRegisterValue0);
            // Q bits 2:0, P and the fVCO3_0 index fill bits 7:5, 4:2 and 1:0, as in register 27.
            directRegisterValue0 = (directRegisterValue0 & (0x1F))|((Convert.ToUInt32(pLL3Q0TextBox.Text) & (0x07))<<5);
            directRegisterValue0 = (directRegisterValue0 & (0xE3))|((Convert.ToUInt32(pLL3P0TextBox.Text) & (0x07))<<2);
            directRegisterValue0 = (directRegisterValue0 & (0xFC))| (uint)fVCO3_0ComboBox.SelectedIndex;
            DevSelectForm.memory.WriteRegisterToEVM(59, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
         
            DevSelectForm.memory.ReadRegisterFromMemory(60, ref directRegisterValue0);
            // Registers 60 to 63 carry PLL3's second set, mirroring registers 28 to 31.
            directRegisterValue0 = (Convert.ToUInt32(pLL3N1TextBox.Text) & (0x0FF0)) >> 4;
            DevSelectForm.memory.WriteRegisterToEVM(60, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            DevSelectForm.memory.ReadRegisterFromMemory(61, ref directRegisterValue0);
            directRegisterValue0 = (directRegisterValue0 & (0x0F))|((Convert.ToUInt32(pLL3N1TextBox.Text) & (0x00F))<<4);
            directRegisterValue0 = (directRegisterValue0 & (0xF0))|((Convert.ToUInt32(pLL3R1TextBox.Text) & (0x1E0)) >> 5);
            DevSelectForm.memory.WriteRegisterToEVM(61, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            DevSelectForm.memory.ReadRegisterFromMemory(62, ref directRegisterValue0);
            directRegisterValue0 = (directRegisterValue0 & (0x07))|((Convert.ToUInt32(pLL3R1TextBox.Text) & (0x01F))<<3);
            directRegisterValue0 = (directRegisterValue0 & (0xF8))|((Convert.ToUInt32(pLL3Q1TextBox.Text) & (0x38)) >> 3);
            DevSelectForm.memory.WriteRegisterToEVM(62, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            DevSelectForm.memory.ReadRegisterFromMemory(63, ref directRegisterValue0);
            // This closes PLL3 with Q1, P1 and the fVCO3_1 index.
            directRegisterValue0 = (directRegisterValue0 & (0x1F))|((Convert.ToUInt32(pLL3Q1TextBox.Text) & (0x07))<<5);
            directRegisterValue0 = (directRegisterValue0 & (0xE3))|((Convert.ToUInt32(pLL3P1TextBox.Text) & (0x07))<<2);
            directRegisterValue0 = (directRegisterValue0 & (0xFC))| (uint)fVCO3_1ComboBox.SelectedIndex;
            DevSelectForm.memory.WriteRegisterToEVM(63, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            
            DevSelectForm.memory.ReadRegisterFromMemory(64, ref directRegisterValue0);
            // Registers 64 to 79 are the PLL4 copy of the layout, 48 above the matching PLL1
            // registers.
            directRegisterValue0 = (directRegisterValue0 & (0x1F)) | (uint)((pLL4SSCSelection111ComboBox.SelectedIndex) << 5);
            directRegisterValue0 = (directRegisterValue0 & (0xE3)) | (uint)((pLL4SSCSelection110ComboBox.SelectedIndex) << 2);
            // Selection 101 is split once more: bits 2:1 go here and bit 0 goes to bit 7 of
            // register 65.
            directRegisterValue0 = (directRegisterValue0 & (0xFC)) | (uint)((pLL4SSCSelection101ComboBox.SelectedIndex & (0x06)) >> 1);
            DevSelectForm.memory.WriteRegisterToEVM(64, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            
            DevSelectForm.memory.ReadRegisterFromMemory(65, ref directRegisterValue0);
            directRegisterValue0 = (directRegisterValue0 & (0x7F))|((uint)(pLL4SSCSelection101ComboBox.SelectedIndex & (0x01)) << 7);
            directRegisterValue0 = (directRegisterValue0 & (0x8F))|((uint)(pLL4SSCSelection100ComboBox.SelectedIndex) << 4);
            directRegisterValue0 = (directRegisterValue0 & (0xF1))|((uint)(pLL4SSCSelection011ComboBox.SelectedIndex) << 1);
            // Bit 2 of selection 010 goes here, and its bits 1:0 go to register 66 bits 7:6.
            directRegisterValue0 = (directRegisterValue0 & (0xFE))|((uint)(pLL4SSCSelection010ComboBox.SelectedIndex & (0x04))>> 2);
             DevSelectForm.memory.WriteRegisterToEVM(65, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                   
            DevSelectForm.memory.ReadRegisterFromMemory(66, ref directRegisterValue0);
            directRegisterValue0 = (directRegisterValue0 & (0x3F))|((uint)(pLL4SSCSelection010ComboBox.SelectedIndex & (0x03)) << 6);
            directRegisterValue0 = (directRegisterValue0 & (0xC7))|((uint)(pLL4SSCSelection001ComboBox.SelectedIndex) << 3);
            directRegisterValue0 = (directRegisterValue0 & (0xF8))|((uint)pLL4SSCSelection000ComboBox.SelectedIndex);
            DevSelectForm.memory.WriteRegisterToEVM(66, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
         
            DevSelectForm.memory.ReadRegisterFromMemory(67, ref directRegisterValue0);
            // These are PLL4's one-bit frequency selections.
            directRegisterValue0 = (directRegisterValue0 & (0xFE))|((uint)pLL4FrequencySelection000ComboBox.SelectedIndex);
            directRegisterValue0 = (directRegisterValue0 & (0xFD))|((uint)(pLL4FrequencySelection001ComboBox.SelectedIndex) << 1);
            directRegisterValue0 = (directRegisterValue0 & (0xFB))|((uint)(pLL4FrequencySelection010ComboBox.SelectedIndex) << 2);
            directRegisterValue0 = (directRegisterValue0 & (0xF7))|((uint)(pLL4FrequencySelection011ComboBox.SelectedIndex) << 3);
            directRegisterValue0 = (directRegisterValue0 & (0xEF))|((uint)(pLL4FrequencySelection100ComboBox.SelectedIndex) << 4);
            directRegisterValue0 = (directRegisterValue0 & (0xDF))|((uint)(pLL4FrequencySelection101ComboBox.SelectedIndex) << 5);
            directRegisterValue0 = (directRegisterValue0 & (0xBF))|((uint)(pLL4FrequencySelection110ComboBox.SelectedIndex) << 6);
            directRegisterValue0 = (directRegisterValue0 & (0x7F))|((uint)(pLL4FrequencySelection111ComboBox.SelectedIndex) << 7);
            DevSelectForm.memory.WriteRegisterToEVM(67, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            
            DevSelectForm.memory.ReadRegisterFromMemory(68, ref directRegisterValue0);
            // mUX4, m8, m9 and the Y8/Y9 state fields together cover all eight bits.
            directRegisterValue0 = (directRegisterValue0 & (0x7F)) | (uint)((mUX4ComboBox.SelectedIndex) <<7);
            directRegisterValue0 = (directRegisterValue0 & (0xBF))|((uint)(m8ComboBox.SelectedIndex)<<6);
            directRegisterValue0 = (directRegisterValue0 & (0xCF))|((uint)(m9ComboBox.SelectedIndex)<<4);
            directRegisterValue0 = (directRegisterValue0 & (0xF3))|((uint)(y8Y9_ST1ComboBox.SelectedIndex)<<2);
            directRegisterValue0 = (directRegisterValue0 & (0xFC))|(uint)y8Y9_ST0ComboBox.SelectedIndex;
            DevSelectForm.memory.WriteRegisterToEVM(68, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
          
            DevSelectForm.memory.ReadRegisterFromMemory(69, ref directRegisterValue0);
            // These are PLL4's one-bit output state definitions.
            directRegisterValue0 = (directRegisterValue0 & (0xFE))|((uint)pLL4OutputStateDefinition000ComboBox.SelectedIndex);
            directRegisterValue0 = (directRegisterValue0 & (0xFD))|((uint)(pLL4OutputStateDefinition001ComboBox.SelectedIndex) << 1);
            directRegisterValue0 = (directRegisterValue0 & (0xFB))|((uint)(pLL4OutputStateDefinition010ComboBox.SelectedIndex) << 2);
            directRegisterValue0 = (directRegisterValue0 & (0xF7))|((uint)(pLL4OutputStateDefinition011ComboBox.SelectedIndex) << 3);
            directRegisterValue0 = (directRegisterValue0 & (0xEF))|((uint)(pLL4OutputStateDefinition100ComboBox.SelectedIndex) << 4);
            directRegisterValue0 = (directRegisterValue0 & (0xDF))|((uint)(pLL4OutputStateDefinition101ComboBox.SelectedIndex) << 5);
            directRegisterValue0 = (directRegisterValue0 & (0xBF))|((uint)(pLL4OutputStateDefinition110ComboBox.SelectedIndex) << 6);
            directRegisterValue0 = (directRegisterValue0 & (0x7F))|((uint)(pLL4OutputStateDefinition111ComboBox.SelectedIndex) << 7);
            DevSelectForm.memory.WriteRegisterToEVM(69, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            
            DevSelectForm.memory.ReadRegisterFromMemory(70, ref directRegisterValue0);
            // The pDiv8 entry goes in bits 6:0, and bit 7 then comes from the sSC4D index.
            directRegisterValue0 = (directRegisterValue0 & (0x80)) | Convert.ToUInt32(pDiv8TextBox.Text);
            directRegisterValue0 = (directRegisterValue0 & (0x7F))|((uint)(sSC4DComboBox.SelectedIndex) << 7);
            DevSelectForm.memory.WriteRegisterToEVM(70, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            DevSelectForm.memory.ReadRegisterFromMemory(71, ref directRegisterValue0);
            // The pDiv9 entry goes in bits 6:0, and the stored bit 7 is kept.
            directRegisterValue0 = (directRegisterValue0 & (0x80)) | Convert.ToUInt32(pDiv9TextBox.Text);
            DevSelectForm.memory.WriteRegisterToEVM(71, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            DevSelectForm.memory.ReadRegisterFromMemory(72, ref directRegisterValue0);
            // N bits 11:4 replace the whole byte, and bits 3:0 go to register 73's top nibble.
            directRegisterValue0 = (Convert.ToUInt32(pLL4N0TextBox.Text) & (0x0FF0)) >> 4;
            DevSelectForm.memory.WriteRegisterToEVM(72, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            DevSelectForm.memory.ReadRegisterFromMemory(73, ref directRegisterValue0);
            directRegisterValue0 = (directRegisterValue0 & (0x0F))|((Convert.ToUInt32(pLL4N0TextBox.Text) & (0x00F))<<4);
            directRegisterValue0 = (directRegisterValue0 & (0xF0))|((Convert.ToUInt32(pLL4R0TextBox.Text) & (0x1E0)) >> 5);
            DevSelectForm.memory.WriteRegisterToEVM(73, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            DevSelectForm.memory.ReadRegisterFromMemory(74, ref directRegisterValue0);
            // R bits 4:0 go high and Q bits 5:3 go low.
            directRegisterValue0 = (directRegisterValue0 & (0x07))|((Convert.ToUInt32(pLL4R0TextBox.Text) & (0x01F))<<3);
            directRegisterValue0 = (directRegisterValue0 & (0xF8))|((Convert.ToUInt32(pLL4Q0TextBox.Text) & (0x38)) >> 3);
            DevSelectForm.memory.WriteRegisterToEVM(74, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            DevSelectForm.memory.ReadRegisterFromMemory(75, ref directRegisterValue0);
            // Q bits 2:0, P and the fVCO4_0 index complete PLL4's first set.
            directRegisterValue0 = (directRegisterValue0 & (0x1F))|((Convert.ToUInt32(pLL4Q0TextBox.Text) & (0x07))<<5);
            directRegisterValue0 = (directRegisterValue0 & (0xE3))|((Convert.ToUInt32(pLL4P0TextBox.Text) & (0x07))<<2);
            directRegisterValue0 = (directRegisterValue0 & (0xFC))| (uint)fVCO4_0ComboBox.SelectedIndex;
            DevSelectForm.memory.WriteRegisterToEVM(75, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                   
            DevSelectForm.memory.ReadRegisterFromMemory(76, ref directRegisterValue0);
            // Registers 76 to 79 carry PLL4's second set, mirroring registers 28 to 31.
            directRegisterValue0 = (Convert.ToUInt32(pLL4N1TextBox.Text) & (0x0FF0)) >> 4;
            DevSelectForm.memory.WriteRegisterToEVM(76, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            DevSelectForm.memory.ReadRegisterFromMemory(77, ref directRegisterValue0);
            directRegisterValue0 = (directRegisterValue0 & (0x0F))|((Convert.ToUInt32(pLL4N1TextBox.Text) & (0x00F))<<4);
            directRegisterValue0 = (directRegisterValue0 & (0xF0))|((Convert.ToUInt32(pLL4R1TextBox.Text) & (0x1E0)) >> 5);
            DevSelectForm.memory.WriteRegisterToEVM(77, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            DevSelectForm.memory.ReadRegisterFromMemory(78, ref directRegisterValue0);
            directRegisterValue0 = (directRegisterValue0 & (0x07))|((Convert.ToUInt32(pLL4R1TextBox.Text) & (0x01F))<<3);
            directRegisterValue0 = (directRegisterValue0 & (0xF8))|((Convert.ToUInt32(pLL4Q1TextBox.Text) & (0x38)) >> 3);
            DevSelectForm.memory.WriteRegisterToEVM(78, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            DevSelectForm.memory.ReadRegisterFromMemory(79, ref directRegisterValue0);
            // Q1 bits 2:0 and P1 fill bits 7:2 of the last register.
            directRegisterValue0 = (directRegisterValue0 & (0x1F))|((Convert.ToUInt32(pLL4Q1TextBox.Text) & (0x07))<<5);
            directRegisterValue0 = (directRegisterValue0 & (0xE3))|((Convert.ToUInt32(pLL4P1TextBox.Text) & (0x07))<<2);
            directRegisterValue0 = (directRegisterValue0 & (0xFC))| (uint)fVCO4_1ComboBox.SelectedIndex;
            // This is the last write. Once it returns, directRegisterValue0 still holds the value
            // sent for register 79.
            DevSelectForm.memory.WriteRegisterToEVM(79, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
        }
    }
}
