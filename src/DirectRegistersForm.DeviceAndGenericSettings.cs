/*
 * Moves clock settings between the form's controls, a per-device register memory and the device.
 * syncCalculatorData packs the PLL text boxes and fVCO combo boxes into registers 24 to 31, 40 to
 * 47, 56 to 63 and 72 to 79 of DevSelectForm.memory. Most fields are merged by reading a register,
 * masking out the field's bits and writing the byte back. The check box and input-clock handlers
 * do the same read-mask-write on register 1. Each mirrors its new state to the main form's
 * matching control and refreshes the bit viewer, and sends the byte to the device at
 * memory.deviceIndex when live update is on. The refresh and device-select handlers close and
 * reopen device handles and keep the device combo boxes on all forms on one device, with
 * refreshingDevices and DevSelect_WichForm on Program.mainForm deciding when the select handler
 * prompts and whether its body runs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CDCE949Project
{
    //********************************CLASS DEFINITION*********************************
    //************************Class Name: DirectRegistersForm**************************
    //*Purpose:    Write values to device registers directly. Unlike CalculatorForm,   *
    //*            which just calculates values, the functions in this class actually  *
    //*            send those values to the device over SPI.                           *
    //*Inheritance Structure: Inherits from System.Windows.Forms.Form.                 *
    //*********************************************************************************
    public partial class DirectRegistersForm : Form
    {
        //*****************************METHOD DEFINITION******************************
        //***********************Method Name: syncCalculatorData**********************
        //*Description: This method is called when Write To EVM is clicked inside of   *
        //*             btnWriteCalcRegistersEVM on CalculatorForm. This method copies *
        //*             values from CalculatorForm and syncs them with DirectRegFrm.   *
        //*****************************************************************************
        public void syncCalculatorData()
        {
            // Copies the calculator's PLL fields into register memory only; nothing here is sent
            // to the device. Each PLL has two sets: set 0 starts at the base register and set 1 at
            // base+4. The bases are 24, 40, 56 and 72 for PLL1 to PLL4. Every set packs N (12
            // bits), R (9 bits), Q (6 bits), P (3 bits) and the fVCO index (2 bits) into four
            // bytes. Example with N=1000, R=300, Q=20, P=2 and index 1: base=0x3E, base+1=0x89,
            // base+2=0x62, base+3=0x89. A non-numeric or empty text box makes Convert.ToUInt32
            // throw, and a combo box with no selection (-1) throws OverflowException. Nothing here
            // catches either exception, so registers written before the failing field keep their
            // new values.
            DevSelectForm.memory.ReadRegisterFromMemory(24, ref directRegisterValue0);
            // Byte 0 of the set takes N's bits 11..4 (mask 4080) and none of the byte read just
            // above, so N=1000 (0x3E8) gives 0x3E. N bits above 11 are dropped: N=4100 (0x1004)
            // stores 0x00 here and 0x4 in the next nibble.
            this.directRegisterValue0 = (Convert.ToUInt32(this.pLL1N0TextBox.Text) & 4080U) >> 4;
            DevSelectForm.memory.WriteRegisterToMemory(24, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(25, ref directRegisterValue0);
            // Keeps the low nibble of register 25 and puts N's bits 3..0 in the high nibble. With
            // N=1000 the high nibble is 0x8, so the byte is 0x80 before R is merged in.
            this.directRegisterValue0 = (directRegisterValue0 & 15U) | (Convert.ToUInt32(this.pLL1N0TextBox.Text) & 15U) << 4;
            DevSelectForm.memory.WriteRegisterToMemory(25, this.directRegisterValue0);
            // Rereads register 25 so the R merge below starts from the byte that already holds N's
            // low nibble.
            DevSelectForm.memory.ReadRegisterFromMemory(25, ref directRegisterValue0);
            // Keeps the high nibble and puts R's bits 8..5 (mask 480) in the low nibble. R=300
            // (0x12C) gives 0x120 >> 5 = 9, completing 0x89.
            this.directRegisterValue0 = (directRegisterValue0 & 240U) | (Convert.ToUInt32(this.pLL1R0TextBox.Text) & 480U) >> 5;
            DevSelectForm.memory.WriteRegisterToMemory(25, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(26, ref directRegisterValue0);
            // Keeps bits 2..0 for Q and puts R's low five bits in bits 7..3. 300 & 31 = 12, and 12
            // shifted by 3 is 0x60. R above 511 loses its high bits.
            this.directRegisterValue0 = (directRegisterValue0 & 7U) | (Convert.ToUInt32(this.pLL1R0TextBox.Text) & 31U) << 3;
            DevSelectForm.memory.WriteRegisterToMemory(26, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(26, ref directRegisterValue0);
            // Keeps bits 7..3 and puts Q's bits 5..3 (mask 56) in bits 2..0. Q=20 gives 16 >> 3 =
            // 2, so the byte becomes 0x62.
            this.directRegisterValue0 = (directRegisterValue0 & 248U) | (Convert.ToUInt32(this.pLL1Q0TextBox.Text) & 56U) >> 3;
            DevSelectForm.memory.WriteRegisterToMemory(26, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(27, ref directRegisterValue0);
            // Keeps bits 4..0 for P and the fVCO index and puts Q's bits 2..0 in bits 7..5. 20 & 7
            // = 4, and 4 shifted by 5 is 0x80. Q above 63 loses its high bits.
            this.directRegisterValue0 = (directRegisterValue0 & 31U) | (Convert.ToUInt32(this.pLL1Q0TextBox.Text) & 7U) << 5;
            DevSelectForm.memory.WriteRegisterToMemory(27, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(27, ref directRegisterValue0);
            // Mask 227 clears bits 4..2, and P's three bits go into bits 4..2. For P=2 this adds
            // 0x08.
            this.directRegisterValue0 = (directRegisterValue0 & 227U) | (Convert.ToUInt32(this.pLL1P0TextBox.Text) & 7U) << 2;
            // P values above 7 lose their high bits through the & 7 above.
            DevSelectForm.memory.WriteRegisterToMemory(27, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(27, ref directRegisterValue0);
            // Mask 252 clears bits 1..0, and the fVCO combo box's selected index goes there. Index
            // 1 turns 0x88 into 0x89, the last byte of the example set.
            this.directRegisterValue0 = (directRegisterValue0 & 252U) | Convert.ToUInt32(this.fVCO1_0ComboBox.SelectedIndex);
            DevSelectForm.memory.WriteRegisterToMemory(27, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(28, ref directRegisterValue0);
            // Set 1 of PLL1 starts at register 28. It repeats the set 0 steps field for field,
            // using the N1, R1, Q1 and P1 text boxes and fVCO1_1ComboBox.
            this.directRegisterValue0 = (Convert.ToUInt32(this.pLL1N1TextBox.Text) & 4080U) >> 4;
            DevSelectForm.memory.WriteRegisterToMemory(28, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(29, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 15U) | (Convert.ToUInt32(this.pLL1N1TextBox.Text) & 15U) << 4;
            DevSelectForm.memory.WriteRegisterToMemory(29, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(29, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 240U) | (Convert.ToUInt32(this.pLL1R1TextBox.Text) & 480U) >> 5;
            DevSelectForm.memory.WriteRegisterToMemory(29, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(30, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 7U) | (Convert.ToUInt32(this.pLL1R1TextBox.Text) & 31U) << 3;
            DevSelectForm.memory.WriteRegisterToMemory(30, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(30, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 248U) | (Convert.ToUInt32(this.pLL1Q1TextBox.Text) & 56U) >> 3;
            DevSelectForm.memory.WriteRegisterToMemory(30, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(31, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 31U) | (Convert.ToUInt32(this.pLL1Q1TextBox.Text) & 7U) << 5;
            DevSelectForm.memory.WriteRegisterToMemory(31, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(31, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 227U) | (Convert.ToUInt32(this.pLL1P1TextBox.Text) & 7U) << 2;
            DevSelectForm.memory.WriteRegisterToMemory(31, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(31, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 252U) | Convert.ToUInt32(this.fVCO1_1ComboBox.SelectedIndex);
            DevSelectForm.memory.WriteRegisterToMemory(31, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(40, ref directRegisterValue0);
            // PLL2 set 0 starts at register 40 and uses the same packing as registers 24 to 27.
            // Registers 32 to 39, 48 to 55 and 64 to 71 between the PLL blocks are not touched by
            // this method.
            this.directRegisterValue0 = (Convert.ToUInt32(this.pLL2N0TextBox.Text) & 4080U) >> 4;
            DevSelectForm.memory.WriteRegisterToMemory(40, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(41, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 15U) | (Convert.ToUInt32(this.pLL2N0TextBox.Text) & 15U) << 4;
            DevSelectForm.memory.WriteRegisterToMemory(41, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(41, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 240U) | (Convert.ToUInt32(this.pLL2R0TextBox.Text) & 480U) >> 5;
            DevSelectForm.memory.WriteRegisterToMemory(41, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(42, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 7U) | (Convert.ToUInt32(this.pLL2R0TextBox.Text) & 31U) << 3;
            DevSelectForm.memory.WriteRegisterToMemory(42, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(42, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 248U) | (Convert.ToUInt32(this.pLL2Q0TextBox.Text) & 56U) >> 3;
            DevSelectForm.memory.WriteRegisterToMemory(42, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(43, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 31U) | (Convert.ToUInt32(this.pLL2Q0TextBox.Text) & 7U) << 5;
            DevSelectForm.memory.WriteRegisterToMemory(43, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(43, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 227U) | (Convert.ToUInt32(this.pLL2P0TextBox.Text) & 7U) << 2;
            DevSelectForm.memory.WriteRegisterToMemory(43, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(43, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 252U) | Convert.ToUInt32(this.fVCO2_0ComboBox.SelectedIndex);
            DevSelectForm.memory.WriteRegisterToMemory(43, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(44, ref directRegisterValue0);
            // PLL2 set 1, registers 44 to 47, from the PLL2 set 1 controls.
            this.directRegisterValue0 = (Convert.ToUInt32(this.pLL2N1TextBox.Text) & 4080U) >> 4;
            DevSelectForm.memory.WriteRegisterToMemory(44, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(45, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 15U) | (Convert.ToUInt32(this.pLL2N1TextBox.Text) & 15U) << 4;
            DevSelectForm.memory.WriteRegisterToMemory(45, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(45, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 240U) | (Convert.ToUInt32(this.pLL2R1TextBox.Text) & 480U) >> 5;
            DevSelectForm.memory.WriteRegisterToMemory(45, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(46, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 7U) | (Convert.ToUInt32(this.pLL2R1TextBox.Text) & 31U) << 3;
            DevSelectForm.memory.WriteRegisterToMemory(46, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(46, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 248U) | (Convert.ToUInt32(this.pLL2Q1TextBox.Text) & 56U) >> 3;
            DevSelectForm.memory.WriteRegisterToMemory(46, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(47, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 31U) | (Convert.ToUInt32(this.pLL2Q1TextBox.Text) & 7U) << 5;
            DevSelectForm.memory.WriteRegisterToMemory(47, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(47, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 227U) | (Convert.ToUInt32(this.pLL2P1TextBox.Text) & 7U) << 2;
            DevSelectForm.memory.WriteRegisterToMemory(47, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(47, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 252U) | Convert.ToUInt32(this.fVCO2_1ComboBox.SelectedIndex);
            DevSelectForm.memory.WriteRegisterToMemory(47, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(56, ref directRegisterValue0);
            // PLL3 set 0, registers 56 to 59.
            this.directRegisterValue0 = (Convert.ToUInt32(this.pLL3N0TextBox.Text) & 4080U) >> 4;
            DevSelectForm.memory.WriteRegisterToMemory(56, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(57, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 15U) | (Convert.ToUInt32(this.pLL3N0TextBox.Text) & 15U) << 4;
            DevSelectForm.memory.WriteRegisterToMemory(57, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(57, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 240U) | (Convert.ToUInt32(this.pLL3R0TextBox.Text) & 480U) >> 5;
            DevSelectForm.memory.WriteRegisterToMemory(57, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(58, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 7U) | (Convert.ToUInt32(this.pLL3R0TextBox.Text) & 31U) << 3;
            DevSelectForm.memory.WriteRegisterToMemory(58, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(58, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 248U) | (Convert.ToUInt32(this.pLL3Q0TextBox.Text) & 56U) >> 3;
            DevSelectForm.memory.WriteRegisterToMemory(58, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(59, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 31U) | (Convert.ToUInt32(this.pLL3Q0TextBox.Text) & 7U) << 5;
            DevSelectForm.memory.WriteRegisterToMemory(59, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(59, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 227U) | (Convert.ToUInt32(this.pLL3P0TextBox.Text) & 7U) << 2;
            DevSelectForm.memory.WriteRegisterToMemory(59, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(59, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 252U) | Convert.ToUInt32(this.fVCO3_0ComboBox.SelectedIndex);
            DevSelectForm.memory.WriteRegisterToMemory(59, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(60, ref directRegisterValue0);
            // PLL3 set 1, registers 60 to 63.
            this.directRegisterValue0 = (Convert.ToUInt32(this.pLL3N1TextBox.Text) & 4080U) >> 4;
            DevSelectForm.memory.WriteRegisterToMemory(60, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(61, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 15U) | (Convert.ToUInt32(this.pLL3N1TextBox.Text) & 15U) << 4;
            DevSelectForm.memory.WriteRegisterToMemory(61, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(61, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 240U) | (Convert.ToUInt32(this.pLL3R1TextBox.Text) & 480U) >> 5;
            DevSelectForm.memory.WriteRegisterToMemory(61, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(62, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 7U) | (Convert.ToUInt32(this.pLL3R1TextBox.Text) & 31U) << 3;
            DevSelectForm.memory.WriteRegisterToMemory(62, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(62, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 248U) | (Convert.ToUInt32(this.pLL3Q1TextBox.Text) & 56U) >> 3;
            DevSelectForm.memory.WriteRegisterToMemory(62, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(63, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 31U) | (Convert.ToUInt32(this.pLL3Q1TextBox.Text) & 7U) << 5;
            DevSelectForm.memory.WriteRegisterToMemory(63, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(63, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 227U) | (Convert.ToUInt32(this.pLL3P1TextBox.Text) & 7U) << 2;
            DevSelectForm.memory.WriteRegisterToMemory(63, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(63, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 252U) | Convert.ToUInt32(this.fVCO3_1ComboBox.SelectedIndex);
            DevSelectForm.memory.WriteRegisterToMemory(63, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(72, ref directRegisterValue0);
            // PLL4 set 0, registers 72 to 75.
            this.directRegisterValue0 = (Convert.ToUInt32(this.pLL4N0TextBox.Text) & 4080U) >> 4;
            DevSelectForm.memory.WriteRegisterToMemory(72, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(73, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 15U) | (Convert.ToUInt32(this.pLL4N0TextBox.Text) & 15U) << 4;
            DevSelectForm.memory.WriteRegisterToMemory(73, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(73, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 240U) | (Convert.ToUInt32(this.pLL4R0TextBox.Text) & 480U) >> 5;
            DevSelectForm.memory.WriteRegisterToMemory(73, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(74, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 7U) | (Convert.ToUInt32(this.pLL4R0TextBox.Text) & 31U) << 3;
            DevSelectForm.memory.WriteRegisterToMemory(74, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(74, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 248U) | (Convert.ToUInt32(this.pLL4Q0TextBox.Text) & 56U) >> 3;
            DevSelectForm.memory.WriteRegisterToMemory(74, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(75, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 31U) | (Convert.ToUInt32(this.pLL4Q0TextBox.Text) & 7U) << 5;
            DevSelectForm.memory.WriteRegisterToMemory(75, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(75, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 227U) | (Convert.ToUInt32(this.pLL4P0TextBox.Text) & 7U) << 2;
            DevSelectForm.memory.WriteRegisterToMemory(75, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(75, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 252U) | Convert.ToUInt32(this.fVCO4_0ComboBox.SelectedIndex);
            DevSelectForm.memory.WriteRegisterToMemory(75, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(76, ref directRegisterValue0);
            // PLL4 set 1, registers 76 to 79.
            this.directRegisterValue0 = (Convert.ToUInt32(this.pLL4N1TextBox.Text) & 4080U) >> 4;
            DevSelectForm.memory.WriteRegisterToMemory(76, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(77, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 15U) | (Convert.ToUInt32(this.pLL4N1TextBox.Text) & 15U) << 4;
            DevSelectForm.memory.WriteRegisterToMemory(77, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(77, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 240U) | (Convert.ToUInt32(this.pLL4R1TextBox.Text) & 480U) >> 5;
            DevSelectForm.memory.WriteRegisterToMemory(77, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(78, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 7U) | (Convert.ToUInt32(this.pLL4R1TextBox.Text) & 31U) << 3;
            DevSelectForm.memory.WriteRegisterToMemory(78, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(78, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 248U) | (Convert.ToUInt32(this.pLL4Q1TextBox.Text) & 56U) >> 3;
            DevSelectForm.memory.WriteRegisterToMemory(78, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(79, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 31U) | (Convert.ToUInt32(this.pLL4Q1TextBox.Text) & 7U) << 5;
            DevSelectForm.memory.WriteRegisterToMemory(79, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(79, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 227U) | (Convert.ToUInt32(this.pLL4P1TextBox.Text) & 7U) << 2;
            DevSelectForm.memory.WriteRegisterToMemory(79, this.directRegisterValue0);
            DevSelectForm.memory.ReadRegisterFromMemory(79, ref directRegisterValue0);
            this.directRegisterValue0 = (directRegisterValue0 & 252U) | Convert.ToUInt32(this.fVCO4_1ComboBox.SelectedIndex);
            // After this last write, memory holds every calculator field. The device keeps its old
            // values, because this method never calls WriteRegisterToEVM.
            DevSelectForm.memory.WriteRegisterToMemory(79, this.directRegisterValue0);
        } 
        //************************************EVENT HANDLER SECTION***********************************
        //*********************************Method Name: refreshButton_Click*******************************
        //*Description: This button is used to refresh all the devices that are		                  *  
        //*             connected. This method opens and closes the connection to "refresh" all the       *
        //*             devices                                                                           *
        //************************************************************************************************
        private void refreshButton_Click(object sender, System.EventArgs e)
        {
            // stop communication
            Program.mainForm.CommunicationInProcess(false);	//Global method; sets flag to chop off unnecessary
                                                            //communication applications
            uint wReadFlag = 0;
            // While this is true, DevSelectComboBox_SelectedIndexChanged skips its keep-or-load
            // prompt, so the index changes below do not ask the user anything.
            Program.mainForm.refreshingDevices = true; //This makes sure messages are not executed erroneously while refreshing		

            //********************Deselect all devices*******************
            Program.mainForm.deviceBeforeRefresh = DevSelectComboBox.SelectedIndex;
            // Index 4 is tried first. If the list has no fifth item, the setter throws
            // ArgumentOutOfRangeException and the catch returns to the saved index when it is
            // below 4, else to 0. A saved index of -1 (nothing selected) is below 4 and clears the
            // selection again. Each index change that takes effect raises
            // DevSelectComboBox_SelectedIndexChanged.
            try
            {
                DevSelectComboBox.SelectedIndex = 4;
            }
            catch
            {
                if (Program.mainForm.deviceBeforeRefresh < 4) DevSelectComboBox.SelectedIndex = Program.mainForm.deviceBeforeRefresh;
                else DevSelectComboBox.SelectedIndex = 0;
            }
            //***********************************************************

            for (int i = 1; i <= DevSelectForm.memory.numOfDevices; i++)
            {
                // Each pass closes the handle of device i, counted from 1 as RefreshDevices opens
                // them. The returned status is kept in wReadFlag and not checked.
                wReadFlag = DevSelectForm.memory.Close(ref DevSelectForm.memory.ftHandle[i]);
            }

            // Reopens the devices only after the handles from 1 to numOfDevices have been closed
            // in the loop above.
            MemoryComunications.RefreshDevices();

            // Same selection attempt as before the refresh, now made against the list that
            // RefreshDevices left in the combo box.
            try
            {
                DevSelectComboBox.SelectedIndex = 4;
            }
            catch
            {
                if (Program.mainForm.deviceBeforeRefresh < 4) DevSelectComboBox.SelectedIndex = Program.mainForm.deviceBeforeRefresh;
                else DevSelectComboBox.SelectedIndex = 0;
            }

        
            // Communication is switched back on only after the handles are reopened and a device
            // is selected. refreshingDevices is cleared last, so the select handler's prompt stays
            // off for every index change made during the refresh.
            Program.mainForm.CommunicationInProcess(true);	// communication links established
            Program.mainForm.refreshingDevices = false;

        }
        //************************************EVENT HANDLER SECTION***********************************
        //**********************Method Name: DevSelectComboBox_SelectedIndexChanged()**********************
        //*Description: This method takes the currrent device	                                          *
        //*             and "chooseconfiguration" then refreshes all the outputs.                         * 
        //*************************************************************************************************

        private void DevSelectComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Any exception in the body lands in the catch below, including a Substring call on an
            // item text that is too short. Steps completed before the failure keep their effect.
            try
            {
                String tmpSPIPortName = "";
                String tmpSPIPortNumber = "";


                // DevSelect_WichForm marks which form's selector started the change, and 0 means
                // none. This form claims the mark only when it is 0. The work below runs only
                // while the mark names this form, and the mark is set back to 0 after the outputs
                // refresh.
                if (Program.mainForm.DevSelect_WichForm == 0) Program.mainForm.DevSelect_WichForm = Program.mainForm.DirectForm_selected;
                //************************Make sure other device select combo boxes are the same***********
                Program.mainForm.devSelectForm.DevSelectComboBox.SelectedIndex = DevSelectComboBox.SelectedIndex;
                // The same index goes to the device-select form's combo box and the main form's
                // selector. Any handlers those changes raise find the mark already non-zero.
                Program.mainForm.selectDeviceComboBox.SelectedIndex = DevSelectComboBox.SelectedIndex;
                //*****************************************************************************************
                if (Program.mainForm.DevSelect_WichForm == Program.mainForm.DirectForm_selected)
                {
                    //*******************Prompt user about outputs********************
                    if (Program.mainForm.Visible && !Program.mainForm.devSelectForm.Visible && !Program.mainForm.refreshingDevices)
                    {
                        // The answer is kept in keepValues and later decides, together with the
                        // main form's live update box, whether registers are written to the
                        // device. If the box is not shown, because the main form is hidden, the
                        // device-select form is showing or a refresh is running, the earlier
                        // answer stays in effect.
                        Program.mainForm.keepValues = MessageBox.Show("What would you like to do? \n\n     Yes - Keep currently displayed values. \n     No - Load device values.", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    }
                    //****************************************************************
                    // Get the selected item from the combox 
                    DevSelectForm.memory.deviceIndex = ((uint)(DevSelectComboBox.SelectedIndex));
                    // The first seven characters of the item text name the port. An item with
                    // fewer than seven characters makes Substring throw, which ends in the catch.
                    tmpSPIPortName = DevSelectComboBox.SelectedItem.ToString().Substring(0, 7);

                    // For any port other than "(Local)", the port number is the single character
                    // at position 18 of the item text, so such items need at least 19 characters.
                    // Local items use "0". Both strings go to CheckConnection on the device-select
                    // form.
                    if (tmpSPIPortName != "(Local)") tmpSPIPortNumber = DevSelectComboBox.SelectedItem.ToString().Substring(18, 1);
                    else tmpSPIPortNumber = "0";


                    Program.mainForm.devSelectForm.CheckConnection(tmpSPIPortName, tmpSPIPortNumber);
                    //*************************Actively update outputs if forms are visible************
                    if (Program.mainForm.Visible)	//Keeps other matching devise select combo boxes synchronized
                    {
                        String tmpString = "";
                        // The name is read back from the device-select form's combo box, which was
                        // set to this index above. This form's selector is then set to that same
                        // index, and chooseConfiguration receives the seven-character name.
                        tmpString = Program.mainForm.devSelectForm.DevSelectComboBox.SelectedItem.ToString().Substring(0, 7);
                        Program.mainForm.directRegisterForm.DevSelectComboBox.SelectedIndex = Program.mainForm.devSelectForm.DevSelectComboBox.SelectedIndex;

                        DevSelectForm.chooseConfiguration(tmpString);
                        //******Save element references if new device (disconnected, old device state remembered)****
                        if (DevSelectForm.memory.connection)
                        {
                            // When memory.connection is set, the main form's fVCO, divider-label
                            // and input texts are copied into its last* fields. These are string
                            // copies of the Text values at this moment, so later edits to the
                            // controls do not change them.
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
                    // Only while the direct-register form is shown, a programmatic click on the
                    // device-select form's DevSelectButton runs that button's Click handling
                    // before the outputs are refreshed.
                    if (Program.mainForm.directRegisterForm.Visible) Program.mainForm.devSelectForm.DevSelectButton.PerformClick();
                    //*********************Correct PLL locking error********************
                    Program.mainForm.resetPPMFlag = true;
                    Program.mainForm.RefreshOutputs();
                    Program.mainForm.resetPPMFlag = false;
                    // Frees the mark so the next selector change on any form can claim it.
                    Program.mainForm.DevSelect_WichForm = 0;
                    //******************************************************************
                    // Only write configuration to device if checkbox is checked
                    if (Program.mainForm.lifeUpdateCheckBox.Checked)
                        if (Program.mainForm.keepValues == DialogResult.Yes) Program.mainForm.WriteRegistersToEVM();

                    //****************************************************************
                }
            }
            catch (Exception except)
            {
                // The message names this method and shows the selected index with the full
                // exception text. The user closes it with OK, and the handler then returns.
                MessageBox.Show("Method: DevSelectComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n DevSelectComboBox.SelectedIndex = " + DevSelectComboBox.SelectedIndex
                    + "\r\n\r\nError Message:\r\n" + except.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //***************************************************************
        //********************************EVENT HANDLER SECTION***********
        //*Description:    Check to see if the user is selecting a device*
        //                 control line so we don't trigger the value    *
        //                 changed rotuine.
        //***************************************************************
        private void ControlComboBox_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Mouse clicks and key presses in the control combo box both clear the main form's
            // controlLineSelectionFlag.
            Program.mainForm.controlLineSelectionFlag = false;

        }

        private void ControlComboBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Same effect as the mouse handler, for selection by keyboard.
            Program.mainForm.controlLineSelectionFlag = false;

        }
        //***************************************************************
        //*********************EVENT HANDLER SECTION*********************
        //*Description:    Checks to see if liveUpdateCheckBox is being  *
        //                 checked or unchecked.                         *
        //***************************************************************
        private void liveUpdateCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            // Checking first reloads this form's register values and then turns on the main form's
            // live update box. Unchecking only clears the main form's box.
            if (liveUpdateCheckBox.Checked)
            {	// Copy values in register bits on Direct Register Form so that LiveUpdate will be consistent
                LoadRegistersDirectForm();
                Program.mainForm.lifeUpdateCheckBox.Checked = true;
            }
            else
                Program.mainForm.lifeUpdateCheckBox.Checked = false;
        }

        private void eEPROMLockCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            // Mirrors the state to the main form's check box first, then changes register 1 here.
            Program.mainForm.eEPROMLockCheckBox.Checked = eEPROMLockCheckBox.Checked;
            DevSelectForm.memory.ReadRegisterFromMemory(1, ref directRegisterValue0);
            // Bit 5 (32) of register 1 holds the lock, and mask 223 clears only that bit. A
            // register of 0x04 becomes 0x24 when checked and stays 0x04 when cleared.
            if (eEPROMLockCheckBox.Checked) directRegisterValue0 = ((directRegisterValue0 & 223U) | (32U));
            else directRegisterValue0 &= 223U;

            // Memory is written first and the bit viewer is redrawn from it. The device gets the
            // byte only when live update is on, through the handle of the device at
            // memory.deviceIndex.
            DevSelectForm.memory.WriteRegisterToMemory(1, directRegisterValue0);
            Program.mainForm.bitViewerForm.RefreshAllBits();
            if (liveUpdateCheckBox.Checked)
            {
                DevSelectForm.memory.WriteRegisterToEVM(1, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            }
        }

        private void powerDownModeCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            // Mirrors the state to the main form's power-down check box before register 1 changes.
            Program.mainForm.powerDownModeCheckBox.Checked = powerDownModeCheckBox.Checked;
            DevSelectForm.memory.ReadRegisterFromMemory(1, ref directRegisterValue0);
            // Bit 4 (16) holds power-down, and mask 239 clears only that bit, so 0x24 becomes 0x34
            // when checked and 0x24 when cleared.
            if (powerDownModeCheckBox.Checked) directRegisterValue0 = ((directRegisterValue0 & 239U) | (16U));
            else directRegisterValue0 &= 239U;
            // Same order as the lock handler: memory first, then the bit viewer, then the device
            // only with live update on.
            DevSelectForm.memory.WriteRegisterToMemory(1, directRegisterValue0);
            Program.mainForm.bitViewerForm.RefreshAllBits();
            if (liveUpdateCheckBox.Checked)
            {
                DevSelectForm.memory.WriteRegisterToEVM(1, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            }
        }

        private void iNCLKComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Input index 2 disables xCSELComboBox, and every other index enables it again.
                if (iNCLKComboBox.SelectedIndex == 2) xCSELComboBox.Enabled = false;
                else xCSELComboBox.Enabled = true;

                // Keeps the main form's signal source selector on the same index.
                Program.mainForm.SignalSourceComboBox.SelectedIndex = iNCLKComboBox.SelectedIndex;

                // When the main form's validation box is checked, FinTextBox is validated before
                // register 1 changes. An exception from that call skips the register update and
                // goes to the catch.
                if (Program.mainForm.validationCheckBox.Checked) finValidation(FinTextBox, e);
                DevSelectForm.memory.ReadRegisterFromMemory(1, ref directRegisterValue0);
                // Bits 3..2 of register 1 take the index: mask 243 clears them, and index 2
                // shifted by 2 adds 0x08, so 0x31 becomes 0x39.
                directRegisterValue0 = ((directRegisterValue0 & 243U) | ((uint)(iNCLKComboBox.SelectedIndex << 2)));
                DevSelectForm.memory.WriteRegisterToMemory(1, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    // Sent only with live update on. Otherwise the change exists only in memory
                    // and in the bit viewer.
                    DevSelectForm.memory.WriteRegisterToEVM(1, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }

            }
            catch (Exception except)
            {
                // The message names this method and shows the selected index with the full
                // exception text. Register 1 keeps whatever was written before the failure.
                MessageBox.Show("Method: iNCLKComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n iNCLKComboBox.SelectedIndex = " + iNCLKComboBox.SelectedIndex
                    + "\r\n\r\nError Message:\r\n" + except.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
