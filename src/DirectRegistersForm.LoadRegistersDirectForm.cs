/*
 * Fills the direct-register editing form from the register image held by DevSelectForm.memory,
 * turning each byte's bit fields into combo box indices or numbers in text boxes. The method reads
 * registers 0 to 6 for the general fields, then four blocks of sixteen registers that share one
 * layout and start at 16, 32, 48 and 64. Fields that span two registers are built by keeping
 * consecutive registers in the form's directRegisterValue0 and directRegisterValue1 fields, so the
 * order of the reads matters. It also reads state from Program.mainForm and the form's
 * goDefaultFlag. The first exception ends the load, and a dialog reports it together with the step
 * counter i.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CDCE949Project
{
    public partial class DirectRegistersForm : Form
    {
        /// <summary>
        /// Every value shown comes from DevSelectForm.memory, so the image must already be loaded.
        /// The method returns nothing and never rethrows. A caller therefore cannot tell a partial
        /// load from a full one, apart from the error dialog the user sees.
        /// </summary>
        public void LoadRegistersDirectForm()
        {
            // Declared outside the try so the catch can report it. It goes up after the first step
            // and after most combo box assignments, but text boxes get no increment, so its value
            // at failure counts completed steps and narrows down which control threw. Adding a
            // combo box without its own increment shifts every later count.
            int i = 0;
            try
            {
                // Mirrors the main form's control selection. If Program.mainForm is null, or the
                // index lies beyond this combo's items, the catch reports an IndexCounter of 0.
                this.ControlComboBox.SelectedIndex = Program.mainForm.ControlComboBox.SelectedIndex;
                ++i;

                // Register 0 packs three fields: bits 3-0, bits 6-4 and bit 7. With 0xA5 the three
                // boxes show 5, 2 and 1.
                DevSelectForm.memory.ReadRegisterFromMemory(0, ref directRegisterValue0);
                VendorTextBox.Text = Convert.ToString(directRegisterValue0 & 15);
                revisonTextBox.Text = Convert.ToString((directRegisterValue0 & 112) >> 4);
                DieIdentTextBox.Text = Convert.ToString((directRegisterValue0 & 128) >> 7);

                DevSelectForm.memory.ReadRegisterFromMemory(1, ref directRegisterValue0);
                slaveAddressTextBox.Text = Convert.ToString(directRegisterValue0 & 3);
                // In the wizard flow, when the crystal load combo is disabled, INCLK is forced to
                // index 2 whatever the register holds. Otherwise register 1 is decoded only while
                // goDefaultFlag is false. With the flag set and no wizard override, the combo
                // keeps its current selection.
                if (Program.mainForm.wizardSelectFlag && (!Program.mainForm.crystalLoadComboBox.Enabled)) iNCLKComboBox.SelectedIndex = 2;
                else if (!goDefaultFlag)
                {
                    try
                    {
                        // Bits 3-2 give an index from 0 to 3, so 0x0B yields 8 >> 2 = 2. If the
                        // combo holds fewer items than that index, setting SelectedIndex throws.
                        // The local catch then falls back to index 2 instead of ending the whole
                        // load.
                        iNCLKComboBox.SelectedIndex = (int)(directRegisterValue0 & 12) >> 2;
                    }
                    catch
                    {
                        iNCLKComboBox.SelectedIndex = 2;
                    }
                }
                ++i;

                slaveAddressTextBox.Text = (directRegisterValue0 & 3).ToString();

                // ReadBitRegister fills the bool field directBitValue, and both check boxes reuse
                // that one field. Each read must therefore come directly before its own
                // assignment.
                DevSelectForm.memory.ReadBitRegister(4, 1, ref directBitValue);
                this.powerDownModeCheckBox.Checked = directBitValue;
                DevSelectForm.memory.ReadBitRegister(5, 1, ref directBitValue);
                this.eEPROMLockCheckBox.Checked = directBitValue;

                // In register 2, bit 7 maps to m1 the inverted way: a set bit gives index 0 and a
                // clear bit gives index 1. Bits 5-4 and 3-2 feed the two Y1 state combos. Bits 1-0
                // are the top of a divider that register 3 completes.
                DevSelectForm.memory.ReadRegisterFromMemory(2, ref directRegisterValue0);
                if (((directRegisterValue0 & 128) >> 7) == 1) this.m1ComboBox.SelectedIndex = 0;
                else this.m1ComboBox.SelectedIndex = 1;
                ++i;
                this.y1ST1ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x30) >> 4;
                ++i;
                this.y1ST0ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0xC) >> 2;
                ++i;
                DevSelectForm.memory.ReadRegisterFromMemory(3, ref directRegisterValue1);
                // The 10-bit value is (bits 1-0 of register 2) × 256 plus register 3, in the range
                // 0 to 1023. With bits 10 and register 3 = 44, it shows 2 × 256 + 44 = 556.
                // Register 2 must still be in directRegisterValue0 here, which is why register 3
                // was read into directRegisterValue1.
                this.pDiv1TextBox.Text = Convert.ToString(((directRegisterValue0 & 0x03) * 256) + directRegisterValue1);

                // Register 4 holds eight one-bit selections, with bit 0 for the 000 combo up to
                // bit 7 for the 111 combo. Each of these combos therefore only ever receives index
                // 0 or 1.
                DevSelectForm.memory.ReadRegisterFromMemory(4, ref directRegisterValue0);
                this.outputStateSelection000ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x01);
                ++i;
                this.outputStateSelection001ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x02) >> 1;
                ++i;
                this.outputStateSelection010ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x04) >> 2;
                ++i;
                this.outputStateSelection011ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x08) >> 3;
                ++i;
                this.outputStateSelection100ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x10) >> 4;
                ++i;
                this.outputStateSelection101ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x20) >> 5;
                ++i;
                this.outputStateSelection110ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x40) >> 6;
                ++i;
                this.outputStateSelection111ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x80) >> 7;
                ++i;

                DevSelectForm.memory.ReadRegisterFromMemory(5, ref directRegisterValue0);
                // Bits 7-3 form a 5-bit index from 0 to 31, and bits 2-0 are ignored. A byte of
                // 0xF8 gives 31, so this combo needs 32 entries to avoid the outer catch.
                this.xCSELComboBox.SelectedIndex = (int)(directRegisterValue0 & 0xF8) >> 3;
                ++i;

                DevSelectForm.memory.ReadRegisterFromMemory(6, ref directRegisterValue0);
                // Bits 7-1 shifted down give 0 to 127. A byte of 0x81 shows 64 because bit 0 is
                // dropped.
                this.bCOUNTTextBox.Text = Convert.ToString((directRegisterValue0 & 0xFE) >> 1);

                // This is the first of four blocks with the same layout. Registers 16 to 18 pack
                // eight 3-bit fields back to back, 24 bits in all. They run from the 111 field in
                // bits 7-5 of register 16 down to the 000 field in bits 2-0 of register 18.
                DevSelectForm.memory.ReadRegisterFromMemory(16, ref directRegisterValue0);
                this.pLL1SSCSelection111ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0xE0) >> 5;
                ++i;
                this.pLL1SSCSelection110ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x1C) >> 2;
                ++i;
                DevSelectForm.memory.ReadRegisterFromMemory(17, ref directRegisterValue1);
                // The 101 field straddles a register boundary. Bits 1-0 of register 16 become its
                // high two bits and bit 7 of register 17 its low bit. With bits 10 and bit 7 set,
                // (2 << 1) + 1 = 5.
                this.pLL1SSCSelection101ComboBox.SelectedIndex = (int)(((directRegisterValue0 & 0x03) << 1) + ((directRegisterValue1 & 0x80) >> 7));
                ++i;
                // Register 17 is read again, this time into directRegisterValue0, because the next
                // two fields and the following straddle take their bits from it. That leaves
                // directRegisterValue1 free for register 18.
                DevSelectForm.memory.ReadRegisterFromMemory(17, ref directRegisterValue0);
                this.pLL1SSCSelection100ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x70) >> 4;
                ++i;
                this.pLL1SSCSelection011ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x0E) >> 1;
                ++i;
                DevSelectForm.memory.ReadRegisterFromMemory(18, ref directRegisterValue1);
                // The 010 field takes bit 0 of register 17 as its high bit plus bits 7-6 of
                // register 18. With bit 0 set and register 18 = 0x80, it gives 4 + 2 = 6.
                this.pLL1SSCSelection010ComboBox.SelectedIndex = (int)(((directRegisterValue0 & 0x01) << 2) + ((directRegisterValue1 & 0xC0) >> 6));
                ++i;
                DevSelectForm.memory.ReadRegisterFromMemory(18, ref directRegisterValue0);
                this.pLL1SSCSelection001ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x38) >> 3;
                ++i;
                this.pLL1SSCSelection000ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x07);
                ++i;

                // Register 19 holds eight one-bit frequency selections in the same bit order as
                // register 4: 111 at bit 7 down to 000 at bit 0.
                DevSelectForm.memory.ReadRegisterFromMemory(19, ref directRegisterValue0);
                this.pLL1FrequencySelection111ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x80) >> 7;
                ++i;
                this.pLL1FrequencySelection110ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x40) >> 6;
                ++i;
                this.pLL1FrequencySelection101ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x20) >> 5;
                ++i;
                this.pLL1FrequencySelection100ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x10) >> 4;
                ++i;
                this.pLL1FrequencySelection011ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x08) >> 3;
                ++i;
                this.pLL1FrequencySelection010ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x04) >> 2;
                ++i;
                this.pLL1FrequencySelection001ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x02) >> 1;
                ++i;
                this.pLL1FrequencySelection000ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x01);
                ++i;

                // In register 20, bits 7 and 6 each map a set bit to index 0 and a clear bit to
                // index 1. Bits 5-4, 3-2 and 1-0 go straight in as indices from 0 to 3, so 0x9B
                // gives 0, 1, 1, 2 and 3.
                DevSelectForm.memory.ReadRegisterFromMemory(20, ref directRegisterValue0);
                if (((directRegisterValue0 & 128) >> 7) == 1) this.mUX1ComboBox.SelectedIndex = 0;
                else this.mUX1ComboBox.SelectedIndex = 1;
                ++i;
                if (((directRegisterValue0 & 64) >> 6) == 1) this.m2ComboBox.SelectedIndex = 0;
                else this.m2ComboBox.SelectedIndex = 1;
                ++i;
                this.m3ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x30) >> 4;
                ++i;
                this.y2Y3_ST1ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0xC) >> 2;
                ++i;
                this.y2Y3_ST0ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x03);
                ++i;

                // Register 21 repeats the one-bit-per-combo layout, from bit 7 for the 111 combo
                // down to bit 0 for the 000 combo.
                DevSelectForm.memory.ReadRegisterFromMemory(21, ref directRegisterValue0);
                this.pLL1OutputStateDefinition111ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x80) >> 7;
                ++i;
                this.pLL1OutputStateDefinition110ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x40) >> 6;
                ++i;
                this.pLL1OutputStateDefinition101ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x20) >> 5;
                ++i;
                this.pLL1OutputStateDefinition100ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x10) >> 4;
                ++i;
                this.pLL1OutputStateDefinition011ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x08) >> 3;
                ++i;
                this.pLL1OutputStateDefinition010ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x04) >> 2;
                ++i;
                this.pLL1OutputStateDefinition001ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x02) >> 1;
                ++i;
                this.pLL1OutputStateDefinition000ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x01);
                ++i;

                // Bit 7 of register 22 feeds the combo and bits 6-0 feed the divider text, so 0x85
                // gives index 1 and the number 5. Register 23 next uses only its low seven bits,
                // so 0xFF shows 127.
                DevSelectForm.memory.ReadRegisterFromMemory(22, ref directRegisterValue0);
                this.sSC1DCcomboBox.SelectedIndex = (int)(directRegisterValue0 & 0x80) >> 7;
                ++i;
                this.pDiv2TextBox.Text = Convert.ToString(directRegisterValue0 & 0x7F);

                DevSelectForm.memory.ReadRegisterFromMemory(23, ref directRegisterValue0);
                this.pDiv3TextBox.Text = Convert.ToString(directRegisterValue0 & 0x7F);

                // Registers 24 to 27 hold a 12-bit N, a 9-bit R, a 6-bit Q, a 3-bit P and a 2-bit
                // combo value, packed into 32 bits. The two value fields alternate so each read
                // keeps the previous register that a straddling field still needs. Swapping any
                // two reads would combine the wrong bytes.
                DevSelectForm.memory.ReadRegisterFromMemory(24, ref directRegisterValue0);
                DevSelectForm.memory.ReadRegisterFromMemory(25, ref directRegisterValue1);
                // N is register 24 shifted left four plus the high nibble of register 25. With
                // 0x12 and 0x34 it shows 18 × 16 + 3 = 291.
                this.pLL1N0TextBox.Text = Convert.ToString((directRegisterValue0 << 4) + ((directRegisterValue1 & 0xF0) >> 4));
                DevSelectForm.memory.ReadRegisterFromMemory(26, ref directRegisterValue0);
                // R is the low nibble of register 25 shifted left five plus bits 7-3 of register
                // 26. With 0x34 and 0x5D it shows 4 × 32 + 11 = 139.
                this.pLL1R0TextBox.Text = Convert.ToString(((directRegisterValue1 & 0x0F) << 5) + ((directRegisterValue0 & 0xF8) >> 3));
                DevSelectForm.memory.ReadRegisterFromMemory(27, ref directRegisterValue1);
                // Q is bits 2-0 of register 26 shifted left three plus bits 7-5 of register 27.
                // With 0x5D and 0xA6 it shows 5 × 8 + 5 = 45.
                this.pLL1Q0TextBox.Text = Convert.ToString(((directRegisterValue0 & 0x07) << 3) + ((directRegisterValue1 & 0xE0) >> 5));
                // Register 27 also supplies P from bits 4-2 and the combo index from bits 1-0.
                // Continuing with 0xA6, P shows 1 and the combo gets index 2.
                this.pLL1P0TextBox.Text = Convert.ToString(((directRegisterValue1 & 0x1C) >> 2));
                this.fVCO1_0ComboBox.SelectedIndex = (int)(directRegisterValue1 & 0x3);
                ++i;

                // Registers 28 to 31 use exactly the layout of 24 to 27 for the second set of N,
                // R, Q, P and combo values. Register 28 is read into directRegisterValue0 so the
                // alternation starts the same way.
                DevSelectForm.memory.ReadRegisterFromMemory(28, ref directRegisterValue0);
                DevSelectForm.memory.ReadRegisterFromMemory(29, ref directRegisterValue1);
                this.pLL1N1TextBox.Text = Convert.ToString((directRegisterValue0 << 4) + ((directRegisterValue1 & 0xF0) >> 4));
                DevSelectForm.memory.ReadRegisterFromMemory(30, ref directRegisterValue0);
                this.pLL1R1TextBox.Text = Convert.ToString(((directRegisterValue1 & 0x0F) << 5) + ((directRegisterValue0 & 0xF8) >> 3));
                DevSelectForm.memory.ReadRegisterFromMemory(31, ref directRegisterValue1);
                this.pLL1Q1TextBox.Text = Convert.ToString(((directRegisterValue0 & 0x07) << 3) + ((directRegisterValue1 & 0xE0) >> 5));
                this.pLL1P1TextBox.Text = Convert.ToString(((directRegisterValue1 & 0x1C) >> 2));
                this.fVCO1_1ComboBox.SelectedIndex = (int)(directRegisterValue1 & 0x3);
                ++i;

                // The second block uses the same layout as registers 16 to 31, each register
                // number moved up by 16. Any change to one block's decoding has to be repeated in
                // all four blocks to keep them consistent.
                DevSelectForm.memory.ReadRegisterFromMemory(32, ref directRegisterValue0);
                this.pLL2SSCSelection111ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0xE0) >> 5;
                ++i;
                this.pLL2SSCSelection110ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x1C) >> 2;
                ++i;
                DevSelectForm.memory.ReadRegisterFromMemory(33, ref directRegisterValue1);
                // This is the same straddle as registers 16 and 17. Bits 1-0 of register 32 give
                // the high bits and bit 7 of register 33 the low bit, so bits 01 with bit 7 clear
                // give 2.
                this.pLL2SSCSelection101ComboBox.SelectedIndex = (int)(((directRegisterValue0 & 0x03) << 1) + ((directRegisterValue1 & 0x80) >> 7));
                ++i;
                // Register 33 is reread into directRegisterValue0 because the 100 and 011 fields
                // and the next straddle come from it.
                DevSelectForm.memory.ReadRegisterFromMemory(33, ref directRegisterValue0);
                this.pLL2SSCSelection100ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x70) >> 4;
                ++i;
                this.pLL2SSCSelection011ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x0E) >> 1;
                ++i;
                DevSelectForm.memory.ReadRegisterFromMemory(34, ref directRegisterValue1);
                this.pLL2SSCSelection010ComboBox.SelectedIndex = (int)(((directRegisterValue0 & 0x01) << 2) + ((directRegisterValue1 & 0xC0) >> 6));
                ++i;
                // Register 34 is reread for the same reason. Its bits 5-3 and 2-0 give the last
                // two fields, so 0x2A gives 5 and 2.
                DevSelectForm.memory.ReadRegisterFromMemory(34, ref directRegisterValue0);
                this.pLL2SSCSelection001ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x38) >> 3;
                ++i;
                this.pLL2SSCSelection000ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x07);
                ++i;

                // Register 35 holds eight one-bit frequency selections, with bit 7 for 111 down to
                // bit 0 for 000.
                DevSelectForm.memory.ReadRegisterFromMemory(35, ref directRegisterValue0);
                this.pLL2FrequencySelection111ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x80) >> 7;
                ++i;
                this.pLL2FrequencySelection110ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x40) >> 6;
                ++i;
                this.pLL2FrequencySelection101ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x20) >> 5;
                ++i;
                this.pLL2FrequencySelection100ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x10) >> 4;
                ++i;
                this.pLL2FrequencySelection011ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x08) >> 3;
                ++i;
                this.pLL2FrequencySelection010ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x04) >> 2;
                ++i;
                this.pLL2FrequencySelection001ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x02) >> 1;
                ++i;
                this.pLL2FrequencySelection000ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x01);
                ++i;

                // Register 36 decodes like register 20. With 0x40, MUX2 gets index 1, m4 gets
                // index 0, and the three 2-bit fields get 0.
                DevSelectForm.memory.ReadRegisterFromMemory(36, ref directRegisterValue0);
                if (((directRegisterValue0 & 128) >> 7) == 1) this.mUX2ComboBox.SelectedIndex = 0;
                else this.mUX2ComboBox.SelectedIndex = 1;
                ++i;
                if (((directRegisterValue0 & 64) >> 6) == 1) this.m4ComboBox.SelectedIndex = 0;
                else this.m4ComboBox.SelectedIndex = 1;
                ++i;
                this.m5ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x30) >> 4;
                ++i;
                this.y4Y5_ST1ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0xC) >> 2;
                ++i;
                this.y4Y5_ST0ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x03);
                ++i;

                // Register 37 gives one bit per output state combo. With 0x01, only the 000 combo
                // gets index 1.
                DevSelectForm.memory.ReadRegisterFromMemory(37, ref directRegisterValue0);
                this.pLL2OutputStateDefinition111ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x80) >> 7;
                ++i;
                this.pLL2OutputStateDefinition110ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x40) >> 6;
                ++i;
                this.pLL2OutputStateDefinition101ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x20) >> 5;
                ++i;
                this.pLL2OutputStateDefinition100ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x10) >> 4;
                ++i;
                this.pLL2OutputStateDefinition011ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x08) >> 3;
                ++i;
                this.pLL2OutputStateDefinition010ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x04) >> 2;
                ++i;
                this.pLL2OutputStateDefinition001ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x02) >> 1;
                ++i;
                this.pLL2OutputStateDefinition000ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x01);
                ++i;

                // Register 38 follows register 22: bit 7 selects the combo and bits 6-0 give the
                // divider number. Register 39 keeps only bits 6-0.
                DevSelectForm.memory.ReadRegisterFromMemory(38, ref directRegisterValue0);
                this.sSC2DComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x80) >> 7;
                ++i;
                this.pDiv4TextBox.Text = Convert.ToString(directRegisterValue0 & 0x7F);

                DevSelectForm.memory.ReadRegisterFromMemory(39, ref directRegisterValue0);
                this.pDiv5TextBox.Text = Convert.ToString(directRegisterValue0 & 0x7F);

                // Registers 40 to 43 pack N, R, Q, P and the combo value the same way as 24 to 27,
                // with the same alternating use of the two value fields.
                DevSelectForm.memory.ReadRegisterFromMemory(40, ref directRegisterValue0);
                DevSelectForm.memory.ReadRegisterFromMemory(41, ref directRegisterValue1);
                this.pLL2N0TextBox.Text = Convert.ToString((directRegisterValue0 << 4) + ((directRegisterValue1 & 0xF0) >> 4));
                DevSelectForm.memory.ReadRegisterFromMemory(42, ref directRegisterValue0);
                this.pLL2R0TextBox.Text = Convert.ToString(((directRegisterValue1 & 0x0F) << 5) + ((directRegisterValue0 & 0xF8) >> 3));
                DevSelectForm.memory.ReadRegisterFromMemory(43, ref directRegisterValue1);
                this.pLL2Q0TextBox.Text = Convert.ToString(((directRegisterValue0 & 0x07) << 3) + ((directRegisterValue1 & 0xE0) >> 5));
                this.pLL2P0TextBox.Text = Convert.ToString(((directRegisterValue1 & 0x1C) >> 2));
                this.fVCO2_0ComboBox.SelectedIndex = (int)(directRegisterValue1 & 0x3);
                ++i;

                // Registers 44 to 47 give the second set of values for this block. The largest N
                // possible from full bytes is 255 × 16 + 15 = 4095.
                DevSelectForm.memory.ReadRegisterFromMemory(44, ref directRegisterValue0);
                DevSelectForm.memory.ReadRegisterFromMemory(45, ref directRegisterValue1);
                this.pLL2N1TextBox.Text = Convert.ToString((directRegisterValue0 << 4) + ((directRegisterValue1 & 0xF0) >> 4));
                DevSelectForm.memory.ReadRegisterFromMemory(46, ref directRegisterValue0);
                this.pLL2R1TextBox.Text = Convert.ToString(((directRegisterValue1 & 0x0F) << 5) + ((directRegisterValue0 & 0xF8) >> 3));
                DevSelectForm.memory.ReadRegisterFromMemory(47, ref directRegisterValue1);
                this.pLL2Q1TextBox.Text = Convert.ToString(((directRegisterValue0 & 0x07) << 3) + ((directRegisterValue1 & 0xE0) >> 5));
                this.pLL2P1TextBox.Text = Convert.ToString(((directRegisterValue1 & 0x1C) >> 2));
                this.fVCO2_1ComboBox.SelectedIndex = (int)(directRegisterValue1 & 0x3);
                ++i;

                // The third block covers registers 48 to 63, thirty-two above the first block,
                // with the same field positions.
                DevSelectForm.memory.ReadRegisterFromMemory(48, ref directRegisterValue0);
                this.pLL3SSCSelection111ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0xE0) >> 5;
                ++i;
                this.pLL3SSCSelection110ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x1C) >> 2;
                ++i;
                DevSelectForm.memory.ReadRegisterFromMemory(49, ref directRegisterValue1);
                // This straddle takes bits 1-0 of register 48 as high bits and bit 7 of register
                // 49 as the low bit. All bits set gives 7.
                this.pLL3SSCSelection101ComboBox.SelectedIndex = (int)(((directRegisterValue0 & 0x03) << 1) + ((directRegisterValue1 & 0x80) >> 7));
                ++i;
                DevSelectForm.memory.ReadRegisterFromMemory(49, ref directRegisterValue0);
                this.pLL3SSCSelection100ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x70) >> 4;
                ++i;
                this.pLL3SSCSelection011ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x0E) >> 1;
                ++i;
                DevSelectForm.memory.ReadRegisterFromMemory(50, ref directRegisterValue1);
                this.pLL3SSCSelection010ComboBox.SelectedIndex = (int)(((directRegisterValue0 & 0x01) << 2) + ((directRegisterValue1 & 0xC0) >> 6));
                ++i;
                // Register 50 is reread so bits 5-3 and 2-0 come from it rather than from register
                // 49.
                DevSelectForm.memory.ReadRegisterFromMemory(50, ref directRegisterValue0);
                this.pLL3SSCSelection001ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x38) >> 3;
                ++i;
                this.pLL3SSCSelection000ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x07);
                ++i;

                // Register 51 holds eight one-bit frequency selections. A byte of 0xFF sets every
                // combo to index 1.
                DevSelectForm.memory.ReadRegisterFromMemory(51, ref directRegisterValue0);
                this.pLL3FrequencySelection111ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x80) >> 7;
                ++i;
                this.pLL3FrequencySelection110ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x40) >> 6;
                ++i;
                this.pLL3FrequencySelection101ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x20) >> 5;
                ++i;
                this.pLL3FrequencySelection100ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x10) >> 4;
                ++i;
                this.pLL3FrequencySelection011ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x08) >> 3;
                ++i;
                this.pLL3FrequencySelection010ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x04) >> 2;
                ++i;
                this.pLL3FrequencySelection001ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x02) >> 1;
                ++i;
                this.pLL3FrequencySelection000ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x01);
                ++i;

                // Register 52 uses the inverted mapping for bits 7 and 6 and direct 0-to-3 indices
                // for the three 2-bit fields.
                DevSelectForm.memory.ReadRegisterFromMemory(52, ref directRegisterValue0);
                if (((directRegisterValue0 & 128) >> 7) == 1) this.mUX3ComboBox.SelectedIndex = 0;
                else this.mUX3ComboBox.SelectedIndex = 1;
                ++i;
                if (((directRegisterValue0 & 64) >> 6) == 1) this.m6ComboBox.SelectedIndex = 0;
                else this.m6ComboBox.SelectedIndex = 1;
                ++i;
                this.m7ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x30) >> 4;
                ++i;
                this.y6Y7_ST1ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0xC) >> 2;
                ++i;
                this.y6Y7_ST0ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x03);
                ++i;

                // Register 53 gives one bit per output state combo, in the same order as registers
                // 21 and 37.
                DevSelectForm.memory.ReadRegisterFromMemory(53, ref directRegisterValue0);
                this.pLL3OutputStateDefinition111ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x80) >> 7;
                ++i;
                this.pLL3OutputStateDefinition110ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x40) >> 6;
                ++i;
                this.pLL3OutputStateDefinition101ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x20) >> 5;
                ++i;
                this.pLL3OutputStateDefinition100ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x10) >> 4;
                ++i;
                this.pLL3OutputStateDefinition011ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x08) >> 3;
                ++i;
                this.pLL3OutputStateDefinition010ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x04) >> 2;
                ++i;
                this.pLL3OutputStateDefinition001ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x02) >> 1;
                ++i;
                this.pLL3OutputStateDefinition000ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x01);
                ++i;

                // Register 54 supplies the combo from bit 7 and the divider from bits 6-0.
                // Register 55 supplies only a 7-bit divider.
                DevSelectForm.memory.ReadRegisterFromMemory(54, ref directRegisterValue0);
                this.sSC3DComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x80) >> 7;
                ++i;
                this.pDiv6TextBox.Text = Convert.ToString(directRegisterValue0 & 0x7F);

                DevSelectForm.memory.ReadRegisterFromMemory(55, ref directRegisterValue0);
                this.pDiv7TextBox.Text = Convert.ToString(directRegisterValue0 & 0x7F);

                // Registers 56 to 59 follow the N, R, Q, P and combo packing. The largest R from
                // full bytes is 15 × 32 + 31 = 511.
                DevSelectForm.memory.ReadRegisterFromMemory(56, ref directRegisterValue0);
                DevSelectForm.memory.ReadRegisterFromMemory(57, ref directRegisterValue1);
                this.pLL3N0TextBox.Text = Convert.ToString((directRegisterValue0 << 4) + ((directRegisterValue1 & 0xF0) >> 4));
                DevSelectForm.memory.ReadRegisterFromMemory(58, ref directRegisterValue0);
                this.pLL3R0TextBox.Text = Convert.ToString(((directRegisterValue1 & 0x0F) << 5) + ((directRegisterValue0 & 0xF8) >> 3));
                DevSelectForm.memory.ReadRegisterFromMemory(59, ref directRegisterValue1);
                this.pLL3Q0TextBox.Text = Convert.ToString(((directRegisterValue0 & 0x07) << 3) + ((directRegisterValue1 & 0xE0) >> 5));
                this.pLL3P0TextBox.Text = Convert.ToString(((directRegisterValue1 & 0x1C) >> 2));
                this.fVCO3_0ComboBox.SelectedIndex = (int)(directRegisterValue1 & 0x3);
                ++i;

                // Registers 60 to 63 give the block's second set. The largest Q is 7 × 8 + 7 = 63
                // and the largest P is 7.
                DevSelectForm.memory.ReadRegisterFromMemory(60, ref directRegisterValue0);
                DevSelectForm.memory.ReadRegisterFromMemory(61, ref directRegisterValue1);
                this.pLL3N1TextBox.Text = Convert.ToString((directRegisterValue0 << 4) + ((directRegisterValue1 & 0xF0) >> 4));
                DevSelectForm.memory.ReadRegisterFromMemory(62, ref directRegisterValue0);
                this.pLL3R1TextBox.Text = Convert.ToString(((directRegisterValue1 & 0x0F) << 5) + ((directRegisterValue0 & 0xF8) >> 3));
                DevSelectForm.memory.ReadRegisterFromMemory(63, ref directRegisterValue1);
                this.pLL3Q1TextBox.Text = Convert.ToString(((directRegisterValue0 & 0x07) << 3) + ((directRegisterValue1 & 0xE0) >> 5));
                this.pLL3P1TextBox.Text = Convert.ToString(((directRegisterValue1 & 0x1C) >> 2));
                this.fVCO3_1ComboBox.SelectedIndex = (int)(directRegisterValue1 & 0x3);
                ++i;

                // The fourth and last block covers registers 64 to 79. Registers 7 to 15 are never
                // read by this method.
                DevSelectForm.memory.ReadRegisterFromMemory(64, ref directRegisterValue0);
                this.pLL4SSCSelection111ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0xE0) >> 5;
                ++i;
                this.pLL4SSCSelection110ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x1C) >> 2;
                ++i;
                DevSelectForm.memory.ReadRegisterFromMemory(65, ref directRegisterValue1);
                // This straddle takes bits 1-0 of register 64 as its high bits and bit 7 of
                // register 65 as its low bit.
                this.pLL4SSCSelection101ComboBox.SelectedIndex = (int)(((directRegisterValue0 & 0x03) << 1) + ((directRegisterValue1 & 0x80) >> 7));
                ++i;
                DevSelectForm.memory.ReadRegisterFromMemory(65, ref directRegisterValue0);
                this.pLL4SSCSelection100ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x70) >> 4;
                ++i;
                this.pLL4SSCSelection011ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x0E) >> 1;
                ++i;
                DevSelectForm.memory.ReadRegisterFromMemory(66, ref directRegisterValue1);
                this.pLL4SSCSelection010ComboBox.SelectedIndex = (int)(((directRegisterValue0 & 0x01) << 2) + ((directRegisterValue1 & 0xC0) >> 6));
                ++i;
                // Register 66 is reread into directRegisterValue0 for the 001 and 000 fields after
                // supplying bits 7-6 to the 010 straddle.
                DevSelectForm.memory.ReadRegisterFromMemory(66, ref directRegisterValue0);
                this.pLL4SSCSelection001ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x38) >> 3;
                ++i;
                this.pLL4SSCSelection000ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x07);
                ++i;

                // Register 67 holds eight one-bit frequency selections, with bit 7 for 111 down to
                // bit 0 for 000.
                DevSelectForm.memory.ReadRegisterFromMemory(67, ref directRegisterValue0);
                this.pLL4FrequencySelection111ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x80) >> 7;
                ++i;
                this.pLL4FrequencySelection110ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x40) >> 6;
                ++i;
                this.pLL4FrequencySelection101ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x20) >> 5;
                ++i;
                this.pLL4FrequencySelection100ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x10) >> 4;
                ++i;
                this.pLL4FrequencySelection011ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x08) >> 3;
                ++i;
                this.pLL4FrequencySelection010ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x04) >> 2;
                ++i;
                this.pLL4FrequencySelection001ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x02) >> 1;
                ++i;
                this.pLL4FrequencySelection000ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x01);
                ++i;

                // Register 68 decodes like registers 20, 36 and 52. With 0x80, MUX4 gets index 0
                // and m8 gets index 1.
                DevSelectForm.memory.ReadRegisterFromMemory(68, ref directRegisterValue0);
                if (((directRegisterValue0 & 128) >> 7) == 1) this.mUX4ComboBox.SelectedIndex = 0;
                else this.mUX4ComboBox.SelectedIndex = 1;
                ++i;
                if (((directRegisterValue0 & 64) >> 6) == 1) this.m8ComboBox.SelectedIndex = 0;
                else this.m8ComboBox.SelectedIndex = 1;
                ++i;
                this.m9ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x30) >> 4;
                ++i;
                this.y8Y9_ST1ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0xC) >> 2;
                ++i;
                this.y8Y9_ST0ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x03);
                ++i;

                // Register 69 gives one bit per output state combo. With 0xF0, the combos from 111
                // down to 100 get index 1.
                DevSelectForm.memory.ReadRegisterFromMemory(69, ref directRegisterValue0);
                this.pLL4OutputStateDefinition111ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x80) >> 7;
                ++i;
                this.pLL4OutputStateDefinition110ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x40) >> 6;
                ++i;
                this.pLL4OutputStateDefinition101ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x20) >> 5;
                ++i;
                this.pLL4OutputStateDefinition100ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x10) >> 4;
                ++i;
                this.pLL4OutputStateDefinition011ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x08) >> 3;
                ++i;
                this.pLL4OutputStateDefinition010ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x04) >> 2;
                ++i;
                this.pLL4OutputStateDefinition001ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x02) >> 1;
                ++i;
                this.pLL4OutputStateDefinition000ComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x01);
                ++i;

                // Register 70 feeds the combo from bit 7 and the divider from bits 6-0. Register
                // 71 supplies only a 7-bit divider.
                DevSelectForm.memory.ReadRegisterFromMemory(70, ref directRegisterValue0);
                this.sSC4DComboBox.SelectedIndex = (int)(directRegisterValue0 & 0x80) >> 7;
                ++i;
                this.pDiv8TextBox.Text = Convert.ToString(directRegisterValue0 & 0x7F);

                DevSelectForm.memory.ReadRegisterFromMemory(71, ref directRegisterValue0);
                this.pDiv9TextBox.Text = Convert.ToString(directRegisterValue0 & 0x7F);

                // Registers 72 to 75 hold the first N, R, Q, P and combo values of this block,
                // read in alternating order like every other block.
                DevSelectForm.memory.ReadRegisterFromMemory(72, ref directRegisterValue0);
                DevSelectForm.memory.ReadRegisterFromMemory(73, ref directRegisterValue1);
                this.pLL4N0TextBox.Text = Convert.ToString((directRegisterValue0 << 4) + ((directRegisterValue1 & 0xF0) >> 4));
                DevSelectForm.memory.ReadRegisterFromMemory(74, ref directRegisterValue0);
                this.pLL4R0TextBox.Text = Convert.ToString(((directRegisterValue1 & 0x0F) << 5) + ((directRegisterValue0 & 0xF8) >> 3));
                DevSelectForm.memory.ReadRegisterFromMemory(75, ref directRegisterValue1);
                this.pLL4Q0TextBox.Text = Convert.ToString(((directRegisterValue0 & 0x07) << 3) + ((directRegisterValue1 & 0xE0) >> 5));
                this.pLL4P0TextBox.Text = Convert.ToString(((directRegisterValue1 & 0x1C) >> 2));
                this.fVCO4_0ComboBox.SelectedIndex = (int)(directRegisterValue1 & 0x3);
                ++i;

                // Registers 76 to 79 give the final set. Once this step finishes, the try ends
                // with every control set.
                DevSelectForm.memory.ReadRegisterFromMemory(76, ref directRegisterValue0);
                DevSelectForm.memory.ReadRegisterFromMemory(77, ref directRegisterValue1);
                this.pLL4N1TextBox.Text = Convert.ToString((directRegisterValue0 << 4) + ((directRegisterValue1 & 0xF0) >> 4));
                DevSelectForm.memory.ReadRegisterFromMemory(78, ref directRegisterValue0);
                this.pLL4R1TextBox.Text = Convert.ToString(((directRegisterValue1 & 0x0F) << 5) + ((directRegisterValue0 & 0xF8) >> 3));
                DevSelectForm.memory.ReadRegisterFromMemory(79, ref directRegisterValue1);
                this.pLL4Q1TextBox.Text = Convert.ToString(((directRegisterValue0 & 0x07) << 3) + ((directRegisterValue1 & 0xE0) >> 5));
                this.pLL4P1TextBox.Text = Convert.ToString(((directRegisterValue1 & 0x1C) >> 2));
                this.fVCO4_1ComboBox.SelectedIndex = (int)(directRegisterValue1 & 0x3);
                ++i;

            }
            catch (Exception DirectRegistersEx)
            {
                // The dialog shows where the load stopped through i, along with the exception's
                // target site, source, stack trace, message and inner exception. The exception is
                // not rethrown, so the method returns normally once the dialog is dismissed.
                // Controls after the failing step keep their previous contents.
                MessageBox.Show("Method: LoadRegistersDirectForm()" + Environment.NewLine + Environment.NewLine + 
                    " IndexCounter = " + i.ToString() + Environment.NewLine + Environment.NewLine + 
                    " TargetSite = " + DirectRegistersEx.TargetSite + Environment.NewLine + Environment.NewLine + 
                    " Source = " + DirectRegistersEx.Source + Environment.NewLine + Environment.NewLine + 
                    " Stack Trace = " + DirectRegistersEx.StackTrace + Environment.NewLine + Environment.NewLine + 
                    " Message = " + DirectRegistersEx.Message + Environment.NewLine + Environment.NewLine + 
                    " Inner Exception = " + DirectRegistersEx.InnerException + Environment.NewLine + Environment.NewLine + 
                    " ToString = " + DirectRegistersEx.ToString(), 
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
    }
}
