/*
 * Shows the 80 device registers as five tabs of 16 rows, each row giving a register's value in hex
 * plus one indicator per bit. The constructor builds everything at once: for each register row it
 * places a caption and a read-only value box, and for each bit it places the matching Led from one
 * of five 16-by-8 tables onto the tab that owns it, with a header row of bit captions on every
 * tab. RefreshAllBits then reads values from the shared DevSelectForm.memory object, writing
 * register i into value box i and bit i of register j + 16*tab into Led [j, i] of that tab's
 * table. The tables, the control arrays and the tab pages share one numbering, so register n lives
 * on tab n / 16 at row n % 16. Closing the window only hides it, so the same instance and its
 * controls stay available for later refreshes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CDCE949Project
{
    public partial class BitsViewerForm : Form
    {
        /// <summary>
        /// One caption per register across all five tabs: index n is register n, placed on tab n /
        /// 16; the 80 slots equal five tabs times 16 rows.
        /// </summary>
        private Label[] registerLabel = new Label[80];
        /// <summary>
        /// Read-only hex value boxes indexed the same way as registerLabel; RefreshAllBits writes
        /// register i into slot i.
        /// </summary>
        private TextBox[] registerTextBox = new TextBox[80];
        /// <summary>
        /// Column headers, eight per tab for five tabs, so tab t uses slots 8*t to 8*t + 7 and slot
        /// 8*t + i reads "Bit" + i.
        /// </summary>
        private Label[] bitLabel = new Label[40];
        
        #region Declaration

        /// <summary>
        /// Indicator for each bit of registers 0 to 15, indexed [register row, bit number]; row 0
        /// column 0 holds "VID0", so column 0 is bit 0 even though it is drawn at the far right.
        /// Each Led gets three numbers and a caption; bits of one field mostly repeat the same
        /// three numbers, and rows 7 to 15 hold "Reserved" entries so every register still has
        /// eight indicators. These objects are created with the form and are the ones the
        /// constructor puts on the tab, so replacing an entry later would leave the new Led off the
        /// tab.
        /// </summary>
        private Led[,] generalConfigurationRegisterBit = new Led[16,8] {
                                                                {new Led(255, 128,128,"VID0"), new Led(255,128,128,"VID1"), new Led(255,128,128,"VID2"), new Led(255,128,128,"VID3"), new Led(255,169,128,"RID0"), new Led(255,169,128,"RID1"), new Led(255,169,128,"RID2"),  new Led(244, 255, 111,"E_EL")},
                                                                {new Led(244, 255, 111,"SLV_ADR0"), new Led(244,255,111,"SLV_ADR1"), new Led(255,128,128,"INCLK0"), new Led(255,128,128,"INCLK1"), new Led(255,128,255,"PWDN"), new Led(137,128,255,"EELOCK"), new Led(128,255,239,"EEPIP"),  new Led(132, 254, 129,"Reserved")},
                                                                {new Led(132, 254, 129,"Pdiv1.8"), new Led(132,254,129,"Pdiv1.9"), new Led(128,255,239,"Y1_ST0.0"), new Led(128,255,239,"Y1_ST0.1"), new Led(137,128,255,"Y1_ST1.0"), new Led(137,128,255,"Y1_ST1.1"), new Led(255,128,255,"SPICON"),  new Led(255,128,128,"M1")},
                                                                {new Led(132, 254, 129,"Pdiv1.0"), new Led(132,254,129,"Pdiv1.1"), new Led(132,254,129,"Pdiv1.2"), new Led(132,254,129,"Pdiv1.3"), new Led(132,254,129,"Pdiv1.4"), new Led(132,254,129,"Pdiv1.5"), new Led(132,254,129,"Pdiv1.6"),  new Led(132, 254, 129,"Pdiv1.7")},
                                                                {new Led(128,255,239,"Y1_0"), new Led(128,255,239,"Y1_1"), new Led(128,255,239,"Y1_2"), new Led(128,255,239,"Y1_3"), new Led(128,255,239,"Y1_4"), new Led(128,255,239,"Y1_5"), new Led(128,255,239,"Y1_6"),  new Led(128,255,239,"Y1_7")},
                                                                {new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(255,128,128,"CVSEL0"), new Led(255,128,128,"CVSEL1"), new Led(255,128,128,"CVSEL2"), new Led(255,128,128,"CVSEL3"),  new Led(255,128,128,"CVSEL4")},
                                                                {new Led(255,128,255,"EEWRITE"), new Led(255,169,128,"BCOUNT0"), new Led(255,169,128,"BCOUNT1"), new Led(255,169,128,"BCOUNT2"), new Led(255,169,128,"BCOUNT3"), new Led(255,169,128,"BCOUNT4"), new Led(255,169,128,"BCOUNT5"),  new Led(255,169,128,"BCOUNT6")},
                                                                {new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"),  new Led(137,128,255,"Reserved")},
                                                                {new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"),  new Led(137,128,255,"Reserved")},
                                                                {new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"),  new Led(137,128,255,"Reserved")},
                                                                {new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"),  new Led(137,128,255,"Reserved")},
                                                                {new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"),  new Led(137,128,255,"Reserved")},
                                                                {new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"),  new Led(137,128,255,"Reserved")},
                                                                {new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"),  new Led(137,128,255,"Reserved")},
                                                                {new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"),  new Led(137,128,255,"Reserved")},
                                                                {new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"), new Led(137,128,255,"Reserved"),  new Led(137,128,255,"Reserved")},
                                                              };

        /// <summary>
        /// Bit indicators for registers 16 to 31 on the PLL1 tab, row j being register 16 + j.
        /// Multi-bit fields are split across rows in the order the captions show: the bits
        /// captioned PLL1_0N4 to PLL1_0N11 fill row 8, while PLL1_0N0 to PLL1_0N3 sit in bits 4 to
        /// 7 of row 9, so one field can span two registers.
        /// </summary>
        private Led[,] pll1ConfigurationRegisterBit = new Led[16,8]{
                                                                              {new Led(255,128,128,"SSC1_5.1"), new Led(255,128,128,"SSC1_5.2"), new Led(255,169,128,"SSC1_6.0"), new Led(255,169,128,"SSC1_6.1"), new Led(255,169,128,"SSC1_6.2"), new Led(255,128,128,"SSC1_7.0"), new Led(255,128,128,"SSC1_7.1"),  new Led(255,128,128,"SSC1_7.2")},
                                                                              {new Led(255,169,128,"SSC1_2.2"), new Led(255,128,128,"SSC1_3.0"), new Led(255,128,128,"SSC1_3.1"), new Led(255,128,128,"SSC1_3.2"), new Led(255,169,128,"SSC1_4.0"), new Led(255,169,128,"SSC1_4.1"), new Led(255,169,128,"SSC1_4.2"),  new Led(255,128,128,"SSC1_5.0")},
															  {new Led(255,169,128,"SSC1_0.0"), new Led(255,169,128,"SSC1_0.1"), new Led(255,169,128,"SSC1_0.2"), new Led(255,128,128,"SSC1_1.0"), new Led(255,128,128,"SSC1_1.1"), new Led(255,128,128,"SSC1_1.2"), new Led(255,169,128,"SSC1_2.0"),  new Led(255,169,128,"SSC1_2.1")},
															  {new Led(244,255,111,"FS1_0"), new Led(244,255,111,"FS1_1"), new Led(244,255,111,"FS1_2"), new Led(244,255,111,"FS1_3"), new Led(244,255,111,"FS1_4"), new Led(244,255,111,"FS1_5"), new Led(244,255,111,"FS1_6"),  new Led(244,255,111,"FS1_7")},
															  {new Led(128,255,239,"Y2Y3_ST0.0"), new Led(128,255,239,"Y2Y3_ST0.1"), new Led(137,128,255,"Y2Y3_ST1.0"), new Led(137,128,255,"Y2Y3_ST1.1"), new Led(255,128,128,"M3.0"), new Led(255,128,128,"M3.1"), new Led(255,169,128,"M2"),  new Led(255,128,255,"MUX1")},
															  {new Led(132,254,129,"Y2Y3_0"), new Led(132,254,129,"Y2Y3_1"), new Led(132,254,129,"Y2Y3_2"), new Led(132,254,129,"Y2Y3_3"), new Led(132,254,129,"Y2Y3_4"), new Led(132,254,129,"Y2Y3_5"), new Led(132,254,129,"Y2Y3_6"),  new Led(132,254,129,"Y2Y3_7")},
															  {new Led(244,255,111,"Pdiv2.0"), new Led(244,255,111,"Pdiv2.1"), new Led(244,255,111,"Pdiv2.2"), new Led(244,255,111,"Pdiv2.3"), new Led(244,255,111,"Pdiv2.4"), new Led(244,255,111,"Pdiv2.5"), new Led(244,255,111,"Pdiv2.6"),  new Led(255,128,128,"SSC1DC")},
                                                              {new Led(255,169,128,"Pdiv3.0"), new Led(255,169,128,"Pdiv3.1"), new Led(255,169,128,"Pdiv3.2"), new Led(255,169,128,"Pdiv3.3"), new Led(255,169,128,"Pdiv3.4"), new Led(255,169,128,"Pdiv3.5"), new Led(255,169,128,"Pdiv3.6"),  new Led(137,128,255,"Reserved")},											   
                                                              {new Led(255,128,128,"PLL1_0N4"), new Led(255,128,128,"PLL1_0N5"),new Led(255,128,128,"PLL1_0N6"), new Led(255,128,128,"PLL1_0N7"), new Led(255,128,128,"PLL1_0N8"), new Led(255,128,128,"PLL1_0N9"), new Led(255,128,128,"PLL1_0N10"),  new Led(255,128,128,"PLL1_0N11")},
                                                              {new Led(255,128,255,"PLL1_0R5"), new Led(255,128,255,"PLL1_0R6"),new Led(255,128,255,"PLL1_0R7"), new Led(255,128,255,"PLL1_0R8"), new Led(255,128,128,"PLL1_0N0"), new Led(255,128,128,"PLL1_0N1"), new Led(255,128,128,"PLL1_0N2"),  new Led(255,128,128,"PLL1_0N3")},
                                                              {new Led(137,128,255,"PLL1_0Q3"), new Led(137,128,255,"PLL1_0Q4"),new Led(137,128,255,"PLL1_0Q5"), new Led(255,128,255,"PLL1_0R0"), new Led(255,128,255,"PLL1_0R1"), new Led(255,128,255,"PLL1_0R2"), new Led(255,128,255,"PLL1_0R3"),  new Led(255,128,255,"PLL1_0R4")},
                                                              {new Led(244,255,111,"VCO1_0RG0"), new Led(244,255,111,"VCO1_0RG1"),new Led(132,254,129,"PLL1_0P0"), new Led(132,254,129,"PLL1_0P1"), new Led(132,254,129,"PLL1_0P2"), new Led(137,128,255,"PLL1_0Q0"), new Led(137,128,255,"PLL1_0Q1"),  new Led(137,128,255,"PLL1_0Q2")},
                                                              {new Led(255,128,128,"PLL1_1N4"), new Led(255,128,128,"PLL1_1N5"),new Led(255,128,128,"PLL1_1N6"), new Led(255,128,128,"PLL1_1N7"), new Led(255,128,128,"PLL1_1N8"), new Led(255,128,128,"PLL1_1N9"), new Led(255,128,128,"PLL1_1N10"),  new Led(255,128,128,"PLL1_1N11")},
                                                              {new Led(255,128,255,"PLL1_1R5"), new Led(255,128,255,"PLL1_1R6"),new Led(255,128,255,"PLL1_1R7"), new Led(255,128,255,"PLL1_1R8"), new Led(255,128,128,"PLL1_1N0"), new Led(255,128,128,"PLL1_1N1"), new Led(255,128,128,"PLL1_1N2"),  new Led(255,128,128,"PLL1_1N3")},
                                                              {new Led(137,128,255,"PLL1_1Q3"), new Led(137,128,255,"PLL1_1Q4"),new Led(137,128,255,"PLL1_1Q5"), new Led(255,128,255,"PLL1_1R0"), new Led(255,128,255,"PLL1_1R1"), new Led(255,128,255,"PLL1_1R2"), new Led(255,128,255,"PLL1_1R3"),  new Led(255,128,255,"PLL1_1R4")},
                                                              {new Led(244,255,111,"VCO1_1RG0"), new Led(244,255,111,"VCO1_1RG1"),new Led(132,254,129,"PLL1_1P0"), new Led(132,254,129,"PLL1_1P1"), new Led(132,254,129,"PLL1_1P2"), new Led(137,128,255,"PLL1_1Q0"), new Led(137,128,255,"PLL1_1Q1"),  new Led(137,128,255,"PLL1_1Q2")},
                                                                  
                                                               };

        /// <summary>
        /// Same layout as the PLL1 table, shifted to registers 32 to 47 for the PLL2 tab; only the
        /// numbers in the captions differ, so a layout change in one PLL table has to be mirrored
        /// in the other three to keep the tabs consistent.
        /// </summary>
        private Led[,] pll2ConfigurationRegisterBit = new Led[16,8]{
                                                                              {new Led(255,128,128,"SSC2_5.1"), new Led(255,128,128,"SSC2_5.2"), new Led(255,169,128,"SSC2_6.0"), new Led(255,169,128,"SSC2_6.1"), new Led(255,169,128,"SSC2_6.2"), new Led(255,128,128,"SSC2_7.0"), new Led(255,128,128,"SSC2_7.1"),  new Led(255,128,128,"SSC2_7.2")},
                                                                              {new Led(255,169,128,"SSC2_2.2"), new Led(255,128,128,"SSC2_3.0"), new Led(255,128,128,"SSC2_3.1"), new Led(255,128,128,"SSC2_3.2"), new Led(255,169,128,"SSC2_4.0"), new Led(255,169,128,"SSC2_4.1"), new Led(255,169,128,"SSC2_4.2"),  new Led(255,128,128,"SSC2_5.0")},
															  {new Led(255,169,128,"SSC2_0.0"), new Led(255,169,128,"SSC2_0.1"), new Led(255,169,128,"SSC2_0.2"), new Led(255,128,128,"SSC2_1.0"), new Led(255,128,128,"SSC2_1.1"), new Led(255,128,128,"SSC2_1.2"), new Led(255,169,128,"SSC2_2.0"),  new Led(255,169,128,"SSC2_2.1")},
															  {new Led(244,255,111,"FS2_0"), new Led(244,255,111,"FS2_1"), new Led(244,255,111,"FS2_2"), new Led(244,255,111,"FS2_3"), new Led(244,255,111,"FS2_4"), new Led(244,255,111,"FS2_5"), new Led(244,255,111,"FS2_6"),  new Led(244,255,111,"FS2_7")},
															  {new Led(128,255,239,"Y4Y5_ST0.0"), new Led(128,255,239,"Y4Y5_ST0.1"), new Led(137,128,255,"Y4Y5_ST1.0"), new Led(137,128,255,"Y4Y5_ST1.1"), new Led(255,128,128,"M5.0"), new Led(255,128,128,"M5.1"), new Led(255,169,128,"M4"),  new Led(255,128,255,"MUX2")},
															  {new Led(132,254,129,"Y4Y5_0"), new Led(132,254,129,"Y4Y5_1"), new Led(132,254,129,"Y4Y5_2"), new Led(132,254,129,"Y4Y5_3"), new Led(132,254,129,"Y4Y5_4"), new Led(132,254,129,"Y4Y5_5"), new Led(132,254,129,"Y4Y5_6"),  new Led(132,254,129,"Y4Y5_7")},
															  {new Led(244,255,111,"Pdiv4.0"), new Led(244,255,111,"Pdiv4.1"), new Led(244,255,111,"Pdiv4.2"), new Led(244,255,111,"Pdiv4.3"), new Led(244,255,111,"Pdiv4.4"), new Led(244,255,111,"Pdiv4.5"), new Led(244,255,111,"Pdiv4.6"),  new Led(255,128,128,"SSC2DC")},
                                                              {new Led(255,169,128,"Pdiv5.0"), new Led(255,169,128,"Pdiv5.1"), new Led(255,169,128,"Pdiv5.2"), new Led(255,169,128,"Pdiv5.3"), new Led(255,169,128,"Pdiv5.4"), new Led(255,169,128,"Pdiv5.5"), new Led(255,169,128,"Pdiv5.6"),  new Led(137,128,255,"Reserved")},											   
                                                              {new Led(255,128,128,"PLL2_0N4"), new Led(255,128,128,"PLL2_0N5"),new Led(255,128,128,"PLL2_0N6"), new Led(255,128,128,"PLL2_0N7"), new Led(255,128,128,"PLL2_0N8"), new Led(255,128,128,"PLL2_0N9"), new Led(255,128,128,"PLL2_0N10"),  new Led(255,128,128,"PLL2_0N11")},
                                                              {new Led(255,128,255,"PLL2_0R5"), new Led(255,128,255,"PLL2_0R6"),new Led(255,128,255,"PLL2_0R7"), new Led(255,128,255,"PLL2_0R8"), new Led(255,128,128,"PLL2_0N0"), new Led(255,128,128,"PLL2_0N1"), new Led(255,128,128,"PLL2_0N2"),  new Led(255,128,128,"PLL2_0N3")},
                                                              {new Led(137,128,255,"PLL2_0Q3"), new Led(137,128,255,"PLL2_0Q4"),new Led(137,128,255,"PLL2_0Q5"), new Led(255,128,255,"PLL2_0R0"), new Led(255,128,255,"PLL2_0R1"), new Led(255,128,255,"PLL2_0R2"), new Led(255,128,255,"PLL2_0R3"),  new Led(255,128,255,"PLL2_0R4")},
                                                              {new Led(244,255,111,"VCO2_0RG0"), new Led(244,255,111,"VCO2_0RG1"),new Led(132,254,129,"PLL2_0P0"), new Led(132,254,129,"PLL2_0P1"), new Led(132,254,129,"PLL2_0P2"), new Led(137,128,255,"PLL2_0Q0"), new Led(137,128,255,"PLL2_0Q1"),  new Led(137,128,255,"PLL2_0Q2")},
                                                              {new Led(255,128,128,"PLL2_1N4"), new Led(255,128,128,"PLL2_1N5"),new Led(255,128,128,"PLL2_1N6"), new Led(255,128,128,"PLL2_1N7"), new Led(255,128,128,"PLL2_1N8"), new Led(255,128,128,"PLL2_1N9"), new Led(255,128,128,"PLL2_1N10"),  new Led(255,128,128,"PLL2_1N11")},
                                                              {new Led(255,128,255,"PLL2_1R5"), new Led(255,128,255,"PLL2_1R6"),new Led(255,128,255,"PLL2_1R7"), new Led(255,128,255,"PLL2_1R8"), new Led(255,128,128,"PLL2_1N0"), new Led(255,128,128,"PLL2_1N1"), new Led(255,128,128,"PLL2_1N2"),  new Led(255,128,128,"PLL2_1N3")},
                                                              {new Led(137,128,255,"PLL2_1Q3"), new Led(137,128,255,"PLL2_1Q4"),new Led(137,128,255,"PLL2_1Q5"), new Led(255,128,255,"PLL2_1R0"), new Led(255,128,255,"PLL2_1R1"), new Led(255,128,255,"PLL2_1R2"), new Led(255,128,255,"PLL2_1R3"),  new Led(255,128,255,"PLL2_1R4")},
                                                              {new Led(244,255,111,"VCO2_1RG0"), new Led(244,255,111,"VCO2_1RG1"),new Led(132,254,129,"PLL2_1P0"), new Led(132,254,129,"PLL2_1P1"), new Led(132,254,129,"PLL2_1P2"), new Led(137,128,255,"PLL2_1Q0"), new Led(137,128,255,"PLL2_1Q1"),  new Led(137,128,255,"PLL2_1Q2")},
                                                                  
                                                               };
        
        /// <summary>
        /// Bit indicators for registers 48 to 63 on the PLL3 tab, row j being register 48 + j, with
        /// the same field positions as the other PLL tables.
        /// </summary>
        private Led[,] pll3ConfigurationRegisterBit = new Led[16,8]{
                                                                              {new Led(255,128,128,"SSC3_5.1"), new Led(255,128,128,"SSC3_5.2"), new Led(255,169,128,"SSC3_6.0"), new Led(255,169,128,"SSC3_6.1"), new Led(255,169,128,"SSC3_6.2"), new Led(255,128,128,"SSC3_7.0"), new Led(255,128,128,"SSC3_7.1"),  new Led(255,128,128,"SSC3_7.2")},
                                                                              {new Led(255,169,128,"SSC3_2.2"), new Led(255,128,128,"SSC3_3.0"), new Led(255,128,128,"SSC3_3.1"), new Led(255,128,128,"SSC3_3.2"), new Led(255,169,128,"SSC3_4.0"), new Led(255,169,128,"SSC3_4.1"), new Led(255,169,128,"SSC3_4.2"),  new Led(255,128,128,"SSC3_5.0")},
															  {new Led(255,169,128,"SSC3_0.0"), new Led(255,169,128,"SSC3_0.1"), new Led(255,169,128,"SSC3_0.2"), new Led(255,128,128,"SSC3_1.0"), new Led(255,128,128,"SSC3_1.1"), new Led(255,128,128,"SSC3_1.2"), new Led(255,169,128,"SSC3_2.0"),  new Led(255,169,128,"SSC3_2.1")},
															  {new Led(244,255,111,"FS3_0"), new Led(244,255,111,"FS3_1"), new Led(244,255,111,"FS3_2"), new Led(244,255,111,"FS3_3"), new Led(244,255,111,"FS3_4"), new Led(244,255,111,"FS3_5"), new Led(244,255,111,"FS3_6"),  new Led(244,255,111,"FS3_7")},
															  {new Led(128,255,239,"Y6Y7_ST0.0"), new Led(128,255,239,"Y6Y7_ST0.1"), new Led(137,128,255,"Y6Y7_ST1.0"), new Led(137,128,255,"Y6Y7_ST1.1"), new Led(255,128,128,"M7.0"), new Led(255,128,128,"M7.1"), new Led(255,169,128,"M6"),  new Led(255,128,255,"MUX3")},
															  {new Led(132,254,129,"Y6Y7_0"), new Led(132,254,129,"Y6Y7_1"), new Led(132,254,129,"Y6Y7_2"), new Led(132,254,129,"Y6Y7_3"), new Led(132,254,129,"Y6Y7_4"), new Led(132,254,129,"Y6Y7_5"), new Led(132,254,129,"Y6Y7_6"),  new Led(132,254,129,"Y6Y7_7")},
															  {new Led(244,255,111,"Pdiv6.0"), new Led(244,255,111,"Pdiv6.1"), new Led(244,255,111,"Pdiv6.2"), new Led(244,255,111,"Pdiv6.3"), new Led(244,255,111,"Pdiv6.4"), new Led(244,255,111,"Pdiv6.5"), new Led(244,255,111,"Pdiv6.6"),  new Led(255,128,128,"SSC3DC")},
                                                              {new Led(255,169,128,"Pdiv7.0"), new Led(255,169,128,"Pdiv7.1"), new Led(255,169,128,"Pdiv7.2"), new Led(255,169,128,"Pdiv7.3"), new Led(255,169,128,"Pdiv7.4"), new Led(255,169,128,"Pdiv7.5"), new Led(255,169,128,"Pdiv7.6"),  new Led(137,128,255,"Reserved")},											   
                                                              {new Led(255,128,128,"PLL3_0N4"), new Led(255,128,128,"PLL3_0N5"),new Led(255,128,128,"PLL3_0N6"), new Led(255,128,128,"PLL3_0N7"), new Led(255,128,128,"PLL3_0N8"), new Led(255,128,128,"PLL3_0N9"), new Led(255,128,128,"PLL3_0N10"),  new Led(255,128,128,"PLL3_0N11")},
                                                              {new Led(255,128,255,"PLL3_0R5"), new Led(255,128,255,"PLL3_0R6"),new Led(255,128,255,"PLL3_0R7"), new Led(255,128,255,"PLL3_0R8"), new Led(255,128,128,"PLL3_0N0"), new Led(255,128,128,"PLL3_0N1"), new Led(255,128,128,"PLL3_0N2"),  new Led(255,128,128,"PLL3_0N3")},
                                                              {new Led(137,128,255,"PLL3_0Q3"), new Led(137,128,255,"PLL3_0Q4"),new Led(137,128,255,"PLL3_0Q5"), new Led(255,128,255,"PLL3_0R0"), new Led(255,128,255,"PLL3_0R1"), new Led(255,128,255,"PLL3_0R2"), new Led(255,128,255,"PLL3_0R3"),  new Led(255,128,255,"PLL3_0R4")},
                                                              {new Led(244,255,111,"VCO3_0RG0"), new Led(244,255,111,"VCO3_0RG1"),new Led(132,254,129,"PLL3_0P0"), new Led(132,254,129,"PLL3_0P1"), new Led(132,254,129,"PLL3_0P2"), new Led(137,128,255,"PLL3_0Q0"), new Led(137,128,255,"PLL3_0Q1"),  new Led(137,128,255,"PLL3_0Q2")},
                                                              {new Led(255,128,128,"PLL3_1N4"), new Led(255,128,128,"PLL3_1N5"),new Led(255,128,128,"PLL3_1N6"), new Led(255,128,128,"PLL3_1N7"), new Led(255,128,128,"PLL3_1N8"), new Led(255,128,128,"PLL3_1N9"), new Led(255,128,128,"PLL3_1N10"),  new Led(255,128,128,"PLL3_1N11")},
                                                              {new Led(255,128,255,"PLL3_1R5"), new Led(255,128,255,"PLL3_1R6"),new Led(255,128,255,"PLL3_1R7"), new Led(255,128,255,"PLL3_1R8"), new Led(255,128,128,"PLL3_1N0"), new Led(255,128,128,"PLL3_1N1"), new Led(255,128,128,"PLL3_1N2"),  new Led(255,128,128,"PLL3_1N3")},
                                                              {new Led(137,128,255,"PLL3_1Q3"), new Led(137,128,255,"PLL3_1Q4"),new Led(137,128,255,"PLL3_1Q5"), new Led(255,128,255,"PLL3_1R0"), new Led(255,128,255,"PLL3_1R1"), new Led(255,128,255,"PLL3_1R2"), new Led(255,128,255,"PLL3_1R3"),  new Led(255,128,255,"PLL3_1R4")},
                                                              {new Led(244,255,111,"VCO3_1RG0"), new Led(244,255,111,"VCO3_1RG1"),new Led(132,254,129,"PLL3_1P0"), new Led(132,254,129,"PLL3_1P1"), new Led(132,254,129,"PLL3_1P2"), new Led(137,128,255,"PLL3_1Q0"), new Led(137,128,255,"PLL3_1Q1"),  new Led(137,128,255,"PLL3_1Q2")},
                                                                  
                                                               };

        /// <summary>
        /// Bit indicators for registers 64 to 79 on the PLL4 tab; this is the last table, so the h
        /// value of 4 in RefreshAllBits and the top index 79 of the register arrays both land here.
        /// </summary>
        private Led[,] pll4ConfigurationRegisterBit = new Led[16,8]{
                                                                              {new Led(255,128,128,"SSC4_5.1"), new Led(255,128,128,"SSC4_5.2"), new Led(255,169,128,"SSC4_6.0"), new Led(255,169,128,"SSC4_6.1"), new Led(255,169,128,"SSC4_6.2"), new Led(255,128,128,"SSC4_7.0"), new Led(255,128,128,"SSC4_7.1"),  new Led(255,128,128,"SSC4_7.2")},
                                                                              {new Led(255,169,128,"SSC4_2.2"), new Led(255,128,128,"SSC4_3.0"), new Led(255,128,128,"SSC4_3.1"), new Led(255,128,128,"SSC4_3.2"), new Led(255,169,128,"SSC4_4.0"), new Led(255,169,128,"SSC4_4.1"), new Led(255,169,128,"SSC4_4.2"),  new Led(255,128,128,"SSC4_5.0")},
															  {new Led(255,169,128,"SSC4_0.0"), new Led(255,169,128,"SSC4_0.1"), new Led(255,169,128,"SSC4_0.2"), new Led(255,128,128,"SSC4_1.0"), new Led(255,128,128,"SSC4_1.1"), new Led(255,128,128,"SSC4_1.2"), new Led(255,169,128,"SSC4_2.0"),  new Led(255,169,128,"SSC4_2.1")},
															  {new Led(244,255,111,"FS4_0"), new Led(244,255,111,"FS4_1"), new Led(244,255,111,"FS4_2"), new Led(244,255,111,"FS4_3"), new Led(244,255,111,"FS4_4"), new Led(244,255,111,"FS4_5"), new Led(244,255,111,"FS4_6"),  new Led(244,255,111,"FS4_7")},
															  {new Led(128,255,239,"Y8Y9_ST0.0"), new Led(128,255,239,"Y8Y9_ST0.1"), new Led(137,128,255,"Y8Y9_ST1.0"), new Led(137,128,255,"Y8Y9_ST1.1"), new Led(255,128,128,"M9.0"), new Led(255,128,128,"M9.1"), new Led(255,169,128,"M8"),  new Led(255,128,255,"MUX4")},
															  {new Led(132,254,129,"Y8Y9_0"), new Led(132,254,129,"Y8Y9_1"), new Led(132,254,129,"Y8Y9_2"), new Led(132,254,129,"Y8Y9_3"), new Led(132,254,129,"Y8Y9_4"), new Led(132,254,129,"Y8Y9_5"), new Led(132,254,129,"Y8Y9_6"),  new Led(132,254,129,"Y8Y9_7")},
															  {new Led(244,255,111,"Pdiv8.0"), new Led(244,255,111,"Pdiv8.1"), new Led(244,255,111,"Pdiv8.2"), new Led(244,255,111,"Pdiv8.3"), new Led(244,255,111,"Pdiv8.4"), new Led(244,255,111,"Pdiv8.5"), new Led(244,255,111,"Pdiv8.6"),  new Led(255,128,128,"SSC4DC")},
                                                              {new Led(255,169,128,"Pdiv9.0"), new Led(255,169,128,"Pdiv9.1"), new Led(255,169,128,"Pdiv9.2"), new Led(255,169,128,"Pdiv9.3"), new Led(255,169,128,"Pdiv9.4"), new Led(255,169,128,"Pdiv9.5"), new Led(255,169,128,"Pdiv9.6"),  new Led(137,128,255,"Reserved")},											   
                                                              {new Led(255,128,128,"PLL4_0N4"), new Led(255,128,128,"PLL4_0N5"),new Led(255,128,128,"PLL4_0N6"), new Led(255,128,128,"PLL4_0N7"), new Led(255,128,128,"PLL4_0N8"), new Led(255,128,128,"PLL4_0N9"), new Led(255,128,128,"PLL4_0N10"),  new Led(255,128,128,"PLL4_0N11")},
                                                              {new Led(255,128,255,"PLL4_0R5"), new Led(255,128,255,"PLL4_0R6"),new Led(255,128,255,"PLL4_0R7"), new Led(255,128,255,"PLL4_0R8"), new Led(255,128,128,"PLL4_0N0"), new Led(255,128,128,"PLL4_0N1"), new Led(255,128,128,"PLL4_0N2"),  new Led(255,128,128,"PLL4_0N3")},
                                                              {new Led(137,128,255,"PLL4_0Q3"), new Led(137,128,255,"PLL4_0Q4"),new Led(137,128,255,"PLL4_0Q5"), new Led(255,128,255,"PLL4_0R0"), new Led(255,128,255,"PLL4_0R1"), new Led(255,128,255,"PLL4_0R2"), new Led(255,128,255,"PLL4_0R3"),  new Led(255,128,255,"PLL4_0R4")},
                                                              {new Led(244,255,111,"VCO4_0RG0"), new Led(244,255,111,"VCO4_0RG1"),new Led(132,254,129,"PLL4_0P0"), new Led(132,254,129,"PLL4_0P1"), new Led(132,254,129,"PLL4_0P2"), new Led(137,128,255,"PLL4_0Q0"), new Led(137,128,255,"PLL4_0Q1"),  new Led(137,128,255,"PLL4_0Q2")},
                                                              {new Led(255,128,128,"PLL4_1N4"), new Led(255,128,128,"PLL4_1N5"),new Led(255,128,128,"PLL4_1N6"), new Led(255,128,128,"PLL4_1N7"), new Led(255,128,128,"PLL4_1N8"), new Led(255,128,128,"PLL4_1N9"), new Led(255,128,128,"PLL4_1N10"),  new Led(255,128,128,"PLL4_1N11")},
                                                              {new Led(255,128,255,"PLL4_1R5"), new Led(255,128,255,"PLL4_1R6"),new Led(255,128,255,"PLL4_1R7"), new Led(255,128,255,"PLL4_1R8"), new Led(255,128,128,"PLL4_1N0"), new Led(255,128,128,"PLL4_1N1"), new Led(255,128,128,"PLL4_1N2"),  new Led(255,128,128,"PLL4_1N3")},
                                                              {new Led(137,128,255,"PLL4_1Q3"), new Led(137,128,255,"PLL4_1Q4"),new Led(137,128,255,"PLL4_1Q5"), new Led(255,128,255,"PLL4_1R0"), new Led(255,128,255,"PLL4_1R1"), new Led(255,128,255,"PLL4_1R2"), new Led(255,128,255,"PLL4_1R3"),  new Led(255,128,255,"PLL4_1R4")},
                                                              {new Led(244,255,111,"VCO4_1RG0"), new Led(244,255,111,"VCO4_1RG1"),new Led(132,254,129,"PLL4_1P0"), new Led(132,254,129,"PLL4_1P1"), new Led(132,254,129,"PLL4_1P2"), new Led(137,128,255,"PLL4_1Q0"), new Led(137,128,255,"PLL4_1Q1"),  new Led(137,128,255,"PLL4_1Q2")},
                                                                  
                                                               };
        #endregion

        /// <summary>
        /// Builds the whole view before the form is shown. The outer loop walks rows j from 0 to 15
        /// and in each pass creates the caption and value box for that row on all five tabs, then
        /// the inner loop places the row's eight Leds on each tab. The Led tables are already
        /// filled by their field initialisers, which run before this body, so they can be placed
        /// directly.
        /// </summary>
        public BitsViewerForm()
        {
            // Any exception raised while building the controls is caught below; the constructor
            // then returns normally and the form keeps only the controls added before the failure.
            try
            {
                #region Components
                
                // Must run first, because the loop adds controls to GRTabPage and the four PLL tab
                // pages, which are created here; running the loop earlier would dereference null
                // tab pages.
                InitializeComponent();
                #endregion
                // Row j maps to registers j, j + 16, j + 32, j + 48 and j + 64, one per tab; all
                // five tabs use the same y coordinates, so rows line up when switching tabs.
                for (int j = 0; j < 16; j++)
                {
                    // Caption for the general register of this row; for example j = 3 gives "Reg3"
                    // at y = 40 + 3 * 42 = 166, and every row sits 42 pixels below the previous
                    // one.
                    registerLabel[j] = new Label();
                    this.GRTabPage.Controls.Add(this.registerLabel[j]);
                    registerLabel[j].AutoSize = true;
                    registerLabel[j].Text = "Reg" + j;
                    registerLabel[j].Location = new Point(5, 40 + j * 42);
                    // The value box sits right of the caption at x = 45 and two pixels higher (38
                    // against 40); being read-only, its text changes only when RefreshAllBits
                    // writes it.
                    registerTextBox[j] = new TextBox();
                    this.GRTabPage.Controls.Add(this.registerTextBox[j]);
                    registerTextBox[j].Size = new Size(23, 20);
                    registerTextBox[j].Location = new Point(45, 38 + j * 42);
                    registerTextBox[j].ReadOnly = true;
                    // Same caption and value box for the PLL1 tab; the label uses the absolute
                    // register number, so row 0 of this tab reads "Reg16", not "Reg0".
                    registerLabel[j + 16] = new Label();
                    this.pLL1TabPage.Controls.Add(this.registerLabel[j + 16]);
                    registerLabel[j + 16].AutoSize = true;
                    registerLabel[j + 16].Text = "Reg" + (j + 16);
                    registerLabel[j + 16].Location = new Point(5, 40 + j * 42);
                    registerTextBox[j + 16] = new TextBox();
                    this.pLL1TabPage.Controls.Add(this.registerTextBox[j + 16]);
                    registerTextBox[j + 16].Size = new Size(23, 20);
                    registerTextBox[j + 16].Location = new Point(45, 38 + j * 42);
                    registerTextBox[j + 16].ReadOnly = true;
                    // PLL2 copy of the row, holding register j + 32 in slot j + 32 of both arrays.
                    registerLabel[j + 32] = new Label();
                    this.pLL2TabPage.Controls.Add(this.registerLabel[j + 32]);
                    registerLabel[j + 32].AutoSize = true;
                    registerLabel[j + 32].Text = "Reg" + (j + 32);
                    registerLabel[j + 32].Location = new Point(5, 40 + j * 42);
                    registerTextBox[j + 32] = new TextBox();
                    this.pLL2TabPage.Controls.Add(this.registerTextBox[j + 32]);
                    registerTextBox[j + 32].Size = new Size(23, 20);
                    registerTextBox[j + 32].Location = new Point(45, 38 + j * 42);
                    registerTextBox[j + 32].ReadOnly = true;
                    // PLL3 copy of the row, register j + 48.
                    registerLabel[j + 48] = new Label();
                    this.pLL3TabPage.Controls.Add(this.registerLabel[j + 48]);
                    registerLabel[j + 48].AutoSize = true;
                    registerLabel[j + 48].Text = "Reg" + (j + 48);
                    registerLabel[j + 48].Location = new Point(5, 40 + j * 42);
                    registerTextBox[j + 48] = new TextBox();
                    this.pLL3TabPage.Controls.Add(this.registerTextBox[j + 48]);
                    registerTextBox[j + 48].Size = new Size(23, 20);
                    registerTextBox[j + 48].Location = new Point(45, 38 + j * 42);
                    registerTextBox[j + 48].ReadOnly = true;
                    // PLL4 copy of the row, register j + 64; with j at most 15 this reaches slot
                    // 79, the last one in the 80-element arrays.
                    registerLabel[j + 64] = new Label();
                    this.pLL4TabPage.Controls.Add(this.registerLabel[j + 64]);
                    registerLabel[j + 64].AutoSize = true;
                    registerLabel[j + 64].Text = "Reg" + (j + 64);
                    registerLabel[j + 64].Location = new Point(5, 40 + j * 42);
                    registerTextBox[j + 64] = new TextBox();
                    this.pLL4TabPage.Controls.Add(this.registerTextBox[j + 64]);
                    registerTextBox[j + 64].Size = new Size(23, 20);
                    registerTextBox[j + 64].Location = new Point(45, 38 + j * 42);
                    registerTextBox[j + 64].ReadOnly = true;
                    // Inner loop over bit positions 0 to 7 of the current row.
                    for (int i = 0; i < 8; i++)
                    {
                        // Headers are built only in the first pass of the outer loop, so each tab
                        // gets exactly eight bit captions rather than one set per row.
                        if (j == 0)
                        {
                            // x = 43 + (7 - i + 1) * 69 puts bit 7 furthest left and bit 0
                            // furthest right, matching the digit order of the hex value; i = 7
                            // gives 112 and i = 0 gives 595. The y of 2 puts the headers above row
                            // 0, whose Leds start at y = 20.
                            bitLabel[i] = new Label();
                            this.GRTabPage.Controls.Add(this.bitLabel[i]);
                            bitLabel[i].AutoSize = true;
                            bitLabel[i].Text = "Bit" + i;
                            bitLabel[i].Location = new Point(43 + (7 - i + 1) * 69, 2);
                            // Slots i + 8 belong to the PLL1 tab; the caption still reads "Bit" +
                            // i because bit numbering restarts on every tab.
                            bitLabel[i + 8] = new Label();
                            this.pLL1TabPage.Controls.Add(this.bitLabel[i + 8]);
                            bitLabel[i + 8].AutoSize = true;
                            bitLabel[i + 8].Text = "Bit" + i;
                            bitLabel[i + 8].Location = new Point(43 + (7 - i + 1) * 69, 2);
                            // PLL2 headers in slots 16 to 23.
                            bitLabel[i + 16] = new Label();
                            this.pLL2TabPage.Controls.Add(this.bitLabel[i + 16]);
                            bitLabel[i + 16].AutoSize = true;
                            bitLabel[i + 16].Text = "Bit" + i;
                            bitLabel[i + 16].Location = new Point(43 + (7 - i + 1) * 69, 2);
                            // PLL3 headers in slots 24 to 31.
                            bitLabel[i + 24] = new Label();
                            this.pLL3TabPage.Controls.Add(this.bitLabel[i+24]);
                            bitLabel[i + 24].AutoSize = true;
                            bitLabel[i + 24].Text = "Bit" + i;
                            bitLabel[i + 24].Location = new Point(43 + (7 - i + 1) * 69, 2);
                            // PLL4 headers in slots 32 to 39, the last of the 40-element array.
                            bitLabel[i + 32] = new Label();
                            this.pLL4TabPage.Controls.Add(this.bitLabel[i + 32]);
                            bitLabel[i + 32].AutoSize = true;
                            bitLabel[i + 32].Text = "Bit" + i;
                            bitLabel[i + 32].Location = new Point(43 + (7 - i + 1) * 69, 2);
                        }
                        // Adding the Led to the tab makes it a child control there; Led [j, i]
                        // stands for bit i of the tab's row j.
                        this.GRTabPage.Controls.Add(this.generalConfigurationRegisterBit[j, i]);
                        // x = 20 + (8 - i) * 69 mirrors the header formula 23 pixels further left,
                        // so bit 7 lands at x = 89 and bit 0 at x = 572; y = 20 + j * 42 keeps the
                        // Led on the same 42-pixel row spacing as the register caption, 20 pixels
                        // above it.
                        generalConfigurationRegisterBit[j, i].Location = new Point(20 + (7 - i + 1) * 69, 20 + j * 42);
                        // The Led exposes its own text box; making it read-only keeps the
                        // indicators display-only on this form.
                        generalConfigurationRegisterBit[j, i].textBox.ReadOnly = true;
                        // The same placement is repeated for the four PLL tables, so a given row
                        // and bit sit at one screen position on every tab.
                        this.pLL1TabPage.Controls.Add(this.pll1ConfigurationRegisterBit[j, i]);
                        pll1ConfigurationRegisterBit[j, i].Location = new Point(20 + (7 - i + 1) * 69, 20 + j * 42);
                        pll1ConfigurationRegisterBit[j, i].textBox.ReadOnly = true;
                        this.pLL2TabPage.Controls.Add(this.pll2ConfigurationRegisterBit[j, i]);
                        pll2ConfigurationRegisterBit[j, i].Location = new Point(20 + (7 - i + 1) * 69, 20 + j * 42);
                        pll2ConfigurationRegisterBit[j, i].textBox.ReadOnly = true;
                        this.pLL3TabPage.Controls.Add(this.pll3ConfigurationRegisterBit[j, i]);
                        pll3ConfigurationRegisterBit[j, i].Location = new Point(20 + (7 - i + 1) * 69, 20 + j * 42);
                        pll3ConfigurationRegisterBit[j, i].textBox.ReadOnly = true;
                        this.pLL4TabPage.Controls.Add(this.pll4ConfigurationRegisterBit[j, i]);
                        pll4ConfigurationRegisterBit[j, i].Location = new Point(20 + (7 - i + 1) * 69, 20 + j * 42);
                        pll4ConfigurationRegisterBit[j, i].textBox.ReadOnly = true;
                    }
                }
                
            }
            catch
            {
                // Reports the failure and lets the constructor finish, so the caller still
                // receives a form object.
                MessageBox.Show("ClockPro GUI - BitViewer Form Contructor FAILED");
            }

        }

        /// <summary>
        /// Copies the current register contents from the shared DevSelectForm.memory object into
        /// the view. It changes WinForms controls, so it has to run on the thread that owns the
        /// form, and it relies on the constructor having filled every slot of the control arrays.
        /// Values are read per register for the hex boxes and then again per bit for the Leds, so
        /// the two passes issue their own reads.
        /// </summary>
        public void RefreshAllBits()
        {
            // Receives each bit through a ref argument; its starting value only matters if a read
            // leaves it untouched.
            bool mybit=true;
            // Receives each register value through a ref argument.
            UInt32 rvalue=0;

            // Registers 0 to 79 map one-to-one onto the 80 value boxes across the five tabs.
            for (int i = 0; i < 80; i++)
            {
                // The register number goes in by value and the value comes back in rvalue.
                DevSelectForm.memory.ReadRegisterFromMemory(i,ref rvalue);
                // Formats as upper-case hexadecimal without padding, so a value of 10 becomes "A"
                // before the next line adjusts it.
                registerTextBox[i].Text = rvalue.ToString("X");
                // Adds a leading zero for values below 0x10 so one-digit values show two digits;
                // 0xA is shown as "0A" while 0x3C stays "3C".
                if (rvalue < 0x10) registerTextBox[i].Text = "0" + registerTextBox[i].Text;
            }

            // Visits each row j and bit i once and, for each, updates that same position on all
            // five tabs.
            for (int j = 0; j < 16; j++)
                for (int i = 0; i < 8; i++)
                {
                    // h selects the tab: 0 is the general registers, 1 to 4 are PLL1 to PLL4, and
                    // register j + 16 * h is the one shown at row j of that tab.
                    for (int h = 0; h < 5; h++)
                    {
                        // Called with the bit number first and the register number second; for
                        // example j = 2, i = 6, h = 1 reads bit 6 of register 18, which is shown
                        // by the Led captioned "SSC1_2.0".
                        DevSelectForm.memory.ReadBitRegister(i, j+16*h, ref mybit);
                        // Picks the table for the current tab; each case passes the bit's state
                        // straight to ChangeStatus, true for a set bit and false otherwise.
                        switch (h)
                        {
                            // Register j on the general registers tab.
                            case 0:
                                if (mybit == true) generalConfigurationRegisterBit[j, i].ChangeStatus(true); else generalConfigurationRegisterBit[j, i].ChangeStatus(false);
                                break;
                            // Register j + 16 on the PLL1 tab.
                            case 1:
                                if (mybit == true) pll1ConfigurationRegisterBit[j, i].ChangeStatus(true); else pll1ConfigurationRegisterBit[j, i].ChangeStatus(false);
                                break;
                            // Register j + 32 on the PLL2 tab.
                            case 2:
                                if (mybit == true) pll2ConfigurationRegisterBit[j, i].ChangeStatus(true); else pll2ConfigurationRegisterBit[j, i].ChangeStatus(false);
                                break;
                            // Register j + 48 on the PLL3 tab.
                            case 3:
                                if (mybit == true) pll3ConfigurationRegisterBit[j, i].ChangeStatus(true); else pll3ConfigurationRegisterBit[j, i].ChangeStatus(false);
                                break;
                            // Register j + 64 on the PLL4 tab.
                            case 4:
                                if (mybit == true) pll4ConfigurationRegisterBit[j, i].ChangeStatus(true); else pll4ConfigurationRegisterBit[j, i].ChangeStatus(false);
                                break;
                        }
                    }
                }
        }

        /// <summary>
        /// Intercepts window messages so that closing the window does not end the form.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // 0x10 is the Win32 WM_CLOSE message, sent when the user closes the window from the
            // title bar or system menu; because it is not passed to the base class, the normal
            // close handling, including FormClosing and disposal, never runs.
            if (m.Msg == 0x10)
            {
                // Hiding keeps the form and all its controls alive, so the same instance can be
                // shown again and RefreshAllBits can still update it; every other message goes to
                // the default handling.
                this.Hide();
            }
            else
                base.WndProc(ref m);
        }
    }
}
