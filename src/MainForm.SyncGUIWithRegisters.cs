/*
 * Copies the settings shown in this form's controls, and in those of directRegisterForm, into the
 * register image held by DevSelectForm.memory, covering registers 0-5 and 16-79. Most registers go
 * through read-modify-write: the register is read into one of the shared fields registerValue0,
 * registerValue1 or registerValue2, an AND mask clears one field, the control's value is shifted
 * into place with OR, and the result is written back, so bits owned by no control keep their
 * stored value. Registers 16-79 form four groups of sixteen that share one layout, one group per
 * PLL-numbered set of controls. ControlComboBox.SelectedIndex selects which of eight one-bit or
 * three-bit slots the switch statements update, in register 4 and in each group. Text boxes are
 * parsed with Convert.ToUInt32, which throws on non-numeric or out-of-range text, and registers
 * written before the failing line keep their new values.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Management;
using ZedGraph;


namespace CDCE949Project
{
    /// <summary>
    /// CDCE949 user interface.
    /// </summary>	
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Synchronize the GUI with the registers.
        /// </summary>
        public void SyncGUIWithRegisters(ref UInt32[] registers)
        {
            //Global registers
            DevSelectForm.memory.ReadRegisterFromMemory(0, ref registerValue0);
            // Register 0 is rebuilt in three steps on the value just read. Mask 0xF0 clears bits
            // 0-3 for the vendor number and keeps bits 4-7 until the next steps replace them.
            registerValue0 &= 0xF0;
            // Convert.ToUInt32 throws FormatException for non-numeric text and OverflowException
            // for negative or too-large numbers, and the exception leaves the method at this
            // point. The parsed value is not masked, so only 0-15 stays within bits 0-3.
            registerValue0 |= Convert.ToUInt32(vendorTextBox.Text);

            // Mask 0x8F clears bits 4-6 and keeps the vendor bits and bit 7. The revision is
            // shifted up by four, so revision 2 becomes 0x20.
            registerValue0 &= 0x8F;
            registerValue0 |= Convert.ToUInt32(revisionTextBox.Text) << 0x4;

            // Mask 0x7F clears only bit 7, and the die identifier shifted by seven fills it. A
            // value of 1 gives 0x80.
            registerValue0 &= 0x7F;
            registerValue0 |= Convert.ToUInt32(dieIdentTextBox.Text) << 0x7;

            // After the three steps every bit of register 0 comes from the text boxes, so nothing
            // read at the start survives into this write.
            DevSelectForm.memory.WriteRegisterToMemory(0, registerValue0);

            
            // Register 1: the steps below replace bits 0-5, and bits 6 and 7 keep the value read
            // here.
            DevSelectForm.memory.ReadRegisterFromMemory(1, ref registerValue0);
            registerValue0 &= 0xFC;
            // Slave address goes into bits 0-1 after mask 0xFC clears them. It is not masked, so
            // values above 3 also reach higher bits.
            registerValue0 |= Convert.ToUInt32(slaveAddressTextBox.Text);

            registerValue0 &= 0xF3;
            // The SignalSourceComboBox index goes into bits 2-3, so index 3 gives 0x0C and index 1
            // gives 0x04.
            registerValue0 |= (UInt32)(SignalSourceComboBox.SelectedIndex) << 0x2;

            // Bit 4 is set when the power-down box is checked. Otherwise mask 0xEF (0xFF minus
            // 0x10) clears it and also clears anything above bit 7.
            if (powerDownModeCheckBox.Checked)
                registerValue0 |= 0x10;
            else
                registerValue0 &= (0xFF - 0x10);

            // The EEPROM lock box drives bit 5 the same way, with mask 0xDF for the cleared case.
            if (eEPROMLockCheckBox.Checked)
                registerValue0 |= 0x20;
            else
                registerValue0 &= (0xFF - 0x20);

            // Register 1 is stored only after all four fields are merged, so the image never holds
            // a half-updated value from this method.
            DevSelectForm.memory.WriteRegisterToMemory(1, registerValue0);

            
            // Register 2 takes the upper part of the pDiv1 number. pDiv1 is split across registers
            // 2 and 3.
            DevSelectForm.memory.ReadRegisterFromMemory(2, ref registerValue0);
            registerValue0 &= 0xFC;
            // Mask 0xF00 keeps bits 8-11 of pDiv1 and the shift by eight moves them down to bit 0.
            // For pDiv1 = 300 (0x12C) this gives 1 in bit 0. Only bits 0-1 were cleared by 0xFC.
            registerValue0 |= (Convert.ToUInt32(pDiv1TextBox.Text) & 0xF00) >> 0x8;

            registerValue0 &= 0xF3;
            // The y1ST0 index from directRegisterForm goes into bits 2-3 after mask 0xF3 clears
            // them.
            registerValue0 |= (UInt32)(directRegisterForm.y1ST0ComboBox.SelectedIndex << 2);

            registerValue0 &= 0xCF;
            // The y1ST1 index goes into bits 4-5 after mask 0xCF clears them. Index 2 gives 0x20.
            registerValue0 |= (UInt32)(directRegisterForm.y1ST1ComboBox.SelectedIndex << 4);

            //Divider 1
            if (divider1MuxButton.status == 1)
                registerValue0 &= 0x7F;
            else
                registerValue0 |= 0x80;

            // Before this write, bit 7 has been cleared when divider1MuxButton.status is 1 and set
            // for any other status, which is the reverse of the status value. Bit 6 is never
            // touched and keeps the stored value.
            DevSelectForm.memory.WriteRegisterToMemory(2, registerValue0);

            
            // Register 3 holds the low byte of pDiv1.
            DevSelectForm.memory.ReadRegisterFromMemory(3, ref registerValue0);
            // This is a plain assignment, so all eight bits come from pDiv1 and the value read
            // just before has no effect. pDiv1 = 300 (0x12C) stores 0x2C here and 1 in register 2.
            registerValue0 = (0xFF & Convert.ToUInt32(pDiv1TextBox.Text));

            // Registers 2 and 3 are written in this order, so the image briefly holds the new
            // upper part with the old low byte.
            DevSelectForm.memory.WriteRegisterToMemory(3, registerValue0);

            
            // Register 4 holds one bit per control setting. The ControlComboBox index picks the
            // bit position, so case k touches only bit k, and sTxComboBox gives its value.
            DevSelectForm.memory.ReadRegisterFromMemory(4, ref registerValue0);

            // There is no default branch. An index outside 0-7 leaves register 4 as read, and it
            // is still written back below.
            switch (ControlComboBox.SelectedIndex)
			{
			    // Case 0 owns bit 0. In each case, sTx index 1 sets the bit, index 0 clears it,
			    // and any other index leaves it unchanged.
			    case 0:
				    if (sTxComboBox.SelectedIndex == 0x1)
				    {
                        // The index is known to be 1 here, so ORing it shifted by k is the same as
                        // setting bit k. For case 0 no shift is needed.
                        registerValue0 |= (UInt32)sTxComboBox.SelectedIndex;
				    }
				
				    else if (sTxComboBox.SelectedIndex == 0x0)
				    {
					    // Mask 0xFE clears only bit 0 of the byte.
					    registerValue0 &= 0xFE;
				    }
				    break;
    				
			    // Case 1 owns bit 1: index 1 shifted by one gives 0x02.
			    case 1:
				    if (sTxComboBox.SelectedIndex == 0x1)
				    {
                        registerValue0 |= (UInt32)(sTxComboBox.SelectedIndex << 0x1);
				    }
                    else if (sTxComboBox.SelectedIndex == 0x0)
				    {
					    // Mask 0xFD is 0xFF without bit 1, so it clears exactly the bit that the
					    // set branch above ORs in.
					    registerValue0 &= 0xFD;
				    }
				    break;
				
			    // Case 2 owns bit 2 (0x04), cleared with 0xFB.
			    case 2:
				    if (sTxComboBox.SelectedIndex == 0x1)
				    {
                        registerValue0 |= (UInt32)(sTxComboBox.SelectedIndex << 0x2);
				    }
				    else if (sTxComboBox.SelectedIndex == 0x0)
				    {
					    registerValue0 &= 0xFB;
				    }
				    break;
				
			    // Case 3 owns bit 3 (0x08), cleared with 0xF7.
			    case 3:
				    if (sTxComboBox.SelectedIndex == 0x1)
				    {
                        registerValue0 |= (UInt32)(sTxComboBox.SelectedIndex << 0x3);
				    }
				    else if (sTxComboBox.SelectedIndex == 0x0)
				    {
					    registerValue0 &= 0xF7;
				    }
				    break;
				
			    // Case 4 owns bit 4 (0x10), cleared with 0xEF.
			    case 4:
				    if (sTxComboBox.SelectedIndex == 0x1)
				    {
                        registerValue0 |= (UInt32)(sTxComboBox.SelectedIndex << 0x4);
				    }
				    else if (sTxComboBox.SelectedIndex == 0x0)
				    {
					    registerValue0 &= 0xEF;
				    }
				    break;
				
			    // Case 5 owns bit 5 (0x20), cleared with 0xDF.
			    case 5:
				    if (sTxComboBox.SelectedIndex == 0x1)
				    {
                        registerValue0 |= (UInt32)(sTxComboBox.SelectedIndex << 0x5);
				    }
				    else if (sTxComboBox.SelectedIndex == 0x0)
				    {
					    registerValue0 &= 0xDF;
				    }
				    break;
				
			    // Case 6 owns bit 6 (0x40), cleared with 0xBF.
			    case 6:
				    if (sTxComboBox.SelectedIndex == 0x1)
				    {
                        registerValue0 |= (UInt32)(sTxComboBox.SelectedIndex << 0x6);
				    }
				    else if (sTxComboBox.SelectedIndex == 0x0)
				    {
					    registerValue0 &= 0xBF;
				    }
				    break;
				
			    // Case 7 owns bit 7 (0x80), cleared with 0x7F.
			    case 7:
				    if (sTxComboBox.SelectedIndex == 0x1)
				    {
                        registerValue0 |= (UInt32)(sTxComboBox.SelectedIndex << 0x7);
				    }
				    else if (sTxComboBox.SelectedIndex == 0x0)
				    {
					    registerValue0 &= 0x7F;
				    }
				    break;				
			}
            // Register 4 was read once before the switch, so the seven bits of the other settings
            // are written back exactly as they were stored.
            DevSelectForm.memory.WriteRegisterToMemory(4, registerValue0);

            
            // Register 5 keeps bits 0-2 as read, and mask 0x7 also drops bits 3-7.
            DevSelectForm.memory.ReadRegisterFromMemory(5, ref registerValue0);
            registerValue0 &= 0x7;
            // The crystal load index fills bits 3-7 from bit 3 upward. Index 4 gives 0x20, and
            // indexes up to 31 stay within the byte.
            registerValue0 |= (UInt32)(crystalLoadComboBox.SelectedIndex << 0x3);

            DevSelectForm.memory.WriteRegisterToMemory(5, registerValue0);

            
            // Registers 19 and 21 are read once here and written once after the switch. Each case
            // changes only the bit whose position equals the ControlComboBox index, so their other
            // seven bits keep the stored values.
            DevSelectForm.memory.ReadRegisterFromMemory(19, ref registerValue1);
            DevSelectForm.memory.ReadRegisterFromMemory(21, ref registerValue2);
            // Case k writes the three-bit sSC1_1DC field of setting k into registers 16-18, bit k
            // of register 19 from pLL1ComboBox, and bit k of register 21 from sTx1ComboBox. Read
            // as one 24-bit number with 18 as low byte, 17 as middle and 16 as high byte, setting
            // k occupies bits 3k to 3k+2. That is why settings 2 and 5 straddle two registers.
            switch (ControlComboBox.SelectedIndex)
            {
                // Case 0: the field is bits 0-2 of register 18, cleared with 0xF8. The index is
                // ORed in unshifted, so index 5 gives 0x05.
                case 0:
                    DevSelectForm.memory.ReadRegisterFromMemory(18, ref registerValue0);
                    registerValue0 &= 0xF8;
                    registerValue0 |= (UInt32)sSC1_1DCComboBox.SelectedIndex;

                    // Register 18 is read and written inside the case, so it is only touched when
                    // this case is chosen, unlike 19 and 21.
                    DevSelectForm.memory.WriteRegisterToMemory(18, registerValue0);

                    // pLL1ComboBox index 1 sets bit 0 of register 19 and index 0 clears it. Any
                    // other index leaves the bit unchanged.
                    if (pLL1ComboBox.SelectedIndex == 1)
                    {
                        registerValue1 &= 0xFE;
                        registerValue1 |= (UInt32)pLL1ComboBox.SelectedIndex;
                    }
                    else if (pLL1ComboBox.SelectedIndex == 0)
                    {
                        registerValue1 &= 0xFE;
                    }

                    // sTx1ComboBox drives bit 0 of register 21 with the same rule.
                    if (sTx1ComboBox.SelectedIndex == 1)
                    {
                        registerValue2 &= 0xFE;
                        registerValue2 |= (UInt32)sTx1ComboBox.SelectedIndex;
                    }
                    else if (sTx1ComboBox.SelectedIndex == 0)
                    {
                        registerValue2 &= 0xFE;
                    }
                    break;

                // Case 1: mask 0xC7 clears bits 3-5 of register 18, and the index shifted by three
                // fills them. Index 5 gives 0x28.
                case 1:
                    DevSelectForm.memory.ReadRegisterFromMemory(18, ref registerValue0);
                    registerValue0 &= 0xC7;
                    registerValue0 |= (UInt32)(sSC1_1DCComboBox.SelectedIndex << 0x3);

                    DevSelectForm.memory.WriteRegisterToMemory(18, registerValue0);

                    // Bit 1 of register 19 (mask 0xFD) follows pLL1ComboBox for setting 1.
                    if (pLL1ComboBox.SelectedIndex == 1)
                    {
                        registerValue1 &= 0xFD;
                        registerValue1 |= (UInt32)(pLL1ComboBox.SelectedIndex << 0x1);
                    }
                    else if (pLL1ComboBox.SelectedIndex == 0)
                    {
                        registerValue1 &= 0xFD;
                    }

                    // Bit 1 of register 21 follows sTx1ComboBox.
                    if (sTx1ComboBox.SelectedIndex == 1)
                    {
                        registerValue2 &= 0xFD;
                        registerValue2 |= (UInt32)(sTx1ComboBox.SelectedIndex << 0x1);
                    }
                    else if (sTx1ComboBox.SelectedIndex == 0)
                    {
                        registerValue2 &= 0xFD;
                    }
                    break;

                // Case 2 splits the three-bit index. Its two low bits go to bits 6-7 of register
                // 18: index 5 (binary 101) gives 1 shifted by six, that is 0x40.
                case 2:
                    DevSelectForm.memory.ReadRegisterFromMemory(18, ref registerValue0);
                    registerValue0 &= 0x3F;//00111111
                    registerValue0 |= (UInt32)((sSC1_1DCComboBox.SelectedIndex & 0x3) << 0x6);

                    DevSelectForm.memory.WriteRegisterToMemory(18, registerValue0);

                    // The index's top bit goes to bit 0 of register 17. For index 5, 5 AND 4 is 4
                    // and shifting right by two leaves 1. The other bits of 17 are kept.
                    DevSelectForm.memory.ReadRegisterFromMemory(17, ref registerValue0);
                    registerValue0 &= 0xFE;
                    registerValue0 |= (UInt32)((sSC1_1DCComboBox.SelectedIndex & 0x4) >> 0x2);

                    DevSelectForm.memory.WriteRegisterToMemory(17, registerValue0);

                    // Setting 2 uses bit 2 (0x04) of registers 19 and 21, with mask 0xFB for
                    // clearing.
                    if (pLL1ComboBox.SelectedIndex == 1)
                    {
                        registerValue1 &= 0xFB;
                        registerValue1 |= (UInt32)(pLL1ComboBox.SelectedIndex << 0x2);
                    }
                    else if (pLL1ComboBox.SelectedIndex == 0)
                    {
                        registerValue1 &= 0xFB;
                    }

                    if (sTx1ComboBox.SelectedIndex == 1)
                    {
                        registerValue2 &= 0xFB;
                        registerValue2 |= (UInt32)(sTx1ComboBox.SelectedIndex << 0x2);
                    }
                    else if (sTx1ComboBox.SelectedIndex == 0)
                    {
                        registerValue2 &= 0xFB;
                    }
                    break;
                // Case 3 lies wholly in register 17, bits 1-3. Index 3 shifted by one gives 0x06.
                case 3:
                    DevSelectForm.memory.ReadRegisterFromMemory(17, ref registerValue0);
                    registerValue0 &= 0xF1;//11110001
                    registerValue0 |= (UInt32)(sSC1_1DCComboBox.SelectedIndex << 0x1);

                    DevSelectForm.memory.WriteRegisterToMemory(17, registerValue0);

                    // Bit 3 (mask 0xF7) of registers 19 and 21 belongs to setting 3.
                    if (pLL1ComboBox.SelectedIndex == 1)
                    {
                        registerValue1 &= 0xF7;
                        registerValue1 |= (UInt32)(pLL1ComboBox.SelectedIndex << 0x3);
                    }
                    else if (pLL1ComboBox.SelectedIndex == 0)
                    {
                        registerValue1 &= 0xF7;
                    }

                    if (sTx1ComboBox.SelectedIndex == 1)
                    {
                        registerValue2 &= 0xF7;
                        registerValue2 |= (UInt32)(sTx1ComboBox.SelectedIndex << 0x3);
                    }
                    else if (sTx1ComboBox.SelectedIndex == 0)
                    {
                        registerValue2 &= 0xF7;
                    }
                    break;
                // Case 4 uses bits 4-6 of register 17. Index 7 shifted by four gives 0x70, and bit
                // 7 is kept because it belongs to setting 5.
                case 4:
                    DevSelectForm.memory.ReadRegisterFromMemory(17, ref registerValue0);
                    registerValue0 &= 0x8F;//10001111
                    registerValue0 |= (UInt32)(sSC1_1DCComboBox.SelectedIndex << 0x4);

                    DevSelectForm.memory.WriteRegisterToMemory(17, registerValue0);

                    // Bit 4 (mask 0xEF) of registers 19 and 21 belongs to setting 4.
                    if (pLL1ComboBox.SelectedIndex == 1)
                    {
                        registerValue1 &= 0xEF; 
                        registerValue1 |= (UInt32)(pLL1ComboBox.SelectedIndex << 0x4);
                    }
                    else if (pLL1ComboBox.SelectedIndex == 0)
                    {
                        registerValue1 &= 0xEF;
                    }

                    if (sTx1ComboBox.SelectedIndex == 1)
                    {
                        registerValue2 &= 0xEF; 
                        registerValue2 |= (UInt32)(sTx1ComboBox.SelectedIndex << 0x4);
                    }
                    else if (sTx1ComboBox.SelectedIndex == 0)
                    {
                        registerValue2 &= 0xEF;
                    }
                    break;
                // Case 5 straddles registers 17 and 16. Bit 0 of the index goes to bit 7 of 17, so
                // index 6 (binary 110) leaves bit 7 clear.
                case 5:
                    DevSelectForm.memory.ReadRegisterFromMemory(17, ref registerValue0);
                    registerValue0 &= 0x7F;//01111111
                    registerValue0 |= (UInt32)((sSC1_1DCComboBox.SelectedIndex & 0x1) << 0x7);

                    DevSelectForm.memory.WriteRegisterToMemory(17, registerValue0);

                    // Bits 1-2 of the index go to bits 0-1 of register 16. For index 6, 6 AND 6 is
                    // 6 and shifting right by one gives 3.
                    DevSelectForm.memory.ReadRegisterFromMemory(16, ref registerValue0);
                    registerValue0 &= 0xFC;
                    registerValue0 |= (UInt32)((sSC1_1DCComboBox.SelectedIndex & 0x6) >> 0x1);

                    DevSelectForm.memory.WriteRegisterToMemory(16, registerValue0);

                    // Bit 5 (mask 0xDF) of registers 19 and 21 belongs to setting 5.
                    if (pLL1ComboBox.SelectedIndex == 1)
                    {
                        registerValue1 &= 0xDF;
                        registerValue1 |= (UInt32)(pLL1ComboBox.SelectedIndex << 0x5);
                    }
                    else if (pLL1ComboBox.SelectedIndex == 0)
                    {
                        registerValue1 &= 0xDF;
                    }

                    if (sTx1ComboBox.SelectedIndex == 1)
                    {
                        registerValue2 &= 0xDF;
                        registerValue2 |= (UInt32)(sTx1ComboBox.SelectedIndex << 0x5);
                    }
                    else if (sTx1ComboBox.SelectedIndex == 0)
                    {
                        registerValue2 &= 0xDF;
                    }
                    break;
                // Case 6 uses bits 2-4 of register 16 (mask 0xE3). Index 4 shifted by two gives
                // 0x10.
                case 6:
                    DevSelectForm.memory.ReadRegisterFromMemory(16, ref registerValue0);
                    registerValue0 &= 0xE3;//11100011
                    registerValue0 |= (UInt32)(sSC1_1DCComboBox.SelectedIndex << 0x2);

                    DevSelectForm.memory.WriteRegisterToMemory(16, registerValue0);

                    // Bit 6 (mask 0xBF) of registers 19 and 21 belongs to setting 6.
                    if (pLL1ComboBox.SelectedIndex == 1)
                    {
                        registerValue1 &= 0xBF;
                        registerValue1 |= (UInt32)(pLL1ComboBox.SelectedIndex << 0x6);
                    }
                    else if (pLL1ComboBox.SelectedIndex == 0)
                    {
                        registerValue1 &= 0xBF;
                    }

                    if (sTx1ComboBox.SelectedIndex == 1)
                    {
                        registerValue2 &= 0xBF;
                        registerValue2 |= (UInt32)(sTx1ComboBox.SelectedIndex << 0x6);
                    }
                    else if (sTx1ComboBox.SelectedIndex == 0)
                    {
                        registerValue2 &= 0xBF;
                    }
                    break;
                // Case 7 fills the top three bits of register 16. Index 3 shifted by five gives
                // 0x60.
                case 7:
                    DevSelectForm.memory.ReadRegisterFromMemory(16, ref registerValue0);
                    registerValue0 &= 0x1F;//00011111
                    registerValue0 |= (UInt32)(sSC1_1DCComboBox.SelectedIndex << 0x5);

                    DevSelectForm.memory.WriteRegisterToMemory(16, registerValue0);

                    // Bit 7 (mask 0x7F) of registers 19 and 21 belongs to setting 7.
                    if (pLL1ComboBox.SelectedIndex == 1)
                    {
                        registerValue1 &= 0x7F;
                        registerValue1 |= (UInt32)(pLL1ComboBox.SelectedIndex << 0x7);
                    }
                    else if (pLL1ComboBox.SelectedIndex == 0)
                    {
                        registerValue1 &= 0x7F;
                    }

                    if (sTx1ComboBox.SelectedIndex == 1)
                    {
                        registerValue2 &= 0x7F;
                        registerValue2 |= (UInt32)(sTx1ComboBox.SelectedIndex << 0x7);
                    }
                    else if (sTx1ComboBox.SelectedIndex == 0)
                    {
                        registerValue2 &= 0x7F;
                    }
                    break;

            }
            // Both registers are written back even when no case matched, in which case they are
            // stored unchanged.
            DevSelectForm.memory.WriteRegisterToMemory(19, registerValue1);
            DevSelectForm.memory.WriteRegisterToMemory(21, registerValue2);

            
            // Register 20 mirrors register 2 for the PLL1 group. The ST0 index from
            // directRegisterForm goes into bits 0-1.
            DevSelectForm.memory.ReadRegisterFromMemory(20, ref registerValue0);
            registerValue0 &= 0xFC;
            registerValue0 |= (UInt32)directRegisterForm.y2Y3_ST0ComboBox.SelectedIndex;

            registerValue0 &= 0xF3;
            // The ST1 index goes into bits 2-3 after mask 0xF3.
            registerValue0 |= (UInt32)(directRegisterForm.y2Y3_ST1ComboBox.SelectedIndex << 0x2);

            registerValue0 &= 0xCF;
            // Mask 0xCF clears bits 4-5, and divider3MuxButton.status is shifted into them without
            // a mask. Status 2 gives 0x20.
            registerValue0 |= (divider3MuxButton.status << 0x4);

            //Divider 2
            if (divider2MuxButton.status == 1)
                registerValue0 &= 0xBF;
            else
                registerValue0 |= 0x40;

            //PLL1
            if (pLL1MuxButton.status == 1)
                registerValue0 &= 0x7F;
            else
                registerValue0 |= 0x80;

            // Before this write, bits 6 and 7 are set when divider2MuxButton.status and
            // pLL1MuxButton.status are not 1, and cleared when they are 1. With bits 0-5 also from
            // controls, nothing from the stored value remains.
            DevSelectForm.memory.WriteRegisterToMemory(20, registerValue0);

            
            // Register 22 keeps bit 7 while pDiv2 fills bits 0-6. Values 0-127 stay within those
            // bits.
            DevSelectForm.memory.ReadRegisterFromMemory(22, ref registerValue0);
            registerValue0 &= 0x80;
            registerValue0 |= Convert.ToUInt32(pDiv2TextBox.Text);

            // Bit 7 is then replaced by the sSC1ComboBox index, so after both steps every bit of
            // register 22 comes from the controls.
            registerValue0 &= 0x7F;
            registerValue0 |= (UInt32)(sSC1ComboBox.SelectedIndex << 0x7);

            DevSelectForm.memory.WriteRegisterToMemory(22, registerValue0);

            
            // Register 23 keeps bit 7 as read and takes pDiv3 in bits 0-6. There is no second step
            // here.
            DevSelectForm.memory.ReadRegisterFromMemory(23, ref registerValue0);
            registerValue0 &= 0x80;
            registerValue0 |= Convert.ToUInt32(pDiv3TextBox.Text);

            DevSelectForm.memory.WriteRegisterToMemory(23, registerValue0);

            
            // Registers 24-27 pack one set of N, R, Q, P and a VCO range index, the set with
            // suffix 0. Register 24 is assigned outright from the upper eight bits of the
            // twelve-bit N.
            DevSelectForm.memory.ReadRegisterFromMemory(24, ref registerValue0);
            // (N AND 0xFF0) shifted right by four. For N = 2500 (0x9C4) register 24 becomes 0x9C.
            // The value read just before plays no part.
            registerValue0 = (Convert.ToUInt32(directRegisterForm.pLL1N0TextBox.Text) & 0xFF0) >> 0x4;

            DevSelectForm.memory.WriteRegisterToMemory(24, registerValue0);

            
            // Mask 0xF keeps the low nibble, which the R bits replace next.
            DevSelectForm.memory.ReadRegisterFromMemory(25, ref registerValue0);
            registerValue0 &= 0xF;
            // The low four bits of N move to the high nibble: 0x9C4 AND 0xF is 4, shifted by four
            // gives 0x40.
            registerValue0 |= (Convert.ToUInt32(directRegisterForm.pLL1N0TextBox.Text) & 0xF) << 0x4;

            // Mask 0xF0 keeps the N nibble just written.
            registerValue0 &= 0xF0;
            // Bits 5-8 of the nine-bit R move down to bits 0-3. R = 300 (0x12C) gives 0x120
            // shifted right by five, which is 9, so register 25 becomes 0x49 in this example.
            registerValue0 |= (Convert.ToUInt32(directRegisterForm.pLL1R0TextBox.Text) & 0x1E0) >> 0x5;

            DevSelectForm.memory.WriteRegisterToMemory(25, registerValue0);

            
            // Register 26 keeps bits 0-2 for the Q bits that follow.
            DevSelectForm.memory.ReadRegisterFromMemory(26, ref registerValue0);
            registerValue0 &= 0x7;
            // The low five bits of R fill bits 3-7. 0x12C AND 0x1F is 0x0C, and shifting by three
            // gives 0x60.
            registerValue0 |= (Convert.ToUInt32(directRegisterForm.pLL1R0TextBox.Text) & 0x1F) << 0x3;

            registerValue0 &= 0xF8;
            // Bits 3-5 of the six-bit Q move into bits 0-2. Q = 45 (0x2D) gives 0x28 shifted right
            // by three, which is 5, so register 26 becomes 0x65.
            registerValue0 |= (Convert.ToUInt32(directRegisterForm.pLL1Q0TextBox.Text) & 0x38) >> 0x3;

            DevSelectForm.memory.WriteRegisterToMemory(26, registerValue0);

            
            // Register 27 starts from the stored value with bits 5-7 cleared.
            DevSelectForm.memory.ReadRegisterFromMemory(27, ref registerValue0);
            registerValue0 &= 0x1F;
            // The low three bits of Q fill bits 5-7. 45 AND 7 is 5, and shifting by five gives
            // 0xA0.
            registerValue0 |= (Convert.ToUInt32(directRegisterForm.pLL1Q0TextBox.Text) & 0x07) << 0x5;

            registerValue0 &= 0xE3;
            // P goes into bits 2-4 after mask 0xE3 clears them. It is not masked, so only 0-7
            // stays within that field.
            registerValue0 |= Convert.ToUInt32(directRegisterForm.pLL1P0TextBox.Text) << 0x2;

            registerValue0 &= 0xFC;
            // The fVCO1_0 index fills bits 0-1, completing register 27 entirely from controls.
            registerValue0 |= (UInt32)directRegisterForm.fVCO1_0ComboBox.SelectedIndex;

            // N, R and Q each cross a register boundary, so the four registers are only consistent
            // with the controls after all four writes.
            DevSelectForm.memory.WriteRegisterToMemory(27, registerValue0);

            
            // Registers 28-31 repeat the layout of 24-27 for the suffix-1 set of N, R, Q, P and
            // the VCO index. Register 28 is assigned outright from N bits 4-11.
            DevSelectForm.memory.ReadRegisterFromMemory(28, ref registerValue0);
            registerValue0 = (Convert.ToUInt32(directRegisterForm.pLL1N1TextBox.Text) & 0xFF0) >> 0x4;

            DevSelectForm.memory.WriteRegisterToMemory(28, registerValue0);

            
            DevSelectForm.memory.ReadRegisterFromMemory(29, ref registerValue0);
            registerValue0 &= 0xF;
            // N1 bits 0-3 go to the high nibble of register 29.
            registerValue0 |= (Convert.ToUInt32(directRegisterForm.pLL1N1TextBox.Text) & 0xF) << 0x4;

            registerValue0 &= 0xF0;
            // R1 bits 5-8 go to the low nibble of register 29.
            registerValue0 |= (Convert.ToUInt32(directRegisterForm.pLL1R1TextBox.Text) & 0x1E0) >> 0x5;

            DevSelectForm.memory.WriteRegisterToMemory(29, registerValue0);

            
            DevSelectForm.memory.ReadRegisterFromMemory(30, ref registerValue0);
            registerValue0 &= 0x7;
            // R1 bits 0-4 go to bits 3-7 of register 30.
            registerValue0 |= (Convert.ToUInt32(directRegisterForm.pLL1R1TextBox.Text) & 0x1F) << 0x3;

            registerValue0 &= 0xF8;
            // Q1 bits 3-5 go to bits 0-2 of register 30.
            registerValue0 |= (Convert.ToUInt32(directRegisterForm.pLL1Q1TextBox.Text) & 0x38) >> 0x3;

            DevSelectForm.memory.WriteRegisterToMemory(30, registerValue0);

            
            DevSelectForm.memory.ReadRegisterFromMemory(31, ref registerValue0);
            registerValue0 &= 0x1F;
            // Q1 bits 0-2 go to bits 5-7 of register 31. This line writes the shift as decimal 5,
            // the same value as 0x5 elsewhere.
            registerValue0 |= (Convert.ToUInt32(directRegisterForm.pLL1Q1TextBox.Text) & 0x07) << 5;

            registerValue0 &= 0xE3;
            // P1 goes into bits 2-4 of register 31.
            registerValue0 |= Convert.ToUInt32(directRegisterForm.pLL1P1TextBox.Text) << 0x2;

            registerValue0 &= 0xFC;
            // The fVCO1_1 index goes into bits 0-1 of register 31.
            registerValue0 |= (UInt32)directRegisterForm.fVCO1_1ComboBox.SelectedIndex;

            DevSelectForm.memory.WriteRegisterToMemory(31, registerValue0);

            
            // The PLL2 group starts here, sixteen registers above the PLL1 group. Registers 32-34
            // hold the eight sSC2_1DC fields, register 35 holds the pLL2ComboBox bits and register
            // 37 holds the sTx2ComboBox bits. 35 and 37 are read once and written after the
            // switch.
            DevSelectForm.memory.ReadRegisterFromMemory(35, ref registerValue1);
            DevSelectForm.memory.ReadRegisterFromMemory(37, ref registerValue2);
            // The ControlComboBox index is read again here. Each group's switch uses it on its
            // own, so all four groups update the same setting number in one call.
            switch (ControlComboBox.SelectedIndex)
            {
                case 0:
                     // Case 0: bits 0-2 of register 34, which is the low byte of the 24-bit field
                     // spread over registers 32-34.
                     DevSelectForm.memory.ReadRegisterFromMemory(34, ref registerValue0);
                     registerValue0 &= 0xF8;
                     registerValue0 |= (UInt32)sSC2_1DCComboBox.SelectedIndex;

                     DevSelectForm.memory.WriteRegisterToMemory(34, registerValue0);

                     // pLL2ComboBox drives bit 0 of register 35: index 1 sets it, index 0 clears
                     // it, any other index leaves it.
                     if (pLL2ComboBox.SelectedIndex == 1)
                     {
                         registerValue1 &= 0xFE;
                         registerValue1 |= (UInt32)pLL2ComboBox.SelectedIndex;
                     }
                     else if (pLL2ComboBox.SelectedIndex == 0)
                     {
                         registerValue1 &= 0xFE;
                     }

                     // sTx2ComboBox drives bit 0 of register 37 with the same rule.
                     if (sTx2ComboBox.SelectedIndex == 1)
                     {
                         registerValue2 &= 0xFE;
                         registerValue2 |= (UInt32)sTx2ComboBox.SelectedIndex;
                     }
                     else if (sTx2ComboBox.SelectedIndex == 0)
                     {
                         registerValue2 &= 0xFE;
                     }
                     break;

                case 1:
                     // Case 1: bits 3-5 of register 34. Index 2 shifted by three gives 0x10.
                     DevSelectForm.memory.ReadRegisterFromMemory(34, ref registerValue0);
                     registerValue0 &= 0xC7;
                     registerValue0 |= (UInt32)(sSC2_1DCComboBox.SelectedIndex << 0x3);

                     DevSelectForm.memory.WriteRegisterToMemory(34, registerValue0);

                     // Setting 1 uses bit 1 of registers 35 and 37.
                     if (pLL2ComboBox.SelectedIndex == 1)
                     {
                         registerValue1 &= 0xFD;
                         registerValue1 |= (UInt32)(pLL2ComboBox.SelectedIndex << 0x1);
                     }
                     else if (pLL2ComboBox.SelectedIndex == 0)
                     {
                         registerValue1 &= 0xFD;
                     }

                     if (sTx2ComboBox.SelectedIndex == 1)
                     {
                         registerValue2 &= 0xFD;
                         registerValue2 |= (UInt32)(sTx2ComboBox.SelectedIndex << 0x1);
                     }
                     else if (sTx2ComboBox.SelectedIndex == 0)
                     {
                         registerValue2 &= 0xFD;
                     }
                     break;

                case 2:
                    // Case 2 splits the index across registers 34 and 33. For index 6 (binary
                    // 110), 6 AND 3 is 2, and shifting by six puts 0x80 into register 34.
                    DevSelectForm.memory.ReadRegisterFromMemory(34, ref registerValue0);
                    registerValue0 &= 0x3F;//00111111
                    registerValue0 |= (UInt32)((sSC2_1DCComboBox.SelectedIndex & 0x3) << 0x6);

                    DevSelectForm.memory.WriteRegisterToMemory(34, registerValue0);

                    // For index 6, 6 AND 4 is 4, and shifting right by two puts 1 into bit 0 of
                    // register 33.
                    DevSelectForm.memory.ReadRegisterFromMemory(33, ref registerValue0);
                    registerValue0 &= 0xFE;
                    registerValue0 |= (UInt32)((sSC2_1DCComboBox.SelectedIndex & 0x4) >> 0x2);

                    DevSelectForm.memory.WriteRegisterToMemory(33, registerValue0);

                    // Setting 2 uses bit 2 (mask 0xFB) of registers 35 and 37.
                    if (pLL2ComboBox.SelectedIndex == 1)
                    {
                        registerValue1 &= 0xFB;
                        registerValue1 |= (UInt32)(pLL2ComboBox.SelectedIndex << 0x2);
                    }
                    else if (pLL2ComboBox.SelectedIndex == 0)
                    {
                        registerValue1 &= 0xFB;
                    }

                    if (sTx2ComboBox.SelectedIndex == 1)
                    {
                        registerValue2 &= 0xFB;
                        registerValue2 |= (UInt32)(sTx2ComboBox.SelectedIndex << 0x2);
                    }
                    else if (sTx2ComboBox.SelectedIndex == 0)
                    {
                        registerValue2 &= 0xFB;
                    }
                    break;
                case 3:
                     // Case 3: bits 1-3 of register 33. Index 6 shifted by one gives 0x0C.
                     DevSelectForm.memory.ReadRegisterFromMemory(33, ref registerValue0);
                     registerValue0 &= 0xF1;//11110001
                     registerValue0 |= (UInt32)(sSC2_1DCComboBox.SelectedIndex << 0x1);

                     DevSelectForm.memory.WriteRegisterToMemory(33, registerValue0);

                     // Setting 3 uses bit 3 of registers 35 and 37.
                     if (pLL2ComboBox.SelectedIndex == 1)
                     {
                         registerValue1 &= 0xF7;
                         registerValue1 |= (UInt32)(pLL2ComboBox.SelectedIndex << 0x3);
                     }
                     else if (pLL2ComboBox.SelectedIndex == 0)
                     {
                         registerValue1 &= 0xF7;
                     }

                     if (sTx2ComboBox.SelectedIndex == 1)
                     {
                         registerValue2 &= 0xF7;
                         registerValue2 |= (UInt32)(sTx2ComboBox.SelectedIndex << 0x3);
                     }
                     else if (sTx2ComboBox.SelectedIndex == 0)
                     {
                         registerValue2 &= 0xF7;
                     }
                     break;
                case 4:
                     // Case 4: bits 4-6 of register 33. Index 1 gives 0x10.
                     DevSelectForm.memory.ReadRegisterFromMemory(33, ref registerValue0);
                     registerValue0 &= 0x8F;//10001111
                     registerValue0 |= (UInt32)(sSC2_1DCComboBox.SelectedIndex << 0x4);

                     DevSelectForm.memory.WriteRegisterToMemory(33, registerValue0);

                     // Setting 4 uses bit 4 of registers 35 and 37.
                     if (pLL2ComboBox.SelectedIndex == 1)
                     {
                         registerValue1 &= 0xEF;
                         registerValue1 |= (UInt32)(pLL2ComboBox.SelectedIndex << 0x4);
                     }
                     else if (pLL2ComboBox.SelectedIndex == 0)
                     {
                         registerValue1 &= 0xEF;
                     }

                     if (sTx2ComboBox.SelectedIndex == 1)
                     {
                         registerValue2 &= 0xEF;
                         registerValue2 |= (UInt32)(sTx2ComboBox.SelectedIndex << 0x4);
                     }
                     else if (sTx2ComboBox.SelectedIndex == 0)
                     {
                         registerValue2 &= 0xEF;
                     }
                     break;
                case 5:
                    // Case 5 straddles registers 33 and 32. For index 3 (binary 011), bit 0 of the
                    // index sets bit 7 of register 33 (0x80).
                    DevSelectForm.memory.ReadRegisterFromMemory(33, ref registerValue0);
                    registerValue0 &= 0x7F;//01111111
                    registerValue0 |= (UInt32)((sSC2_1DCComboBox.SelectedIndex & 0x1) << 0x7);

                    DevSelectForm.memory.WriteRegisterToMemory(33, registerValue0);

                    // For index 3, 3 AND 6 is 2, and shifting right by one gives 1 in bits 0-1 of
                    // register 32.
                    DevSelectForm.memory.ReadRegisterFromMemory(32, ref registerValue0);
                    registerValue0 &= 0xFC;
                    registerValue0 |= (UInt32)((sSC2_1DCComboBox.SelectedIndex & 0x6) >> 0x1);

                    DevSelectForm.memory.WriteRegisterToMemory(32, registerValue0);

                    // Setting 5 uses bit 5 of registers 35 and 37.
                    if (pLL2ComboBox.SelectedIndex == 1)
                    {
                        registerValue1 &= 0xDF;
                        registerValue1 |= (UInt32)(pLL2ComboBox.SelectedIndex << 0x5);
                    }
                    else if (pLL2ComboBox.SelectedIndex == 0)
                    {
                        registerValue1 &= 0xDF;
                    }

                    if (sTx2ComboBox.SelectedIndex == 1)
                    {
                        registerValue2 &= 0xDF;
                        registerValue2 |= (UInt32)(sTx2ComboBox.SelectedIndex << 0x5);
                    }
                    else if (sTx2ComboBox.SelectedIndex == 0)
                    {
                        registerValue2 &= 0xDF;
                    }
                    break;
                case 6:
                     // Case 6: bits 2-4 of register 32 (mask 0xE3).
                     DevSelectForm.memory.ReadRegisterFromMemory(32, ref registerValue0);
                     registerValue0 &= 0xE3;//11100011
                     registerValue0 |= (UInt32)(sSC2_1DCComboBox.SelectedIndex << 0x2);

                     DevSelectForm.memory.WriteRegisterToMemory(32, registerValue0);

                     // Setting 6 uses bit 6 of registers 35 and 37.
                     if (pLL2ComboBox.SelectedIndex == 1)
                     {
                         registerValue1 &= 0xBF;
                         registerValue1 |= (UInt32)(pLL2ComboBox.SelectedIndex << 0x6);
                     }
                     else if (pLL2ComboBox.SelectedIndex == 0)
                     {
                         registerValue1 &= 0xBF;
                     }

                     if (sTx2ComboBox.SelectedIndex == 1)
                     {
                         registerValue2 &= 0xBF;
                         registerValue2 |= (UInt32)(sTx2ComboBox.SelectedIndex << 0x6);
                     }
                     else if (sTx2ComboBox.SelectedIndex == 0)
                     {
                         registerValue2 &= 0xBF;
                     }
                     break;
                case 7:
                     // Case 7: bits 5-7 of register 32. Index 7 gives 0xE0.
                     DevSelectForm.memory.ReadRegisterFromMemory(32, ref registerValue0);
                     registerValue0 &= 0x1F;//00011111
                     registerValue0 |= (UInt32)(sSC2_1DCComboBox.SelectedIndex << 0x5);

                     DevSelectForm.memory.WriteRegisterToMemory(32, registerValue0);

                     // Setting 7 uses bit 7 of registers 35 and 37.
                     if (pLL2ComboBox.SelectedIndex == 1)
                     {
                         registerValue1 &= 0x7F;
                         registerValue1 |= (UInt32)(pLL2ComboBox.SelectedIndex << 0x7);
                     }
                     else if (pLL2ComboBox.SelectedIndex == 0)
                     {
                         registerValue1 &= 0x7F;
                     }

                     if (sTx2ComboBox.SelectedIndex == 1)
                     {
                         registerValue2 &= 0x7F;
                         registerValue2 |= (UInt32)(sTx2ComboBox.SelectedIndex << 0x7);
                     }
                     else if (sTx2ComboBox.SelectedIndex == 0)
                     {
                         registerValue2 &= 0x7F;
                     }
                     break;
            }
            // Registers 35 and 37 are stored once, after whichever case ran or none.
            DevSelectForm.memory.WriteRegisterToMemory(35, registerValue1);
            DevSelectForm.memory.WriteRegisterToMemory(37, registerValue2);

            // Register 36 has the same layout as register 20: y4Y5 ST0 in bits 0-1 and ST1 in bits
            // 2-3.
            DevSelectForm.memory.ReadRegisterFromMemory(36, ref registerValue0);
            registerValue0 &= 0xFC;
            registerValue0 |= (UInt32)directRegisterForm.y4Y5_ST0ComboBox.SelectedIndex;

            registerValue0 &= 0xF3;
            registerValue0 |= (UInt32)(directRegisterForm.y4Y5_ST1ComboBox.SelectedIndex << 0x2);

            registerValue0 &= 0xCF;
            // divider5MuxButton.status fills bits 4-5 unmasked. Bit 6 (divider4) and bit 7 (PLL2)
            // are cleared when their button status is 1 and set otherwise.
            registerValue0 |= (divider5MuxButton.status << 0x4);

            //Divider 4
            if (divider4MuxButton.status == 1)
                registerValue0 &= 0xBF;
            else
                registerValue0 |= 0x40;

            //PLL2
            if (pLL2MuxButton.status == 1)
                registerValue0 &= 0x7F;
            else
                registerValue0 |= 0x80;

            DevSelectForm.memory.WriteRegisterToMemory(36, registerValue0);

            
            // Register 38: pDiv4 fills bits 0-6, then the sSC2ComboBox index replaces bit 7.
            DevSelectForm.memory.ReadRegisterFromMemory(38, ref registerValue0);
            registerValue0 &= 0x80;
            registerValue0 |= Convert.ToUInt32(pDiv4TextBox.Text);
            
            registerValue0 &= 0x7F;
            registerValue0 |= (UInt32)(sSC2ComboBox.SelectedIndex << 0x7);
            
            DevSelectForm.memory.WriteRegisterToMemory(38, registerValue0);

            
            // Register 39 takes pDiv5 in bits 0-6 and keeps bit 7 as stored.
            DevSelectForm.memory.ReadRegisterFromMemory(39, ref registerValue0);
            registerValue0 &= 0x80;
            registerValue0 |= Convert.ToUInt32(pDiv5TextBox.Text);
            
            DevSelectForm.memory.WriteRegisterToMemory(39, registerValue0);

            
            // Registers 40-43 hold the PLL2 suffix-0 set. For N = 100 (0x064), register 40 becomes
            // 0x06.
            DevSelectForm.memory.ReadRegisterFromMemory(40, ref registerValue0);
            registerValue0 = (Convert.ToUInt32(directRegisterForm.pLL2N0TextBox.Text) & 0xFF0) >> 0x4;

            DevSelectForm.memory.WriteRegisterToMemory(40, registerValue0);

            
            DevSelectForm.memory.ReadRegisterFromMemory(41, ref registerValue0);
            registerValue0 &= 0xF;
            // In the same example N AND 0xF is 4, so the high nibble of register 41 becomes 0x40.
            registerValue0 |= (Convert.ToUInt32(directRegisterForm.pLL2N0TextBox.Text) & 0xF) << 0x4;

            registerValue0 &= 0xF0;
            // For R = 31 (0x01F), the bits 5-8 part is 0, so the low nibble of register 41 is 0.
            registerValue0 |= (Convert.ToUInt32(directRegisterForm.pLL2R0TextBox.Text) & 0x1E0) >> 0x5;

            DevSelectForm.memory.WriteRegisterToMemory(41, registerValue0);

            
            DevSelectForm.memory.ReadRegisterFromMemory(42, ref registerValue0);
            registerValue0 &= 0x7;
            // For R = 31, the low five bits are 31, and shifting by three gives 0xF8 in register
            // 42.
            registerValue0 |= (Convert.ToUInt32(directRegisterForm.pLL2R0TextBox.Text) & 0x1F) << 0x3;

            registerValue0 &= 0xF8;
            // For Q = 7, bits 3-5 are 0, so bits 0-2 of register 42 are cleared.
            registerValue0 |= (Convert.ToUInt32(directRegisterForm.pLL2Q0TextBox.Text) & 0x38) >> 0x3;

            DevSelectForm.memory.WriteRegisterToMemory(42, registerValue0);

            
            DevSelectForm.memory.ReadRegisterFromMemory(43, ref registerValue0);
            registerValue0 &= 0x1F;
            // For Q = 7, the low three bits shifted by five give 0xE0 in register 43.
            registerValue0 |= (Convert.ToUInt32(directRegisterForm.pLL2Q0TextBox.Text) & 0x07) << 0x5;

            registerValue0 &= 0xE3;
            // P2_0 goes into bits 2-4 of register 43 and fVCO2_0 into bits 0-1 below.
            registerValue0 |= Convert.ToUInt32(directRegisterForm.pLL2P0TextBox.Text) << 0x2;

            registerValue0 &= 0xFC;
            registerValue0 |= (UInt32)directRegisterForm.fVCO2_0ComboBox.SelectedIndex;

            DevSelectForm.memory.WriteRegisterToMemory(43, registerValue0);

            
            // Registers 44-47 repeat the same packing for the PLL2 suffix-1 set.
            DevSelectForm.memory.ReadRegisterFromMemory(44, ref registerValue0);
            registerValue0 = (Convert.ToUInt32(directRegisterForm.pLL2N1TextBox.Text) & 0xFF0) >> 0x4;

            DevSelectForm.memory.WriteRegisterToMemory(44, registerValue0);

            
            DevSelectForm.memory.ReadRegisterFromMemory(45, ref registerValue0);
            registerValue0 &= 0xF;
            // N1 bits 0-3 go to the high nibble of register 45, and R1 bits 5-8 go to its low
            // nibble.
            registerValue0 |= (Convert.ToUInt32(directRegisterForm.pLL2N1TextBox.Text) & 0xF) << 0x4;

            registerValue0 &= 0xF0;
            registerValue0 |= (Convert.ToUInt32(directRegisterForm.pLL2R1TextBox.Text) & 0x1E0) >> 0x5;

            DevSelectForm.memory.WriteRegisterToMemory(45, registerValue0);

            
            DevSelectForm.memory.ReadRegisterFromMemory(46, ref registerValue0);
            registerValue0 &= 0x7;
            // R1 bits 0-4 go to bits 3-7 of register 46, and Q1 bits 3-5 go to its bits 0-2.
            registerValue0 |= (Convert.ToUInt32(directRegisterForm.pLL2R1TextBox.Text) & 0x1F) << 0x3;

            registerValue0 &= 0xF8;
            registerValue0 |= (Convert.ToUInt32(directRegisterForm.pLL2Q1TextBox.Text) & 0x38) >> 0x3;

            DevSelectForm.memory.WriteRegisterToMemory(46, registerValue0);

            
            DevSelectForm.memory.ReadRegisterFromMemory(47, ref registerValue0);
            registerValue0 &= 0x1F;
            // Q1 bits 0-2, P1 and the fVCO2_1 index complete register 47.
            registerValue0 |= (Convert.ToUInt32(directRegisterForm.pLL2Q1TextBox.Text) & 0x07) << 0x5;

            registerValue0 &= 0xE3;
            registerValue0 |= Convert.ToUInt32(directRegisterForm.pLL2P1TextBox.Text) << 0x2;

            registerValue0 &= 0xFC;
            registerValue0 |= (UInt32)directRegisterForm.fVCO2_1ComboBox.SelectedIndex;

            DevSelectForm.memory.WriteRegisterToMemory(47, registerValue0);

            
            // The PLL3 group uses registers 48-63. The sSC3_1DC fields are in 48-50, the
            // pLL3ComboBox bits in 51 and the sTx3ComboBox bits in 53. 51 and 53 are read once
            // here and written once after the switch.
            DevSelectForm.memory.ReadRegisterFromMemory(51, ref registerValue1);
            DevSelectForm.memory.ReadRegisterFromMemory(53, ref registerValue2);
            switch (ControlComboBox.SelectedIndex)
            {
                case 0:
                     // Case 0: bits 0-2 of register 50. Index 6 gives 0x06.
                     DevSelectForm.memory.ReadRegisterFromMemory(50, ref registerValue0);
                     registerValue0 &= 0xF8;
                     registerValue0 |= (UInt32)sSC3_1DCComboBox.SelectedIndex;

                     DevSelectForm.memory.WriteRegisterToMemory(50, registerValue0);

                     // Setting 0 uses bit 0 of registers 51 and 53. A combo index other than 0 or
                     // 1 leaves these bits unchanged.
                     if (pLL3ComboBox.SelectedIndex == 1)
                     {
                         registerValue1 &= 0xFE;
                         registerValue1 |= (UInt32)pLL3ComboBox.SelectedIndex;
                     }
                     else if (pLL3ComboBox.SelectedIndex == 0)
                     {
                         registerValue1 &= 0xFE;
                     }

                     if (sTx3ComboBox.SelectedIndex == 1)
                     {
                         registerValue2 &= 0xFE;
                         registerValue2 |= (UInt32)sTx3ComboBox.SelectedIndex;
                     }
                     else if (sTx3ComboBox.SelectedIndex == 0)
                     {
                         registerValue2 &= 0xFE;
                     }
                     break;

                case 1:
                     // Case 1: bits 3-5 of register 50. Index 7 gives 0x38.
                     DevSelectForm.memory.ReadRegisterFromMemory(50, ref registerValue0);
                     registerValue0 &= 0xC7;
                     registerValue0 |= (UInt32)(sSC3_1DCComboBox.SelectedIndex << 0x3);

                     DevSelectForm.memory.WriteRegisterToMemory(50, registerValue0);

                     if (pLL3ComboBox.SelectedIndex == 1)
                     {
                         registerValue1 &= 0xFD;
                         registerValue1 |= (UInt32)(pLL3ComboBox.SelectedIndex << 0x1);
                     }
                     else if (pLL3ComboBox.SelectedIndex == 0)
                     {
                         registerValue1 &= 0xFD;
                     }

                     if (sTx3ComboBox.SelectedIndex == 1)
                     {
                         registerValue2 &= 0xFD;
                         registerValue2 |= (UInt32)(sTx3ComboBox.SelectedIndex << 0x1);
                     }
                     else if (sTx3ComboBox.SelectedIndex == 0)
                     {
                         registerValue2 &= 0xFD;
                     }
                     break;

                case 2:
                    // Case 2 splits the index. For index 3 (binary 011), 3 AND 3 shifted by six
                    // gives 0xC0 in register 50.
                    DevSelectForm.memory.ReadRegisterFromMemory(50, ref registerValue0);
                    registerValue0 &= 0x3F;//00111111
                    registerValue0 |= (UInt32)((sSC3_1DCComboBox.SelectedIndex & 0x3) << 0x6);

                    DevSelectForm.memory.WriteRegisterToMemory(50, registerValue0);

                    // For index 3, 3 AND 4 is 0, so bit 0 of register 49 is cleared.
                    DevSelectForm.memory.ReadRegisterFromMemory(49, ref registerValue0);
                    registerValue0 &= 0xFE;
                    registerValue0 |= (UInt32)((sSC3_1DCComboBox.SelectedIndex & 0x4) >> 0x2);

                    DevSelectForm.memory.WriteRegisterToMemory(49, registerValue0);

                    if (pLL3ComboBox.SelectedIndex == 1)
                    {
                        registerValue1 &= 0xFB;
                        registerValue1 |= (UInt32)(pLL3ComboBox.SelectedIndex << 0x2);
                    }
                    else if (pLL3ComboBox.SelectedIndex == 0)
                    {
                        registerValue1 &= 0xFB;
                    }

                    if (sTx3ComboBox.SelectedIndex == 1)
                    {
                        registerValue2 &= 0xFB;
                        registerValue2 |= (UInt32)(sTx3ComboBox.SelectedIndex << 0x2);
                    }
                    else if (sTx3ComboBox.SelectedIndex == 0)
                    {
                        registerValue2 &= 0xFB;
                    }
                    break;
                case 3:
                     // Case 3: bits 1-3 of register 49 (mask 0xF1).
                     DevSelectForm.memory.ReadRegisterFromMemory(49, ref registerValue0);
                     registerValue0 &= 0xF1;//11110001
                     registerValue0 |= (UInt32)(sSC3_1DCComboBox.SelectedIndex << 0x1);

                     DevSelectForm.memory.WriteRegisterToMemory(49, registerValue0);

                     if (pLL3ComboBox.SelectedIndex == 1)
                     {
                         registerValue1 &= 0xF7;
                         registerValue1 |= (UInt32)(pLL3ComboBox.SelectedIndex << 0x3);
                     }
                     else if (pLL3ComboBox.SelectedIndex == 0)
                     {
                         registerValue1 &= 0xF7;
                     }

                     if (sTx3ComboBox.SelectedIndex == 1)
                     {
                         registerValue2 &= 0xF7;
                         registerValue2 |= (UInt32)(sTx3ComboBox.SelectedIndex << 0x3);
                     }
                     else if (sTx3ComboBox.SelectedIndex == 0)
                     {
                         registerValue2 &= 0xF7;
                     }
                     break;
                case 4:
                     // Case 4: bits 4-6 of register 49 (mask 0x8F).
                     DevSelectForm.memory.ReadRegisterFromMemory(49, ref registerValue0);
                     registerValue0 &= 0x8F;//10001111
                     registerValue0 |= (UInt32)(sSC3_1DCComboBox.SelectedIndex << 0x4);

                     DevSelectForm.memory.WriteRegisterToMemory(49, registerValue0);

                     if (pLL3ComboBox.SelectedIndex == 1)
                     {
                         registerValue1 &= 0xEF;
                         registerValue1 |= (UInt32)(pLL3ComboBox.SelectedIndex << 0x4);
                     }
                     else if (pLL3ComboBox.SelectedIndex == 0)
                     {
                         registerValue1 &= 0xEF;
                     }

                     if (sTx3ComboBox.SelectedIndex == 1)
                     {
                         registerValue2 &= 0xEF;
                         registerValue2 |= (UInt32)(sTx3ComboBox.SelectedIndex << 0x4);
                     }
                     else if (sTx3ComboBox.SelectedIndex == 0)
                     {
                         registerValue2 &= 0xEF;
                     }
                     break;
                case 5:
                    // Case 5: for index 5 (binary 101), bit 0 sets bit 7 of register 49.
                    DevSelectForm.memory.ReadRegisterFromMemory(49, ref registerValue0);
                    registerValue0 &= 0x7F;//01111111
                    registerValue0 |= (UInt32)((sSC3_1DCComboBox.SelectedIndex & 0x1) << 0x7);

                    DevSelectForm.memory.WriteRegisterToMemory(49, registerValue0);

                    // For index 5, 5 AND 6 is 4, and shifting right by one gives 2, so bits 0-1 of
                    // register 48 become 0x02.
                    DevSelectForm.memory.ReadRegisterFromMemory(48, ref registerValue0);
                    registerValue0 &= 0xFC;
                    registerValue0 |= (UInt32)((sSC3_1DCComboBox.SelectedIndex & 0x6) >> 0x1);

                    DevSelectForm.memory.WriteRegisterToMemory(48, registerValue0);

                    if (pLL3ComboBox.SelectedIndex == 1)
                    {
                        registerValue1 &= 0xDF;
                        registerValue1 |= (UInt32)(pLL3ComboBox.SelectedIndex << 0x5);
                    }
                    else if (pLL3ComboBox.SelectedIndex == 0)
                    {
                        registerValue1 &= 0xDF;
                    }

                    if (sTx3ComboBox.SelectedIndex == 1)
                    {
                        registerValue2 &= 0xDF;
                        registerValue2 |= (UInt32)(sTx3ComboBox.SelectedIndex << 0x5);
                    }
                    else if (sTx3ComboBox.SelectedIndex == 0)
                    {
                        registerValue2 &= 0xDF;
                    }
                    break;
                case 6:
                     // Case 6: bits 2-4 of register 48.
                     DevSelectForm.memory.ReadRegisterFromMemory(48, ref registerValue0);
                     registerValue0 &= 0xE3;//11100011
                     registerValue0 |= (UInt32)(sSC3_1DCComboBox.SelectedIndex << 0x2);

                     DevSelectForm.memory.WriteRegisterToMemory(48, registerValue0);

                     if (pLL3ComboBox.SelectedIndex == 1)
                     {
                         registerValue1 &= 0xBF;
                         registerValue1 |= (UInt32)(pLL3ComboBox.SelectedIndex << 0x6);
                     }
                     else if (pLL3ComboBox.SelectedIndex == 0)
                     {
                         registerValue1 &= 0xBF;
                     }

                     if (sTx3ComboBox.SelectedIndex == 1)
                     {
                         registerValue2 &= 0xBF;
                         registerValue2 |= (UInt32)(sTx3ComboBox.SelectedIndex << 0x6);
                     }
                     else if (sTx3ComboBox.SelectedIndex == 0)
                     {
                         registerValue2 &= 0xBF;
                     }
                     break;
                case 7:
                     // Case 7: bits 5-7 of register 48.
                     DevSelectForm.memory.ReadRegisterFromMemory(48, ref registerValue0);
                     registerValue0 &= 0x1F;//00011111
                     registerValue0 |= (UInt32)(sSC3_1DCComboBox.SelectedIndex << 0x5);

                     DevSelectForm.memory.WriteRegisterToMemory(48, registerValue0);

                     if (pLL3ComboBox.SelectedIndex == 1)
                     {
                         registerValue1 &= 0x7F;
                         registerValue1 |= (UInt32)(pLL3ComboBox.SelectedIndex << 0x7);
                     }
                     else if (pLL3ComboBox.SelectedIndex == 0)
                     {
                         registerValue1 &= 0x7F;
                     }

                     if (sTx3ComboBox.SelectedIndex == 1)
                     {
                         registerValue2 &= 0x7F;
                         registerValue2 |= (UInt32)(sTx3ComboBox.SelectedIndex << 0x7);
                     }
                     else if (sTx3ComboBox.SelectedIndex == 0)
                     {
                         registerValue2 &= 0x7F;
                     }
                     break;
            }
            // Registers 51 and 53 are written back together, whichever case ran.
            DevSelectForm.memory.WriteRegisterToMemory(51, registerValue1);
            DevSelectForm.memory.WriteRegisterToMemory(53, registerValue2);

            
            // Register 52 follows the layout of register 20: y6Y7 ST0 in bits 0-1 and ST1 in bits
            // 2-3.
            DevSelectForm.memory.ReadRegisterFromMemory(52, ref registerValue0);
            registerValue0 &= 0xFC;
            registerValue0 |= (UInt32)directRegisterForm.y6Y7_ST0ComboBox.SelectedIndex;

            registerValue0 &= 0xF3;
            registerValue0 |= (UInt32)(directRegisterForm.y6Y7_ST1ComboBox.SelectedIndex << 0x2);

            registerValue0 &= 0xCF;
            // divider7MuxButton.status fills bits 4-5. Bit 6 (divider6) and bit 7 (PLL3) are
            // cleared when their button status is 1 and set otherwise.
            registerValue0 |= (divider7MuxButton.status << 0x4);

            //Divider 6
            if (divider6MuxButton.status == 1)
                registerValue0 &= 0xBF;
            else
                registerValue0 |= 0x40;

            //PLL3
            if (pLL3MuxButton.status == 1)
                registerValue0 &= 0x7F;
            else
                registerValue0 |= 0x80;

            DevSelectForm.memory.WriteRegisterToMemory(52, registerValue0);

            
            // Register 54: pDiv6 fills bits 0-6, then the sSC3ComboBox index replaces bit 7.
            DevSelectForm.memory.ReadRegisterFromMemory(54, ref registerValue0);
            registerValue0 &= 0x80;
            registerValue0 |= Convert.ToUInt32(pDiv6TextBox.Text);
            
            registerValue0 &= 0x7F;
            registerValue0 |= (UInt32)(sSC3ComboBox.SelectedIndex << 0x7);

            DevSelectForm.memory.WriteRegisterToMemory(54, registerValue0);

            
            // Register 55 takes pDiv7 in bits 0-6 and keeps bit 7 as stored.
            DevSelectForm.memory.ReadRegisterFromMemory(55, ref registerValue0);
            registerValue0 &= 0x80;
            registerValue0 |= Convert.ToUInt32(pDiv7TextBox.Text);
            
            DevSelectForm.memory.WriteRegisterToMemory(55, registerValue0);

            
            // Registers 56-59 hold the PLL3 suffix-0 set. With N = 4095 (0xFFF), register 56
            // becomes 0xFF.
            DevSelectForm.memory.ReadRegisterFromMemory(56, ref registerValue0);
            registerValue0 = (Convert.ToUInt32(directRegisterForm.pLL3N0TextBox.Text) & 0xFF0) >> 0x4;

            DevSelectForm.memory.WriteRegisterToMemory(56, registerValue0);

            
            DevSelectForm.memory.ReadRegisterFromMemory(57, ref registerValue0);
            registerValue0 &= 0xF;
            // With N = 0xFFF, the high nibble of register 57 becomes 0xF0.
            registerValue0 |= (Convert.ToUInt32(directRegisterForm.pLL3N0TextBox.Text) & 0xF) << 0x4;

            registerValue0 &= 0xF0;
            // With R = 511 (0x1FF), 0x1E0 shifted right by five gives 0xF in the low nibble of
            // register 57.
            registerValue0 |= (Convert.ToUInt32(directRegisterForm.pLL3R0TextBox.Text) & 0x1E0) >> 0x5;

            DevSelectForm.memory.WriteRegisterToMemory(57, registerValue0);

            
            DevSelectForm.memory.ReadRegisterFromMemory(58, ref registerValue0);
            registerValue0 &= 0x7;
            // With R = 511, the low five bits shifted by three fill bits 3-7 of register 58
            // (0xF8).
            registerValue0 |= (Convert.ToUInt32(directRegisterForm.pLL3R0TextBox.Text) & 0x1F) << 0x3;

            registerValue0 &= 0xF8;
            // With Q = 63, 0x38 shifted right by three gives 7 in bits 0-2 of register 58.
            registerValue0 |= (Convert.ToUInt32(directRegisterForm.pLL3Q0TextBox.Text) & 0x38) >> 0x3;

            DevSelectForm.memory.WriteRegisterToMemory(58, registerValue0);

            
            DevSelectForm.memory.ReadRegisterFromMemory(59, ref registerValue0);
            registerValue0 &= 0x1F;
            // With Q = 63, the low three bits shifted by five give 0xE0 in register 59.
            registerValue0 |= (Convert.ToUInt32(directRegisterForm.pLL3Q0TextBox.Text) & 0x07) << 0x5;

            registerValue0 &= 0xE3;
            // P3_0 goes into bits 2-4 and the fVCO3_0 index into bits 0-1 of register 59.
            registerValue0 |= Convert.ToUInt32(directRegisterForm.pLL3P0TextBox.Text) << 0x2;

            registerValue0 &= 0xFC;
            registerValue0 |= (UInt32)directRegisterForm.fVCO3_0ComboBox.SelectedIndex;

            DevSelectForm.memory.WriteRegisterToMemory(59, registerValue0);

            
            // Registers 60-63 repeat the same packing for the PLL3 suffix-1 set.
            DevSelectForm.memory.ReadRegisterFromMemory(60, ref registerValue0);
            registerValue0 = (Convert.ToUInt32(directRegisterForm.pLL3N1TextBox.Text) & 0xFF0) >> 0x4;

            DevSelectForm.memory.WriteRegisterToMemory(60, registerValue0);

            
            DevSelectForm.memory.ReadRegisterFromMemory(61, ref registerValue0);
            registerValue0 &= 0xF;
            // N1 bits 0-3 and R1 bits 5-8 share register 61.
            registerValue0 |= (Convert.ToUInt32(directRegisterForm.pLL3N1TextBox.Text) & 0xF) << 0x4;

            registerValue0 &= 0xF0;
            registerValue0 |= (Convert.ToUInt32(directRegisterForm.pLL3R1TextBox.Text) & 0x1E0) >> 0x5;

            DevSelectForm.memory.WriteRegisterToMemory(61, registerValue0);

            
            DevSelectForm.memory.ReadRegisterFromMemory(62, ref registerValue0);
            registerValue0 &= 0x7;
            // R1 bits 0-4 and Q1 bits 3-5 share register 62.
            registerValue0 |= (Convert.ToUInt32(directRegisterForm.pLL3R1TextBox.Text) & 0x1F) << 0x3;

            registerValue0 &= 0xF8;
            registerValue0 |= (Convert.ToUInt32(directRegisterForm.pLL3Q1TextBox.Text) & 0x38) >> 0x3;

            DevSelectForm.memory.WriteRegisterToMemory(62, registerValue0);

            
            DevSelectForm.memory.ReadRegisterFromMemory(63, ref registerValue0);
            registerValue0 &= 0x1F;
            // Q1 bits 0-2, P1 and the fVCO3_1 index complete register 63.
            registerValue0 |= (Convert.ToUInt32(directRegisterForm.pLL3Q1TextBox.Text) & 0x07) << 0x5;

            registerValue0 &= 0xE3;
            registerValue0 |= Convert.ToUInt32(directRegisterForm.pLL3P1TextBox.Text) << 0x2;

            registerValue0 &= 0xFC;
            registerValue0 |= (UInt32)directRegisterForm.fVCO3_1ComboBox.SelectedIndex;

            DevSelectForm.memory.WriteRegisterToMemory(63, registerValue0);

            
            // The PLL4 group uses registers 64-79. The sSC4_1DC fields are in 64-66, the
            // pLL4ComboBox bits in 67 and the sTx4ComboBox bits in 69.
            DevSelectForm.memory.ReadRegisterFromMemory(67, ref registerValue1);
            DevSelectForm.memory.ReadRegisterFromMemory(69, ref registerValue2);
            switch (ControlComboBox.SelectedIndex)
            {
                case 0:
                     // Case 0: bits 0-2 of register 66.
                     DevSelectForm.memory.ReadRegisterFromMemory(66, ref registerValue0);
                     registerValue0 &= 0xF8;
                     registerValue0 |= (UInt32)sSC4_1DCComboBox.SelectedIndex;

                     DevSelectForm.memory.WriteRegisterToMemory(66, registerValue0);

                     if (pLL4ComboBox.SelectedIndex == 1)
                     {
                         registerValue1 &= 0xFE;
                         registerValue1 |= (UInt32)pLL4ComboBox.SelectedIndex;
                     }
                     else if (pLL4ComboBox.SelectedIndex == 0)
                     {
                         registerValue1 &= 0xFE;
                     }

                     if (sTx4ComboBox.SelectedIndex == 1)
                     {
                         registerValue2 &= 0xFE;
                         registerValue2 |= (UInt32)sTx4ComboBox.SelectedIndex;
                     }
                     else if (sTx4ComboBox.SelectedIndex == 0)
                     {
                         registerValue2 &= 0xFE;
                     }
                     break;

                case 1:
                     // Case 1: bits 3-5 of register 66. Index 1 gives 0x08.
                     DevSelectForm.memory.ReadRegisterFromMemory(66, ref registerValue0);
                     registerValue0 &= 0xC7;
                     registerValue0 |= (UInt32)(sSC4_1DCComboBox.SelectedIndex << 0x3);

                     DevSelectForm.memory.WriteRegisterToMemory(66, registerValue0);

                     if (pLL4ComboBox.SelectedIndex == 1)
                     {
                         registerValue1 &= 0xFD;
                         registerValue1 |= (UInt32)(pLL4ComboBox.SelectedIndex << 0x1);
                     }
                     else if (pLL4ComboBox.SelectedIndex == 0)
                     {
                         registerValue1 &= 0xFD;
                     }

                     if (sTx4ComboBox.SelectedIndex == 1)
                     {
                         registerValue2 &= 0xFD;
                         registerValue2 |= (UInt32)(sTx4ComboBox.SelectedIndex << 0x1);
                     }
                     else if (sTx4ComboBox.SelectedIndex == 0)
                     {
                         registerValue2 &= 0xFD;
                     }
                     break;

                case 2:
                    // Case 2: for index 4 (binary 100), the two low bits are 0, so bits 6-7 of
                    // register 66 are cleared.
                    DevSelectForm.memory.ReadRegisterFromMemory(66, ref registerValue0);
                    registerValue0 &= 0x3F;//00111111
                    registerValue0 |= (UInt32)((sSC4_1DCComboBox.SelectedIndex & 0x3) << 0x6);

                    DevSelectForm.memory.WriteRegisterToMemory(66, registerValue0);

                    // For index 4, 4 AND 4 shifted right by two is 1, which sets bit 0 of register
                    // 65.
                    DevSelectForm.memory.ReadRegisterFromMemory(65, ref registerValue0);
                    registerValue0 &= 0xFE;
                    registerValue0 |= (UInt32)((sSC4_1DCComboBox.SelectedIndex & 0x4) >> 0x2);

                    DevSelectForm.memory.WriteRegisterToMemory(65, registerValue0);

                    if (pLL4ComboBox.SelectedIndex == 1)
                    {
                        registerValue1 &= 0xFB;
                        registerValue1 |= (UInt32)(pLL4ComboBox.SelectedIndex << 0x2);
                    }
                    else if (pLL4ComboBox.SelectedIndex == 0)
                    {
                        registerValue1 &= 0xFB;
                    }

                    if (sTx4ComboBox.SelectedIndex == 1)
                    {
                        registerValue2 &= 0xFB;
                        registerValue2 |= (UInt32)(sTx4ComboBox.SelectedIndex << 0x2);
                    }
                    else if (sTx4ComboBox.SelectedIndex == 0)
                    {
                        registerValue2 &= 0xFB;
                    }
                    break;
                case 3:
                     // Case 3: bits 1-3 of register 65.
                     DevSelectForm.memory.ReadRegisterFromMemory(65, ref registerValue0);
                     registerValue0 &= 0xF1;//11110001
                     registerValue0 |= (UInt32)(sSC4_1DCComboBox.SelectedIndex << 0x1);

                     DevSelectForm.memory.WriteRegisterToMemory(65, registerValue0);

                     if (pLL4ComboBox.SelectedIndex == 1)
                     {
                         registerValue1 &= 0xF7;
                         registerValue1 |= (UInt32)(pLL4ComboBox.SelectedIndex << 0x3);
                     }
                     else if (pLL4ComboBox.SelectedIndex == 0)
                     {
                         registerValue1 &= 0xF7;
                     }

                     if (sTx4ComboBox.SelectedIndex == 1)
                     {
                         registerValue2 &= 0xF7;
                         registerValue2 |= (UInt32)(sTx4ComboBox.SelectedIndex << 0x3);
                     }
                     else if (sTx4ComboBox.SelectedIndex == 0)
                     {
                         registerValue2 &= 0xF7;
                     }
                     break;
                case 4:
                     // Case 4: bits 4-6 of register 65.
                     DevSelectForm.memory.ReadRegisterFromMemory(65, ref registerValue0);
                     registerValue0 &= 0x8F;//10001111
                     registerValue0 |= (UInt32)(sSC4_1DCComboBox.SelectedIndex << 0x4);

                     DevSelectForm.memory.WriteRegisterToMemory(65, registerValue0);

                     if (pLL4ComboBox.SelectedIndex == 1)
                     {
                         registerValue1 &= 0xEF;
                         registerValue1 |= (UInt32)(pLL4ComboBox.SelectedIndex << 0x4);
                     }
                     else if (pLL4ComboBox.SelectedIndex == 0)
                     {
                         registerValue1 &= 0xEF;
                     }

                     if (sTx4ComboBox.SelectedIndex == 1)
                     {
                         registerValue2 &= 0xEF;
                         registerValue2 |= (UInt32)(sTx4ComboBox.SelectedIndex << 0x4);
                     }
                     else if (sTx4ComboBox.SelectedIndex == 0)
                     {
                         registerValue2 &= 0xEF;
                     }
                     break;
                case 5:
                    // Case 5: for index 1, bit 7 of register 65 is set.
                    DevSelectForm.memory.ReadRegisterFromMemory(65, ref registerValue0);
                    registerValue0 &= 0x7F;//01111111
                    registerValue0 |= (UInt32)((sSC4_1DCComboBox.SelectedIndex & 0x1) << 0x7);

                    DevSelectForm.memory.WriteRegisterToMemory(65, registerValue0);

                    // For index 1, 1 AND 6 is 0, so bits 0-1 of register 64 are cleared.
                    DevSelectForm.memory.ReadRegisterFromMemory(64, ref registerValue0);
                    registerValue0 &= 0xFC;
                    registerValue0 |= (UInt32)((sSC4_1DCComboBox.SelectedIndex & 0x6) >> 0x1);

                    DevSelectForm.memory.WriteRegisterToMemory(64, registerValue0);

                    if (pLL4ComboBox.SelectedIndex == 1)
                    {
                        registerValue1 &= 0xDF;
                        registerValue1 |= (UInt32)(pLL4ComboBox.SelectedIndex << 0x5);
                    }
                    else if (pLL4ComboBox.SelectedIndex == 0)
                    {
                        registerValue1 &= 0xDF;
                    }

                    if (sTx4ComboBox.SelectedIndex == 1)
                    {
                        registerValue2 &= 0xDF;
                        registerValue2 |= (UInt32)(sTx4ComboBox.SelectedIndex << 0x5);
                    }
                    else if (sTx4ComboBox.SelectedIndex == 0)
                    {
                        registerValue2 &= 0xDF;
                    }
                    break;
                case 6:
                     // Case 6: bits 2-4 of register 64.
                     DevSelectForm.memory.ReadRegisterFromMemory(64, ref registerValue0);
                     registerValue0 &= 0xE3;//11100011
                     registerValue0 |= (UInt32)(sSC4_1DCComboBox.SelectedIndex << 0x2);

                     DevSelectForm.memory.WriteRegisterToMemory(64, registerValue0);

                     if (pLL4ComboBox.SelectedIndex == 1)
                     {
                         registerValue1 &= 0xBF;
                         registerValue1 |= (UInt32)(pLL4ComboBox.SelectedIndex << 0x6);
                     }
                     else if (pLL4ComboBox.SelectedIndex == 0)
                     {
                         registerValue1 &= 0xBF;
                     }

                     if (sTx4ComboBox.SelectedIndex == 1)
                     {
                         registerValue2 &= 0xBF;
                         registerValue2 |= (UInt32)(sTx4ComboBox.SelectedIndex << 0x6);
                     }
                     else if (sTx4ComboBox.SelectedIndex == 0)
                     {
                         registerValue2 &= 0xBF;
                     }
                     break;
                case 7:
                     // Case 7: bits 5-7 of register 64.
                     DevSelectForm.memory.ReadRegisterFromMemory(64, ref registerValue0);
                     registerValue0 &= 0x1F;//00011111
                     registerValue0 |= (UInt32)(sSC4_1DCComboBox.SelectedIndex << 0x5);

                     DevSelectForm.memory.WriteRegisterToMemory(64, registerValue0);

                     if (pLL4ComboBox.SelectedIndex == 1)
                     {
                         registerValue1 &= 0x7F;
                         registerValue1 |= (UInt32)(pLL4ComboBox.SelectedIndex << 0x7);
                     }
                     else if (pLL4ComboBox.SelectedIndex == 0)
                     {
                         registerValue1 &= 0x7F;
                     }

                     if (sTx4ComboBox.SelectedIndex == 1)
                     {
                         registerValue2 &= 0x7F;
                         registerValue2 |= (UInt32)(sTx4ComboBox.SelectedIndex << 0x7);
                     }
                     else if (sTx4ComboBox.SelectedIndex == 0)
                     {
                         registerValue2 &= 0x7F;
                     }
                     break;
            }
            // Registers 67 and 69 are written back together, whichever case ran.
            DevSelectForm.memory.WriteRegisterToMemory(67, registerValue1);
            DevSelectForm.memory.WriteRegisterToMemory(69, registerValue2);

            
            // Register 68 follows the layout of register 20: y8Y9 ST0 in bits 0-1 and ST1 in bits
            // 2-3.
            DevSelectForm.memory.ReadRegisterFromMemory(68, ref registerValue0);
            registerValue0 &= 0xFC;
            registerValue0 |= (UInt32)directRegisterForm.y8Y9_ST0ComboBox.SelectedIndex;

            registerValue0 &= 0xF3;
            registerValue0 |= (UInt32)(directRegisterForm.y8Y9_ST1ComboBox.SelectedIndex << 0x2);

            registerValue0 &= 0xCF;
            // divider9MuxButton.status fills bits 4-5. Bit 6 (divider8) and bit 7 (PLL4) are
            // cleared when their button status is 1 and set otherwise.
            registerValue0 |= (divider9MuxButton.status << 0x4);

            //Divider 8
            if (divider8MuxButton.status == 1)
                registerValue0 &= 0xBF;
            else
                registerValue0 |= 0x40;

            //PLL4
            if (pLL4MuxButton.status == 1)
                registerValue0 &= 0x7F;
            else
                registerValue0 |= 0x80;

            DevSelectForm.memory.WriteRegisterToMemory(68, registerValue0);

            
            // Register 70: pDiv8 fills bits 0-6, then the sSC4ComboBox index replaces bit 7.
            DevSelectForm.memory.ReadRegisterFromMemory(70, ref registerValue0);
            registerValue0 &= 0x80;
            registerValue0 |= Convert.ToUInt32(pDiv8TextBox.Text);
            
            registerValue0 &= 0x7F;
            registerValue0 |= (UInt32)(sSC4ComboBox.SelectedIndex << 0x7);
            
            DevSelectForm.memory.WriteRegisterToMemory(70, registerValue0);

            
            // Register 71 takes pDiv9 in bits 0-6 and keeps bit 7 as stored.
            DevSelectForm.memory.ReadRegisterFromMemory(71, ref registerValue0);
            registerValue0 &= 0x80;
            registerValue0 |= Convert.ToUInt32(pDiv9TextBox.Text);
            
            DevSelectForm.memory.WriteRegisterToMemory(71, registerValue0);

            
            // Registers 72-75 hold the PLL4 suffix-0 set. With N = 16 (0x010), register 72 becomes
            // 0x01.
            DevSelectForm.memory.ReadRegisterFromMemory(72, ref registerValue0);
            registerValue0 = (Convert.ToUInt32(directRegisterForm.pLL4N0TextBox.Text) & 0xFF0) >> 0x4;

            DevSelectForm.memory.WriteRegisterToMemory(72, registerValue0);

            
            DevSelectForm.memory.ReadRegisterFromMemory(73, ref registerValue0);
            registerValue0 &= 0xF;
            // With N = 16, N AND 0xF is 0, so the high nibble of register 73 is cleared.
            registerValue0 |= (Convert.ToUInt32(directRegisterForm.pLL4N0TextBox.Text) & 0xF) << 0x4;

            registerValue0 &= 0xF0;
            // With R = 32 (0x020), 0x020 AND 0x1E0 shifted right by five gives 1 in the low nibble
            // of register 73.
            registerValue0 |= (Convert.ToUInt32(directRegisterForm.pLL4R0TextBox.Text) & 0x1E0) >> 0x5;

            DevSelectForm.memory.WriteRegisterToMemory(73, registerValue0);

            
            DevSelectForm.memory.ReadRegisterFromMemory(74, ref registerValue0);
            registerValue0 &= 0x7;
            // With R = 32, the low five bits are 0, so bits 3-7 of register 74 are cleared.
            registerValue0 |= (Convert.ToUInt32(directRegisterForm.pLL4R0TextBox.Text) & 0x1F) << 0x3;

            registerValue0 &= 0xF8;
            // With Q = 8, 8 AND 0x38 shifted right by three gives 1 in bits 0-2 of register 74.
            registerValue0 |= (Convert.ToUInt32(directRegisterForm.pLL4Q0TextBox.Text) & 0x38) >> 0x3;

            DevSelectForm.memory.WriteRegisterToMemory(74, registerValue0);

            
            DevSelectForm.memory.ReadRegisterFromMemory(75, ref registerValue0);
            registerValue0 &= 0x1F;
            // With Q = 8, the low three bits are 0, so bits 5-7 of register 75 are cleared.
            registerValue0 |= (Convert.ToUInt32(directRegisterForm.pLL4Q0TextBox.Text) & 0x07) << 0x5;

            registerValue0 &= 0xE3;
            // P4_0 goes into bits 2-4 and the fVCO4_0 index into bits 0-1 of register 75.
            registerValue0 |= Convert.ToUInt32(directRegisterForm.pLL4P0TextBox.Text) << 0x2;

            registerValue0 &= 0xFC;
            registerValue0 |= (UInt32)directRegisterForm.fVCO4_0ComboBox.SelectedIndex;

            DevSelectForm.memory.WriteRegisterToMemory(75, registerValue0);

            
            // Registers 76-79 repeat the same packing for the PLL4 suffix-1 set.
            DevSelectForm.memory.ReadRegisterFromMemory(76, ref registerValue0);
            registerValue0 = (Convert.ToUInt32(directRegisterForm.pLL4N1TextBox.Text) & 0xFF0) >> 0x4;

            DevSelectForm.memory.WriteRegisterToMemory(76, registerValue0);

            
            DevSelectForm.memory.ReadRegisterFromMemory(77, ref registerValue0);
            registerValue0 &= 0xF;
            // N1 bits 0-3 and R1 bits 5-8 share register 77.
            registerValue0 |= (Convert.ToUInt32(directRegisterForm.pLL4N1TextBox.Text) & 0xF) << 0x4;

            registerValue0 &= 0xF0;
            registerValue0 |= (Convert.ToUInt32(directRegisterForm.pLL4R1TextBox.Text) & 0x1E0) >> 0x5;

            DevSelectForm.memory.WriteRegisterToMemory(77, registerValue0);

            
            DevSelectForm.memory.ReadRegisterFromMemory(78, ref registerValue0);
            registerValue0 &= 0x7;
            // R1 bits 0-4 and Q1 bits 3-5 share register 78.
            registerValue0 |= (Convert.ToUInt32(directRegisterForm.pLL4R1TextBox.Text) & 0x1F) << 0x3;

            registerValue0 &= 0xF8;
            registerValue0 |= (Convert.ToUInt32(directRegisterForm.pLL4Q1TextBox.Text) & 0x38) >> 0x3;

            DevSelectForm.memory.WriteRegisterToMemory(78, registerValue0);

            
            DevSelectForm.memory.ReadRegisterFromMemory(79, ref registerValue0);
            registerValue0 &= 0x1F;
            // Q1 bits 0-2, P1 and the fVCO4_1 index complete register 79.
            registerValue0 |= (Convert.ToUInt32(directRegisterForm.pLL4Q1TextBox.Text) & 0x07) << 0x5;

            registerValue0 &= 0xE3;
            registerValue0 |= Convert.ToUInt32(directRegisterForm.pLL4P1TextBox.Text) << 0x2;

            registerValue0 &= 0xFC;
            registerValue0 |= (UInt32)directRegisterForm.fVCO4_1ComboBox.SelectedIndex;

            // Register 79 is the last write, so a parse failure anywhere earlier leaves the higher
            // registers unchanged.
            DevSelectForm.memory.WriteRegisterToMemory(79, registerValue0);
        }
    }
}
