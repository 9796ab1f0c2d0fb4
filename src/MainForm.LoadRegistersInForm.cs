/*
 * Copies a device register image held in DevSelectForm.memory into the main form bit field by bit
 * field, then mirrors the output states into directRegisterForm. Registers 0 to 5 hold device-wide
 * fields, followed by four PLL blocks at 16-31, 32-47, 48-63 and 64-79 that share one layout
 * shifted by 16. ControlComboBox.SelectedIndex picks which of eight per-control bits or codes is
 * read, and the combos filled from those bits then pick which output fields and parameter set are
 * decoded next, so each combo must be set before the reads that depend on it. The fields
 * registerValue0, registerValue1 and bitValue are shared scratch.
 */
using System;
using System.Windows.Forms;

namespace CDCE949Project
{
public partial class MainForm : Form
{
public void LoadRegistersInForm()
{
// Per-PLL decode results: N, the M field, K and Q come from the registers, and m1 to m4 are
// computed from them. Each stays 0 when its PLL combo index is neither 0 nor 1, since then no
// parameter-set branch runs.
uint qVariable1 = 0;
uint m1 = 0;
uint nVariable1 = 0;
uint kVariable1 = 0;
uint mVariable1 = 0;
uint qVariable2 = 0;
uint m2 = 0;
uint nVariable2 = 0;
uint kVariable2 = 0;
uint mVariable2 = 0;
uint qVariable3 = 0;
uint m3 = 0;
uint nVariable3 = 0;
uint kVariable3 = 0;
uint mVariable3 = 0;
uint qVariable4 = 0;
uint m4 = 0;
uint nVariable4 = 0;
uint kVariable4 = 0;
uint mVariable4 = 0;

// Register 0: bits 0-3 go to the vendor box, bits 4-6 (0 to 7) to the revision box and bit 7 (0 or
// 1) to the die box, each shown as a decimal number. For example 0xA3 gives 3, 2 and 1.
DevSelectForm.memory.ReadRegisterFromMemory(0, ref registerValue0);
vendorTextBox.Text = Convert.ToString(registerValue0 & 0xF);
revisionTextBox.Text = Convert.ToString((registerValue0 & 0x70) >> 4);
dieIdentTextBox.Text = Convert.ToString((registerValue0 & 0x80) >> 7);

// Register 1: bits 0-1 are shown as the slave address (0 to 3), and bits 2-3 select the signal
// source below unless the wizard override applies.
DevSelectForm.memory.ReadRegisterFromMemory(1, ref registerValue0);
slaveAddressTextBox.Text = Convert.ToString(registerValue0 & 0x3);
//10/08/09 - modified for Wizard Decision Tree
if (wizardSelectFlag && Program.mainForm.crystalLoadComboBox.Enabled == false)
{
// When the wizard flag is set and the crystal load box is disabled, item 2 is forced and the
// register bits are ignored.
SignalSourceComboBox.SelectedIndex = 2;
}
else
{
// Bits 2-3 map straight to the item index, so 0x08 gives item 2; a value of 3 needs at least four
// items, because an out-of-range SelectedIndex throws ArgumentOutOfRangeException.
SignalSourceComboBox.SelectedIndex = (int)((registerValue0 & 0xC) >> 2);
}

// Bit 4 of register 1 drives the power-down check box; the ReadBitRegister calls in this method
// pass a bit position (4 to 7) first and a register number second.
DevSelectForm.memory.ReadBitRegister(4, 1, ref bitValue);
powerDownModeCheckBox.Checked = bitValue;
DevSelectForm.memory.ReadBitRegister(5, 1, ref bitValue);
//10/10/09 - modified due to new EEPROM validation
eepromNoMessage = true;
// Bit 5 of register 1 is the EEPROM lock. eepromNoMessage is raised just before this assignment
// and lowered after the lock handling; setting Checked raises CheckedChanged synchronously when
// the value changes, so handlers see the flag set during a load.
eEPROMLockCheckBox.Checked = bitValue;
//10/10/09 - modification of the validation when there is a postback
if (bitValue == true && DevSelectForm.memory.firstTimeLoaded_EEPROMLock == true)
{
// Only when the lock bit is set and this is the first load are both lock check boxes, here and on
// directRegisterForm, disabled; this method never enables them again.
eEPROMLockCheckBox.Enabled = false;
directRegisterForm.eEPROMLockCheckBox.Enabled = false;
}
//11/10/09 - modification of the validation EEPROM Lock, so it's true the first time, the next time it will be false
DevSelectForm.memory.firstTimeLoaded_EEPROMLock = false;
// firstTimeLoaded_EEPROMLock was cleared just above on every call, so later loads never disable
// the boxes again; the message flag is lowered only after that.
eepromNoMessage = false;

// Registers 2 and 3 are read together because the first divider value spans both.
DevSelectForm.memory.ReadRegisterFromMemory(2, ref registerValue0);
DevSelectForm.memory.ReadRegisterFromMemory(3, ref registerValue1);
sPICONComboBox.SelectedIndex = (int)((registerValue0 & 0x40) >> 6);
// The divider is 10 bits: register 3 supplies bits 0-7 and bits 0-1 of register 2 become bits 8-9,
// giving 0 to 1023. For example register 2 = 0x02 and register 3 = 0x10 give 0x210 = 528.
pDiv1TextBox.Text = Convert.ToString((registerValue1) | ((registerValue0 & 0x3) << 8));
// Bit 7 of register 2 sets the first divider mux: 1 shows DOWN, 0 shows UP.
if (((registerValue0 & 0x80) >> 7) == 1)
divider1MuxButton.ChangeStatus(MuxButton.DOWN);
else
divider1MuxButton.ChangeStatus(MuxButton.UP);

// Register 4 holds one bit per control setting; the bit whose position equals
// ControlComboBox.SelectedIndex selects the sTx item, so index 3 with 0x08 gives item 1.
DevSelectForm.memory.ReadRegisterFromMemory(4, ref registerValue0);
// Every switch on ControlComboBox.SelectedIndex in this method covers only 0 to 7; with any other
// index, such as -1 for no selection, the affected combos keep their previous items.
switch (ControlComboBox.SelectedIndex)
{
case 0:
sTxComboBox.SelectedIndex = (int)((registerValue0 & 0x1) >> 0);
break;
case 1:
sTxComboBox.SelectedIndex = (int)((registerValue0 & 0x2) >> 1);
break;
case 2:
sTxComboBox.SelectedIndex = (int)((registerValue0 & 0x4) >> 2);
break;
case 3:
sTxComboBox.SelectedIndex = (int)((registerValue0 & 0x8) >> 3);
break;
case 4:
sTxComboBox.SelectedIndex = (int)((registerValue0 & 0x10) >> 4);
break;
case 5:
sTxComboBox.SelectedIndex = (int)((registerValue0 & 0x20) >> 5);
break;
case 6:
sTxComboBox.SelectedIndex = (int)((registerValue0 & 0x40) >> 6);
break;
case 7:
sTxComboBox.SelectedIndex = (int)((registerValue0 & 0x80) >> 7);
break;
}
// Register 2 is read again because registerValue0 now holds register 4. The output 1 state comes
// from bits 2-3 when sTx is item 0 and from bits 4-5 when it is item 1, which is why sTx must be
// set first; any other sTx index leaves the button unchanged.
DevSelectForm.memory.ReadRegisterFromMemory(2, ref registerValue0);
if (sTxComboBox.SelectedIndex == 0)
{
output1Button.ChangeStatus((uint)((registerValue0 & 0xC) >> 2));
}
else if (sTxComboBox.SelectedIndex == 1)
{
output1Button.ChangeStatus((uint)((registerValue0 & 0x30) >> 4));
}

DevSelectForm.memory.ReadRegisterFromMemory(5, ref registerValue0);
// The crystal load item comes from bits 3-7 of register 5, giving 0 to 31; for example 0x28 gives
// item 5.
crystalLoadComboBox.SelectedIndex = (int)((registerValue0 & 0xFC) >> 3);

// PLL 1 per-control fields: registers 16-18 form a 24-bit row of eight 3-bit SSC codes, control 0
// in bits 0-2 of register 18 up to control 7 in bits 5-7 of register 16, so controls 2 and 5
// straddle a register boundary. Registers 19 and 21 hold one bit per control for the parameter-set
// and sTx selections.
switch (ControlComboBox.SelectedIndex)
{
case 0:
DevSelectForm.memory.ReadRegisterFromMemory(18, ref registerValue0);
sSC1_1DCComboBox.SelectedIndex = (int)(registerValue0 & 0x7);
DevSelectForm.memory.ReadRegisterFromMemory(19, ref registerValue0);
pLL1ComboBox.SelectedIndex = (int)(registerValue0 & 0x1);
DevSelectForm.memory.ReadRegisterFromMemory(21, ref registerValue0);
sTx1ComboBox.SelectedIndex = (int)(registerValue0 & 0x1);
break;
case 1:
DevSelectForm.memory.ReadRegisterFromMemory(18, ref registerValue0);
sSC1_1DCComboBox.SelectedIndex = (int)((registerValue0 & 0x38) >> 3);
DevSelectForm.memory.ReadRegisterFromMemory(19, ref registerValue0);
pLL1ComboBox.SelectedIndex = (int)((registerValue0 & 0x2) >> 1);
DevSelectForm.memory.ReadRegisterFromMemory(21, ref registerValue0);
sTx1ComboBox.SelectedIndex = (int)((registerValue0 & 0x2) >> 1);
break;
case 2:
DevSelectForm.memory.ReadRegisterFromMemory(17, ref registerValue0);
DevSelectForm.memory.ReadRegisterFromMemory(18, ref registerValue1);
// Control 2 straddles: bit 0 of register 17 is the top bit and bits 6-7 of register 18 the low
// two. For example register 17 = 0x01 and register 18 = 0x80 give (1 << 2) | 2 = 6.
sSC1_1DCComboBox.SelectedIndex = (int)(((registerValue0 & 0x1) << 2) | ((registerValue1 & 0xC0) >> 6));
DevSelectForm.memory.ReadRegisterFromMemory(19, ref registerValue0);
pLL1ComboBox.SelectedIndex = (int)((registerValue0 & 0x4) >> 2);
DevSelectForm.memory.ReadRegisterFromMemory(21, ref registerValue0);
sTx1ComboBox.SelectedIndex = (int)((registerValue0 & 0x4) >> 2);
break;
case 3:
DevSelectForm.memory.ReadRegisterFromMemory(17, ref registerValue0);
sSC1_1DCComboBox.SelectedIndex = (int)((registerValue0 & 0xE) >> 1);
DevSelectForm.memory.ReadRegisterFromMemory(19, ref registerValue0);
pLL1ComboBox.SelectedIndex = (int)((registerValue0 & 0x8) >> 3);
DevSelectForm.memory.ReadRegisterFromMemory(21, ref registerValue0);
sTx1ComboBox.SelectedIndex = (int)((registerValue0 & 0x8) >> 3);
break;
case 4:
DevSelectForm.memory.ReadRegisterFromMemory(17, ref registerValue0);
sSC1_1DCComboBox.SelectedIndex = (int)((registerValue0 & 0x70) >> 4);
DevSelectForm.memory.ReadRegisterFromMemory(19, ref registerValue0);
pLL1ComboBox.SelectedIndex = (int)((registerValue0 & 0x10) >> 4);
DevSelectForm.memory.ReadRegisterFromMemory(21, ref registerValue0);
sTx1ComboBox.SelectedIndex = (int)((registerValue0 & 0x10) >> 4);
break;
case 5:
DevSelectForm.memory.ReadRegisterFromMemory(16, ref registerValue0);
DevSelectForm.memory.ReadRegisterFromMemory(17, ref registerValue1);
// Control 5 straddles the other way: bits 0-1 of register 16 are the top two bits and bit 7 of
// register 17 the lowest. For example register 16 = 0x02 and register 17 = 0x80 give (2 << 1) | 1
// = 5.
sSC1_1DCComboBox.SelectedIndex = (int)(((registerValue0 & 0x3) << 1) | ((registerValue1 & 0x80) >> 7));
DevSelectForm.memory.ReadRegisterFromMemory(19, ref registerValue0);
pLL1ComboBox.SelectedIndex = (int)((registerValue0 & 0x20) >> 5);
DevSelectForm.memory.ReadRegisterFromMemory(21, ref registerValue0);
sTx1ComboBox.SelectedIndex = (int)((registerValue0 & 0x20) >> 5);
break;
case 6:
DevSelectForm.memory.ReadRegisterFromMemory(16, ref registerValue0);
sSC1_1DCComboBox.SelectedIndex = (int)((registerValue0 & 0x1C) >> 2);
DevSelectForm.memory.ReadRegisterFromMemory(19, ref registerValue0);
pLL1ComboBox.SelectedIndex = (int)((registerValue0 & 0x40) >> 6);
DevSelectForm.memory.ReadRegisterFromMemory(21, ref registerValue0);
sTx1ComboBox.SelectedIndex = (int)((registerValue0 & 0x40) >> 6);
break;
case 7:
DevSelectForm.memory.ReadRegisterFromMemory(16, ref registerValue0);
sSC1_1DCComboBox.SelectedIndex = (int)((registerValue0 & 0xE0) >> 5);
DevSelectForm.memory.ReadRegisterFromMemory(19, ref registerValue0);
pLL1ComboBox.SelectedIndex = (int)((registerValue0 & 0x80) >> 7);
DevSelectForm.memory.ReadRegisterFromMemory(21, ref registerValue0);
sTx1ComboBox.SelectedIndex = (int)((registerValue0 & 0x80) >> 7);
break;
}
// Bits 4-5 of register 20 choose the third divider mux position: 0 is DOWN, 1 UP and 2 MIDDLE,
// while 3 matches no case and leaves the mux as it was.
DevSelectForm.memory.ReadRegisterFromMemory(20, ref registerValue0);
switch ((registerValue0 & 0x30) >> 4)
{
case 0:
divider3MuxButton.ChangeStatus(MuxButton.DOWN);
break;
case 1:
divider3MuxButton.ChangeStatus(MuxButton.UP);
break;
case 2:
divider3MuxButton.ChangeStatus(MuxButton.MIDDLE);
break;
}
// Bit 6 of register 20 sets the second divider mux, 1 for DOWN and 0 for UP.
DevSelectForm.memory.ReadBitRegister(6, 20, ref bitValue);
if (bitValue == true)
divider2MuxButton.ChangeStatus(MuxButton.DOWN);
else
divider2MuxButton.ChangeStatus(MuxButton.UP);
// Bit 7 of register 20 marks PLL 1 as powered down: the mux goes DOWN and the whole group box is
// disabled and relabelled, while a clear bit restores the label and enables the group. The output
// check near the end can still disable it again.
DevSelectForm.memory.ReadBitRegister(7, 20, ref bitValue);
if (bitValue == true)
{
pLL1MuxButton.ChangeStatus(MuxButton.DOWN);
pLL1GroupBox.Enabled = false;
pLL1GroupBox.Text = "PLL 1 Power Down";
}
else
{
pLL1MuxButton.ChangeStatus(MuxButton.UP);
pLL1GroupBox.Enabled = true;
pLL1GroupBox.Text = "PLL 1";
}

// Outputs 2 and 3 always get the same 2-bit state, from bits 0-1 of register 20 when sTx1 is item
// 0 or from bits 2-3 when it is item 1. For example 0x0D with item 1 gives 3 for both.
DevSelectForm.memory.ReadRegisterFromMemory(20, ref registerValue0);
if (sTx1ComboBox.SelectedIndex == 0)
{
output2Button.ChangeStatus((uint)(registerValue0 & 0x3));
output3Button.ChangeStatus((uint)(registerValue0 & 0x3));
}
else if (sTx1ComboBox.SelectedIndex == 1)
{
output2Button.ChangeStatus((uint)((registerValue0 & 0xC) >> 2));
output3Button.ChangeStatus((uint)((registerValue0 & 0xC) >> 2));
}

// Register 22: bit 7 selects the SSC item and bits 0-6 form the second divider value, 0 to 127.
DevSelectForm.memory.ReadRegisterFromMemory(22, ref registerValue0);
sSC1ComboBox.SelectedIndex = (int)((registerValue0 & 0x80) >> 7);
pDiv2TextBox.Text = Convert.ToString(registerValue0 & 0x7F);
// Register 23 contributes only bits 0-6, the third divider; bit 7 is not read here.
DevSelectForm.memory.ReadRegisterFromMemory(23, ref registerValue0);
pDiv3TextBox.Text = Convert.ToString(registerValue0 & 0x7F);

DevSelectForm.memory.ReadRegisterFromMemory(20, ref registerValue0);

// The PLL 1 item picks which of two parameter sets is decoded: item 0 reads registers 24-27 and
// item 1 reads 28-31 with the same layout. With any other item neither set is read, and N and m1
// stay 0.
if (pLL1ComboBox.SelectedIndex == 0)
{
DevSelectForm.memory.ReadRegisterFromMemory(24, ref registerValue0);
DevSelectForm.memory.ReadRegisterFromMemory(25, ref registerValue1);
// N is 12 bits: all of the first register as the high eight bits and the high nibble of the second
// as the low four, 0 to 4095. For example 0x3E and 0x80 give 0x3E8 = 1000.
nVariable1 = (uint)(((registerValue0 & 0xFF) << 4) | ((registerValue1 & 0xF0) >> 4));
n1TextBox.Text = Convert.ToString(nVariable1);
DevSelectForm.memory.ReadRegisterFromMemory(26, ref registerValue0);
// The M field is 9 bits: the low nibble of the second register as its high four bits and bits 3-7
// of the third as its low five, 0 to 511. registerValue1 still holds the second register here,
// which is why the third one is read into registerValue0.
mVariable1 = (uint)(((registerValue1 & 0xF) << 5) | ((registerValue0 & 0xF8) >> 3));
DevSelectForm.memory.ReadRegisterFromMemory(27, ref registerValue1);
// K is the 3-bit field at bits 2-4 of the fourth register, 0 to 7, and is used below as a power of
// two.
kVariable1 = (((registerValue1 & 0x1C) >> 2));
// Q is 6 bits: bits 0-2 of the third register on top of bits 5-7 of the fourth, 0 to 63. For
// example third = 0x02 and fourth = 0x00 give 16.
qVariable1 = ((registerValue0 & 0x7) << 3) | ((registerValue1 & 0xE0) >> 5);
// The divider is recovered as (N * 2^K - M field) / Q in double arithmetic and truncated toward
// zero. For example N = 1000, K = 2, M field = 10 and Q = 16 give (4000 - 10) / 16 = 249.375,
// shown as 249.
m1 = (uint) System.Math.Truncate((nVariable1 * System.Math.Pow(2, kVariable1) - mVariable1)/qVariable1);
m1TextBox.Text = Convert.ToString((int)m1);
// The fourth register is read again into registerValue0, because that field still holds the third
// one; its bits 0-1 pick the fvco item.
DevSelectForm.memory.ReadRegisterFromMemory(27, ref registerValue0);
fvco11ComboBox.SelectedIndex = (int)(registerValue0 & 0x3);
}
else if (pLL1ComboBox.SelectedIndex == 1)
{
// Same decoding as the item 0 branch, shifted to registers 28-31.
DevSelectForm.memory.ReadRegisterFromMemory(28, ref registerValue0);
DevSelectForm.memory.ReadRegisterFromMemory(29, ref registerValue1);
nVariable1 = (uint)(((registerValue0 & 0xFF) << 4) | ((registerValue1 & 0xF0) >> 4));
n1TextBox.Text = Convert.ToString(nVariable1);
DevSelectForm.memory.ReadRegisterFromMemory(30, ref registerValue0);
mVariable1 = (uint)(((registerValue1 & 0xF) << 5) | ((registerValue0 & 0xF8) >> 3));
DevSelectForm.memory.ReadRegisterFromMemory(31, ref registerValue1);
kVariable1 = (((registerValue1 & 0x1C) >> 2));
qVariable1 = ((registerValue0 & 0x7) << 3) | ((registerValue1 & 0xE0) >> 5);
m1 = (uint)System.Math.Truncate((nVariable1 * System.Math.Pow(2, kVariable1) - mVariable1) / qVariable1);
m1TextBox.Text = Convert.ToString((int)m1);
DevSelectForm.memory.ReadRegisterFromMemory(31, ref registerValue0);
fvco11ComboBox.SelectedIndex = (int)(registerValue0 & 0x3);
}
fVCO1TextBox.Text = Convert.ToString(System.Math.Round(Convert.ToDouble(FinTextBox.Text) * nVariable1 / m1,5));

// PLL 2 per-control fields follow the PLL 1 layout shifted by 16: SSC codes in registers 32-34,
// parameter-set bits in 35 and sTx bits in 37, with the same straddles for controls 2 and 5.
switch (ControlComboBox.SelectedIndex)
{
case 0:
DevSelectForm.memory.ReadRegisterFromMemory(34, ref registerValue0);
sSC2_1DCComboBox.SelectedIndex = (int)(registerValue0 & 0x7);
DevSelectForm.memory.ReadRegisterFromMemory(35, ref registerValue0);
pLL2ComboBox.SelectedIndex = (int)(registerValue0 & 0x1);
DevSelectForm.memory.ReadRegisterFromMemory(37, ref registerValue0);
sTx2ComboBox.SelectedIndex = (int)(registerValue0 & 0x1);
break;
case 1:
DevSelectForm.memory.ReadRegisterFromMemory(34, ref registerValue0);
sSC2_1DCComboBox.SelectedIndex = (int)((registerValue0 & 0x38) >> 3);
DevSelectForm.memory.ReadRegisterFromMemory(35, ref registerValue0);
pLL2ComboBox.SelectedIndex = (int)((registerValue0 & 0x2) >> 1);
DevSelectForm.memory.ReadRegisterFromMemory(37, ref registerValue0);
sTx2ComboBox.SelectedIndex = (int)((registerValue0 & 0x2) >> 1);
break;
case 2:
DevSelectForm.memory.ReadRegisterFromMemory(33, ref registerValue0);
DevSelectForm.memory.ReadRegisterFromMemory(34, ref registerValue1);
// Control 2 again takes its top bit from bit 0 of register 33 and its low two from bits 6-7 of
// register 34.
sSC2_1DCComboBox.SelectedIndex = (int)(((registerValue0 & 0x1) << 2) | ((registerValue1 & 0xC0) >> 6));
DevSelectForm.memory.ReadRegisterFromMemory(35, ref registerValue0);
pLL2ComboBox.SelectedIndex = (int)((registerValue0 & 0x4) >> 2);
DevSelectForm.memory.ReadRegisterFromMemory(37, ref registerValue0);
sTx2ComboBox.SelectedIndex = (int)((registerValue0 & 0x4) >> 2);
break;
case 3:
DevSelectForm.memory.ReadRegisterFromMemory(33, ref registerValue0);
sSC2_1DCComboBox.SelectedIndex = (int)((registerValue0 & 0xE) >> 1);
DevSelectForm.memory.ReadRegisterFromMemory(35, ref registerValue0);
pLL2ComboBox.SelectedIndex = (int)((registerValue0 & 0x8) >> 3);
DevSelectForm.memory.ReadRegisterFromMemory(37, ref registerValue0);
sTx2ComboBox.SelectedIndex = (int)((registerValue0 & 0x8) >> 3);
break;
case 4:
DevSelectForm.memory.ReadRegisterFromMemory(33, ref registerValue0);
sSC2_1DCComboBox.SelectedIndex = (int)((registerValue0 & 0x70) >> 4);
DevSelectForm.memory.ReadRegisterFromMemory(35, ref registerValue0);
pLL2ComboBox.SelectedIndex = (int)((registerValue0 & 0x10) >> 4);
DevSelectForm.memory.ReadRegisterFromMemory(37, ref registerValue0);
sTx2ComboBox.SelectedIndex = (int)((registerValue0 & 0x10) >> 4);
break;
case 5:
DevSelectForm.memory.ReadRegisterFromMemory(32, ref registerValue0);
DevSelectForm.memory.ReadRegisterFromMemory(33, ref registerValue1);
sSC2_1DCComboBox.SelectedIndex = (int)(((registerValue0 & 0x3) << 1) | ((registerValue1 & 0x80) >> 7));
DevSelectForm.memory.ReadRegisterFromMemory(35, ref registerValue0);
pLL2ComboBox.SelectedIndex = (int)((registerValue0 & 0x20) >> 5);
DevSelectForm.memory.ReadRegisterFromMemory(37, ref registerValue0);
sTx2ComboBox.SelectedIndex = (int)((registerValue0 & 0x20) >> 5);
break;
case 6:
DevSelectForm.memory.ReadRegisterFromMemory(32, ref registerValue0);
sSC2_1DCComboBox.SelectedIndex = (int)((registerValue0 & 0x1C) >> 2);
DevSelectForm.memory.ReadRegisterFromMemory(35, ref registerValue0);
pLL2ComboBox.SelectedIndex = (int)((registerValue0 & 0x40) >> 6);
DevSelectForm.memory.ReadRegisterFromMemory(37, ref registerValue0);
sTx2ComboBox.SelectedIndex = (int)((registerValue0 & 0x40) >> 6);
break;
case 7:
DevSelectForm.memory.ReadRegisterFromMemory(32, ref registerValue0);
sSC2_1DCComboBox.SelectedIndex = (int)((registerValue0 & 0xE0) >> 5);
DevSelectForm.memory.ReadRegisterFromMemory(35, ref registerValue0);
pLL2ComboBox.SelectedIndex = (int)((registerValue0 & 0x80) >> 7);
DevSelectForm.memory.ReadRegisterFromMemory(37, ref registerValue0);
sTx2ComboBox.SelectedIndex = (int)((registerValue0 & 0x80) >> 7);
break;
}
// Register 36 plays the role of register 20 for PLL 2: bits 4-5 set the fifth divider mux with the
// same 0, 1, 2 mapping, and 3 leaves it unchanged.
DevSelectForm.memory.ReadRegisterFromMemory(36, ref registerValue0);
switch ((registerValue0 & 0x30) >> 4)
{
case 0:
divider5MuxButton.ChangeStatus(MuxButton.DOWN);
break;
case 1:
divider5MuxButton.ChangeStatus(MuxButton.UP);
break;
case 2:
divider5MuxButton.ChangeStatus(MuxButton.MIDDLE);
break;
}
// Bits 6 and 7 of register 36 drive the fourth divider mux and the PLL 2 power-down state, exactly
// as bits 6 and 7 of register 20 do for PLL 1.
DevSelectForm.memory.ReadBitRegister(6, 36, ref bitValue);
if (bitValue == true)
divider4MuxButton.ChangeStatus(MuxButton.DOWN);
else
divider4MuxButton.ChangeStatus(MuxButton.UP);
DevSelectForm.memory.ReadBitRegister(7, 36, ref bitValue);
if (bitValue == true)
{
pLL2MuxButton.ChangeStatus(MuxButton.DOWN);
pLL2GroupBox.Enabled = false;
pLL2GroupBox.Text = "PLL 2 Power Down";
}
else
{
pLL2MuxButton.ChangeStatus(MuxButton.UP);
pLL2GroupBox.Enabled = true;
pLL2GroupBox.Text = "PLL 2";
}

// Outputs 4 and 5 share one 2-bit state, taken by sTx2 from bits 0-1 or bits 2-3 of register 36.
DevSelectForm.memory.ReadRegisterFromMemory(36, ref registerValue0);
if (sTx2ComboBox.SelectedIndex == 0)
{
output4Button.ChangeStatus((uint)(registerValue0 & 0x3));
output5Button.ChangeStatus((uint)(registerValue0 & 0x3));
}
else if (sTx2ComboBox.SelectedIndex == 1)
{
output4Button.ChangeStatus((uint)((registerValue0 & 0xC) >> 2));
output5Button.ChangeStatus((uint)((registerValue0 & 0xC) >> 2));
}

// Registers 38 and 39 mirror 22 and 23: an SSC bit plus the fourth divider in register 38 and the
// fifth divider in register 39, each 0 to 127.
DevSelectForm.memory.ReadRegisterFromMemory(38, ref registerValue0);
sSC2ComboBox.SelectedIndex = (int)((registerValue0 & 0x80) >> 7);
pDiv4TextBox.Text = Convert.ToString(registerValue0 & 0x7F);
DevSelectForm.memory.ReadRegisterFromMemory(39, ref registerValue0);
pDiv5TextBox.Text = Convert.ToString(registerValue0 & 0x7F);

DevSelectForm.memory.ReadRegisterFromMemory(36, ref registerValue0);

// The PLL 2 parameter sets sit in registers 40-43 for item 0 and 44-47 for item 1, decoded field
// for field like the PLL 1 sets.
if (pLL2ComboBox.SelectedIndex == 0)
{
DevSelectForm.memory.ReadRegisterFromMemory(40, ref registerValue0);
DevSelectForm.memory.ReadRegisterFromMemory(41, ref registerValue1);
nVariable2 = (uint)(((registerValue0 & 0xFF) << 4) | ((registerValue1 & 0xF0) >> 4));
n2TextBox.Text = Convert.ToString(nVariable2);
DevSelectForm.memory.ReadRegisterFromMemory(42, ref registerValue0);
mVariable2 = (uint)(((registerValue1 & 0xF) << 5) | ((registerValue0 & 0xF8) >> 3));
DevSelectForm.memory.ReadRegisterFromMemory(43, ref registerValue1);
kVariable2 = (((registerValue1 & 0x1C) >> 2));
qVariable2 = ((registerValue0 & 0x7) << 3) | ((registerValue1 & 0xE0) >> 5);
// m2 uses the same truncated (N * 2^K - M field) / Q formula as m1.
m2 = (uint)System.Math.Truncate((nVariable2 * System.Math.Pow(2, kVariable2) - mVariable2) / qVariable2);
m2TextBox.Text = Convert.ToString((int)m2);
DevSelectForm.memory.ReadRegisterFromMemory(43, ref registerValue0);
fvco12ComboBox.SelectedIndex = (int)(registerValue0 & 0x3);
}
else if (pLL2ComboBox.SelectedIndex == 1)
{
DevSelectForm.memory.ReadRegisterFromMemory(44, ref registerValue0);
DevSelectForm.memory.ReadRegisterFromMemory(45, ref registerValue1);
nVariable2 = (uint)(((registerValue0 & 0xFF) << 4) | ((registerValue1 & 0xF0) >> 4));
n2TextBox.Text = Convert.ToString(nVariable2);
DevSelectForm.memory.ReadRegisterFromMemory(46, ref registerValue0);
mVariable2 = (uint)(((registerValue1 & 0xF) << 5) | ((registerValue0 & 0xF8) >> 3));
DevSelectForm.memory.ReadRegisterFromMemory(47, ref registerValue1);
kVariable2 = (((registerValue1 & 0x1C) >> 2));
qVariable2 = ((registerValue0 & 0x7) << 3) | ((registerValue1 & 0xE0) >> 5);
m2 = (uint)System.Math.Truncate((nVariable2 * System.Math.Pow(2, kVariable2) - mVariable2) / qVariable2);
m2TextBox.Text = Convert.ToString((int)m2);
DevSelectForm.memory.ReadRegisterFromMemory(47, ref registerValue0);
fvco12ComboBox.SelectedIndex = (int)(registerValue0 & 0x3);
}
// The VCO value for PLL 2, using the same Fin value and five-decimal rounding.
fVCO2TextBox.Text = Convert.ToString(System.Math.Round(Convert.ToDouble(FinTextBox.Text) * nVariable2 / m2, 5));

// PLL 3 per-control fields: SSC codes in registers 48-50, parameter-set bits in 51 and sTx bits in
// 53, again 16 above the PLL 2 layout.
switch (ControlComboBox.SelectedIndex)
{
case 0:
DevSelectForm.memory.ReadRegisterFromMemory(50, ref registerValue0);
sSC3_1DCComboBox.SelectedIndex = (int)(registerValue0 & 0x7);
DevSelectForm.memory.ReadRegisterFromMemory(51, ref registerValue0);
pLL3ComboBox.SelectedIndex = (int)(registerValue0 & 0x1);
DevSelectForm.memory.ReadRegisterFromMemory(53, ref registerValue0);
sTx3ComboBox.SelectedIndex = (int)(registerValue0 & 0x1);
break;
case 1:
DevSelectForm.memory.ReadRegisterFromMemory(50, ref registerValue0);
sSC3_1DCComboBox.SelectedIndex = (int)((registerValue0 & 0x38) >> 3);
DevSelectForm.memory.ReadRegisterFromMemory(51, ref registerValue0);
pLL3ComboBox.SelectedIndex = (int)((registerValue0 & 0x2) >> 1);
DevSelectForm.memory.ReadRegisterFromMemory(53, ref registerValue0);
sTx3ComboBox.SelectedIndex = (int)((registerValue0 & 0x2) >> 1);
break;
case 2:
DevSelectForm.memory.ReadRegisterFromMemory(49, ref registerValue0);
DevSelectForm.memory.ReadRegisterFromMemory(50, ref registerValue1);
sSC3_1DCComboBox.SelectedIndex = (int)(((registerValue0 & 0x1) << 2) | ((registerValue1 & 0xC0) >> 6));
DevSelectForm.memory.ReadRegisterFromMemory(51, ref registerValue0);
pLL3ComboBox.SelectedIndex = (int)((registerValue0 & 0x4) >> 2);
DevSelectForm.memory.ReadRegisterFromMemory(53, ref registerValue0);
sTx3ComboBox.SelectedIndex = (int)((registerValue0 & 0x4) >> 2);
break;
case 3:
DevSelectForm.memory.ReadRegisterFromMemory(49, ref registerValue0);
sSC3_1DCComboBox.SelectedIndex = (int)((registerValue0 & 0xE) >> 1);
DevSelectForm.memory.ReadRegisterFromMemory(51, ref registerValue0);
pLL3ComboBox.SelectedIndex = (int)((registerValue0 & 0x8) >> 3);
DevSelectForm.memory.ReadRegisterFromMemory(53, ref registerValue0);
sTx3ComboBox.SelectedIndex = (int)((registerValue0 & 0x8) >> 3);
break;
case 4:
DevSelectForm.memory.ReadRegisterFromMemory(49, ref registerValue0);
sSC3_1DCComboBox.SelectedIndex = (int)((registerValue0 & 0x70) >> 4);
DevSelectForm.memory.ReadRegisterFromMemory(51, ref registerValue0);
pLL3ComboBox.SelectedIndex = (int)((registerValue0 & 0x10) >> 4);
DevSelectForm.memory.ReadRegisterFromMemory(53, ref registerValue0);
sTx3ComboBox.SelectedIndex = (int)((registerValue0 & 0x10) >> 4);
break;
case 5:
DevSelectForm.memory.ReadRegisterFromMemory(48, ref registerValue0);
DevSelectForm.memory.ReadRegisterFromMemory(49, ref registerValue1);
sSC3_1DCComboBox.SelectedIndex = (int)(((registerValue0 & 0x3) << 1) | ((registerValue1 & 0x80) >> 7));
DevSelectForm.memory.ReadRegisterFromMemory(51, ref registerValue0);
pLL3ComboBox.SelectedIndex = (int)((registerValue0 & 0x20) >> 5);
DevSelectForm.memory.ReadRegisterFromMemory(53, ref registerValue0);
sTx3ComboBox.SelectedIndex = (int)((registerValue0 & 0x20) >> 5);
break;
case 6:
DevSelectForm.memory.ReadRegisterFromMemory(48, ref registerValue0);
sSC3_1DCComboBox.SelectedIndex = (int)((registerValue0 & 0x1C) >> 2);
DevSelectForm.memory.ReadRegisterFromMemory(51, ref registerValue0);
pLL3ComboBox.SelectedIndex = (int)((registerValue0 & 0x40) >> 6);
DevSelectForm.memory.ReadRegisterFromMemory(53, ref registerValue0);
sTx3ComboBox.SelectedIndex = (int)((registerValue0 & 0x40) >> 6);
break;
case 7:
DevSelectForm.memory.ReadRegisterFromMemory(48, ref registerValue0);
sSC3_1DCComboBox.SelectedIndex = (int)((registerValue0 & 0xE0) >> 5);
DevSelectForm.memory.ReadRegisterFromMemory(51, ref registerValue0);
pLL3ComboBox.SelectedIndex = (int)((registerValue0 & 0x80) >> 7);
DevSelectForm.memory.ReadRegisterFromMemory(53, ref registerValue0);
sTx3ComboBox.SelectedIndex = (int)((registerValue0 & 0x80) >> 7);
break;
}
// Bits 4-5 of register 52 choose the seventh divider mux position with the same mapping as
// registers 20 and 36.
DevSelectForm.memory.ReadRegisterFromMemory(52, ref registerValue0);
switch ((registerValue0 & 0x30) >> 4)
{
case 0:
divider7MuxButton.ChangeStatus(MuxButton.DOWN);
break;
case 1:
divider7MuxButton.ChangeStatus(MuxButton.UP);
break;
case 2:
divider7MuxButton.ChangeStatus(MuxButton.MIDDLE);
break;
}
// Bit 6 of register 52 sets the sixth divider mux, and bit 7 below sets the PLL 3 power-down
// state.
DevSelectForm.memory.ReadBitRegister(6, 52, ref bitValue);
if (bitValue == true)
divider6MuxButton.ChangeStatus(MuxButton.DOWN);
else
divider6MuxButton.ChangeStatus(MuxButton.UP);
DevSelectForm.memory.ReadBitRegister(7, 52, ref bitValue);
if (bitValue == true)
{
pLL3MuxButton.ChangeStatus(MuxButton.DOWN);
pLL3GroupBox.Enabled = false;
pLL3GroupBox.Text = "PLL 3 Power Down";
}
else
{
pLL3MuxButton.ChangeStatus(MuxButton.UP);
pLL3GroupBox.Enabled = true;
pLL3GroupBox.Text = "PLL 3";
}

// Outputs 6 and 7 share the state taken by sTx3 from register 52.
DevSelectForm.memory.ReadRegisterFromMemory(52, ref registerValue0);
if (sTx3ComboBox.SelectedIndex == 0)
{
output6Button.ChangeStatus((uint)(registerValue0 & 0x3));
output7Button.ChangeStatus((uint)(registerValue0 & 0x3));
}
else if (sTx3ComboBox.SelectedIndex == 1)
{
output6Button.ChangeStatus((uint)((registerValue0 & 0xC) >> 2));
output7Button.ChangeStatus((uint)((registerValue0 & 0xC) >> 2));
}

// Register 54 gives the SSC bit and the sixth divider, and register 55 the seventh.
DevSelectForm.memory.ReadRegisterFromMemory(54, ref registerValue0);
sSC3ComboBox.SelectedIndex = (int)((registerValue0 & 0x80) >> 7);
pDiv6TextBox.Text = Convert.ToString(registerValue0 & 0x7F);
DevSelectForm.memory.ReadRegisterFromMemory(55, ref registerValue0);
pDiv7TextBox.Text = Convert.ToString(registerValue0 & 0x7F);

DevSelectForm.memory.ReadRegisterFromMemory(52, ref registerValue0);

// The PLL 3 parameter sets are registers 56-59 and 60-63.
if (pLL3ComboBox.SelectedIndex == 0)
{
DevSelectForm.memory.ReadRegisterFromMemory(56, ref registerValue0);
DevSelectForm.memory.ReadRegisterFromMemory(57, ref registerValue1);
nVariable3 = (uint)(((registerValue0 & 0xFF) << 4) | ((registerValue1 & 0xF0) >> 4));
n3TextBox.Text = Convert.ToString(nVariable3);
DevSelectForm.memory.ReadRegisterFromMemory(58, ref registerValue0);
mVariable3 = (uint)(((registerValue1 & 0xF) << 5) | ((registerValue0 & 0xF8) >> 3));
DevSelectForm.memory.ReadRegisterFromMemory(59, ref registerValue1);
kVariable3 = (((registerValue1 & 0x1C) >> 2));
qVariable3 = ((registerValue0 & 0x7) << 3) | ((registerValue1 & 0xE0) >> 5);
m3 = (uint)System.Math.Truncate((nVariable3 * System.Math.Pow(2, kVariable3) - mVariable3) / qVariable3);
m3TextBox.Text = Convert.ToString((int)m3);
DevSelectForm.memory.ReadRegisterFromMemory(59, ref registerValue0);
fvco13ComboBox.SelectedIndex = (int)(registerValue0 & 0x3);
}
else if (pLL3ComboBox.SelectedIndex == 1)
{
DevSelectForm.memory.ReadRegisterFromMemory(60, ref registerValue0);
DevSelectForm.memory.ReadRegisterFromMemory(61, ref registerValue1);
nVariable3 = (uint)(((registerValue0 & 0xFF) << 4) | ((registerValue1 & 0xF0) >> 4));
n3TextBox.Text = Convert.ToString(nVariable3);
DevSelectForm.memory.ReadRegisterFromMemory(62, ref registerValue0);
mVariable3 = (uint)(((registerValue1 & 0xF) << 5) | ((registerValue0 & 0xF8) >> 3));
DevSelectForm.memory.ReadRegisterFromMemory(63, ref registerValue1);
kVariable3 = (((registerValue1 & 0x1C) >> 2));
qVariable3 = ((registerValue0 & 0x7) << 3) | ((registerValue1 & 0xE0) >> 5);
m3 = (uint)System.Math.Truncate((nVariable3 * System.Math.Pow(2, kVariable3) - mVariable3) / qVariable3);
m3TextBox.Text = Convert.ToString((int)m3);
DevSelectForm.memory.ReadRegisterFromMemory(63, ref registerValue0);
fvco13ComboBox.SelectedIndex = (int)(registerValue0 & 0x3);
}
// The VCO value for PLL 3, computed like the first two.
fVCO3TextBox.Text = Convert.ToString(System.Math.Round(Convert.ToDouble(FinTextBox.Text) * nVariable3 / m3, 5));

// PLL 4 per-control fields: SSC codes in registers 64-66, parameter-set bits in 67 and sTx bits in
// 69.
switch (ControlComboBox.SelectedIndex)
{
case 0:
DevSelectForm.memory.ReadRegisterFromMemory(66, ref registerValue0);
sSC4_1DCComboBox.SelectedIndex = (int)(registerValue0 & 0x7);
DevSelectForm.memory.ReadRegisterFromMemory(67, ref registerValue0);
pLL4ComboBox.SelectedIndex = (int)(registerValue0 & 0x1);
DevSelectForm.memory.ReadRegisterFromMemory(69, ref registerValue0);
sTx4ComboBox.SelectedIndex = (int)(registerValue0 & 0x1);
break;
case 1:
DevSelectForm.memory.ReadRegisterFromMemory(66, ref registerValue0);
sSC4_1DCComboBox.SelectedIndex = (int)((registerValue0 & 0x38) >> 3);
DevSelectForm.memory.ReadRegisterFromMemory(67, ref registerValue0);
pLL4ComboBox.SelectedIndex = (int)((registerValue0 & 0x2) >> 1);
DevSelectForm.memory.ReadRegisterFromMemory(69, ref registerValue0);
sTx4ComboBox.SelectedIndex = (int)((registerValue0 & 0x2) >> 1);
break;
case 2:
DevSelectForm.memory.ReadRegisterFromMemory(65, ref registerValue0);
DevSelectForm.memory.ReadRegisterFromMemory(66, ref registerValue1);
sSC4_1DCComboBox.SelectedIndex = (int)(((registerValue0 & 0x1) << 2) | ((registerValue1 & 0xC0) >> 6));
DevSelectForm.memory.ReadRegisterFromMemory(67, ref registerValue0);
pLL4ComboBox.SelectedIndex = (int)((registerValue0 & 0x4) >> 2);
DevSelectForm.memory.ReadRegisterFromMemory(69, ref registerValue0);
sTx4ComboBox.SelectedIndex = (int)((registerValue0 & 0x4) >> 2);
break;
case 3:
DevSelectForm.memory.ReadRegisterFromMemory(65, ref registerValue0);
sSC4_1DCComboBox.SelectedIndex = (int)((registerValue0 & 0xE) >> 1);
DevSelectForm.memory.ReadRegisterFromMemory(67, ref registerValue0);
pLL4ComboBox.SelectedIndex = (int)((registerValue0 & 0x8) >> 3);
DevSelectForm.memory.ReadRegisterFromMemory(69, ref registerValue0);
sTx4ComboBox.SelectedIndex = (int)((registerValue0 & 0x8) >> 3);
break;
case 4:
DevSelectForm.memory.ReadRegisterFromMemory(65, ref registerValue0);
sSC4_1DCComboBox.SelectedIndex = (int)((registerValue0 & 0x70) >> 4);
DevSelectForm.memory.ReadRegisterFromMemory(67, ref registerValue0);
pLL4ComboBox.SelectedIndex = (int)((registerValue0 & 0x10) >> 4);
DevSelectForm.memory.ReadRegisterFromMemory(69, ref registerValue0);
sTx4ComboBox.SelectedIndex = (int)((registerValue0 & 0x10) >> 4);
break;
case 5:
DevSelectForm.memory.ReadRegisterFromMemory(64, ref registerValue0);
DevSelectForm.memory.ReadRegisterFromMemory(65, ref registerValue1);
sSC4_1DCComboBox.SelectedIndex = (int)(((registerValue0 & 0x3) << 1) | ((registerValue1 & 0x80) >> 7));
DevSelectForm.memory.ReadRegisterFromMemory(67, ref registerValue0);
pLL4ComboBox.SelectedIndex = (int)((registerValue0 & 0x20) >> 5);
DevSelectForm.memory.ReadRegisterFromMemory(69, ref registerValue0);
sTx4ComboBox.SelectedIndex = (int)((registerValue0 & 0x20) >> 5);
break;
case 6:
DevSelectForm.memory.ReadRegisterFromMemory(64, ref registerValue0);
sSC4_1DCComboBox.SelectedIndex = (int)((registerValue0 & 0x1C) >> 2);
DevSelectForm.memory.ReadRegisterFromMemory(67, ref registerValue0);
pLL4ComboBox.SelectedIndex = (int)((registerValue0 & 0x40) >> 6);
DevSelectForm.memory.ReadRegisterFromMemory(69, ref registerValue0);
sTx4ComboBox.SelectedIndex = (int)((registerValue0 & 0x40) >> 6);
break;
case 7:
DevSelectForm.memory.ReadRegisterFromMemory(64, ref registerValue0);
sSC4_1DCComboBox.SelectedIndex = (int)((registerValue0 & 0xE0) >> 5);
DevSelectForm.memory.ReadRegisterFromMemory(67, ref registerValue0);
pLL4ComboBox.SelectedIndex = (int)((registerValue0 & 0x80) >> 7);
DevSelectForm.memory.ReadRegisterFromMemory(69, ref registerValue0);
sTx4ComboBox.SelectedIndex = (int)((registerValue0 & 0x80) >> 7);
break;
}
// Bits 4-5 of register 68 choose the ninth divider mux position.
DevSelectForm.memory.ReadRegisterFromMemory(68, ref registerValue0);
switch ((registerValue0 & 0x30) >> 4)
{
case 0:
divider9MuxButton.ChangeStatus(MuxButton.DOWN);
break;
case 1:
divider9MuxButton.ChangeStatus(MuxButton.UP);
break;
case 2:
divider9MuxButton.ChangeStatus(MuxButton.MIDDLE);
break;
}
// Bits 6 and 7 of register 68 set the eighth divider mux and the PLL 4 power-down state.
DevSelectForm.memory.ReadBitRegister(6, 68, ref bitValue);
if (bitValue == true)
divider8MuxButton.ChangeStatus(MuxButton.DOWN);
else
divider8MuxButton.ChangeStatus(MuxButton.UP);
DevSelectForm.memory.ReadBitRegister(7, 68, ref bitValue);
if (bitValue == true)
{
pLL4MuxButton.ChangeStatus(MuxButton.DOWN);
pLL4GroupBox.Enabled = false;
pLL4GroupBox.Text = "PLL 4 Power Down";
}
else
{
pLL4MuxButton.ChangeStatus(MuxButton.UP);
pLL4GroupBox.Enabled = true;
pLL4GroupBox.Text = "PLL 4";
}

// Outputs 8 and 9 share the state taken by sTx4 from register 68.
DevSelectForm.memory.ReadRegisterFromMemory(68, ref registerValue0);
if (sTx4ComboBox.SelectedIndex == 0)
{
output8Button.ChangeStatus((uint)(registerValue0 & 0x3));
output9Button.ChangeStatus((uint)(registerValue0 & 0x3));
}
else if (sTx4ComboBox.SelectedIndex == 1)
{
output8Button.ChangeStatus((uint)((registerValue0 & 0xC) >> 2));
output9Button.ChangeStatus((uint)((registerValue0 & 0xC) >> 2));
}

// Register 70 gives the SSC bit and the eighth divider, and register 71 the ninth.
DevSelectForm.memory.ReadRegisterFromMemory(70, ref registerValue0);
sSC4ComboBox.SelectedIndex = (int)((registerValue0 & 0x80) >> 7);
pDiv8TextBox.Text = Convert.ToString(registerValue0 & 0x7F);
DevSelectForm.memory.ReadRegisterFromMemory(71, ref registerValue0);
pDiv9TextBox.Text = Convert.ToString(registerValue0 & 0x7F);

DevSelectForm.memory.ReadRegisterFromMemory(68, ref registerValue0);

// The PLL 4 parameter sets are registers 72-75 and 76-79, the last registers this method reads.
if (pLL4ComboBox.SelectedIndex == 0)
{
DevSelectForm.memory.ReadRegisterFromMemory(72, ref registerValue0);
DevSelectForm.memory.ReadRegisterFromMemory(73, ref registerValue1);
nVariable4 = (uint)(((registerValue0 & 0xFF) << 4) | ((registerValue1 & 0xF0) >> 4));
n4TextBox.Text = Convert.ToString(nVariable4);
DevSelectForm.memory.ReadRegisterFromMemory(74, ref registerValue0);
mVariable4 = (uint)(((registerValue1 & 0xF) << 5) | ((registerValue0 & 0xF8) >> 3));
DevSelectForm.memory.ReadRegisterFromMemory(75, ref registerValue1);
kVariable4 = (((registerValue1 & 0x1C) >> 2));
qVariable4 = ((registerValue0 & 0x7) << 3) | ((registerValue1 & 0xE0) >> 5);
m4 = (uint)System.Math.Truncate((nVariable4 * System.Math.Pow(2, kVariable4) - mVariable4) / qVariable4);
m4TextBox.Text = Convert.ToString((int)m4);
DevSelectForm.memory.ReadRegisterFromMemory(75, ref registerValue0);
fvco14ComboBox.SelectedIndex = (int)(registerValue0 & 0x3);
}
else if (pLL4ComboBox.SelectedIndex == 1)
{
DevSelectForm.memory.ReadRegisterFromMemory(76, ref registerValue0);
DevSelectForm.memory.ReadRegisterFromMemory(77, ref registerValue1);
nVariable4 = (uint)(((registerValue0 & 0xFF) << 4) | ((registerValue1 & 0xF0) >> 4));
n4TextBox.Text = Convert.ToString(nVariable4);
DevSelectForm.memory.ReadRegisterFromMemory(78, ref registerValue0);
mVariable4 = (uint)(((registerValue1 & 0xF) << 5) | ((registerValue0 & 0xF8) >> 3));
DevSelectForm.memory.ReadRegisterFromMemory(79, ref registerValue1);
kVariable4 = (((registerValue1 & 0x1C) >> 2));
qVariable4 = ((registerValue0 & 0x7) << 3) | ((registerValue1 & 0xE0) >> 5);
m4 = (uint)System.Math.Truncate((nVariable4 * System.Math.Pow(2, kVariable4) - mVariable4) / qVariable4);
m4TextBox.Text = Convert.ToString((int)m4);
DevSelectForm.memory.ReadRegisterFromMemory(79, ref registerValue0);
fvco14ComboBox.SelectedIndex = (int)(registerValue0 & 0x3);
}

// The VCO value for PLL 4, computed like the other three.
fVCO4TextBox.Text = Convert.ToString(System.Math.Round(Convert.ToDouble(FinTextBox.Text) * nVariable4 / m4, 5));

// A zero state on the first output of each PLL overrides the power-down bit read earlier: the
// matching group box is disabled and relabelled even if its bit 7 was clear. A nonzero state only
// clears the flag and leaves the group as the bit set it. flagValidationPLL2 goes with
// pLL1GroupBox, flagValidationPLL3 with pLL2GroupBox, and so on.
if (output2Button.status == 0)
{
flagValidationPLL2 = 1;
pLL1GroupBox.Enabled = false;
pLL1GroupBox.Text = "PLL 1 Power Down";
}
else
{
flagValidationPLL2 = 0;
}
if (output4Button.status == 0)
{
flagValidationPLL3 = 1;
pLL2GroupBox.Enabled = false;
pLL2GroupBox.Text = "PLL 2 Power Down";
}
else
{
flagValidationPLL3 = 0;
}
if (output6Button.status == 0)
{
flagValidationPLL4 = 1;
pLL3GroupBox.Enabled = false;
pLL3GroupBox.Text = "PLL 3 Power Down";
}
else
{
flagValidationPLL4 = 0;
}
if (output8Button.status == 0)
{
flagValidationPLL5 = 1;
pLL4GroupBox.Enabled = false;
pLL4GroupBox.Text = "PLL 4 Power Down";
}
else
{
flagValidationPLL5 = 0;
}
// RefreshOutputs runs only after every output button and group box has its final state from this
// load.
RefreshOutputs();

// Mirrors the output states into directRegisterForm for the current control setting. For each PLL,
// the output state definition combo whose suffix is the control index in binary (000 for 0 up to
// 111 for 7) decides the target: item 0 writes the status to the ST0 combo, any other item writes
// it to ST1.
switch (ControlComboBox.SelectedIndex)
{
case 0:
// Only output2, output4, output6 and output8 are copied, because outputs 3, 5, 7 and 9 were given
// the same states above.
if (directRegisterForm.pLL1OutputStateDefinition000ComboBox.SelectedIndex == 0)
{
directRegisterForm.y2Y3_ST0ComboBox.SelectedIndex = (int)output2Button.status;
}
else
directRegisterForm.y2Y3_ST1ComboBox.SelectedIndex = (int)output2Button.status;
if (directRegisterForm.pLL2OutputStateDefinition000ComboBox.SelectedIndex == 0)
{
directRegisterForm.y4Y5_ST0ComboBox.SelectedIndex = (int)output4Button.status;
}
else
directRegisterForm.y4Y5_ST1ComboBox.SelectedIndex = (int)output4Button.status;
if (directRegisterForm.pLL3OutputStateDefinition000ComboBox.SelectedIndex == 0)
{
directRegisterForm.y6Y7_ST0ComboBox.SelectedIndex = (int)output6Button.status;
}
else
directRegisterForm.y6Y7_ST1ComboBox.SelectedIndex = (int)output6Button.status;
if (directRegisterForm.pLL4OutputStateDefinition000ComboBox.SelectedIndex == 0)
{
directRegisterForm.y8Y9_ST0ComboBox.SelectedIndex = (int)output8Button.status;
}
else
directRegisterForm.y8Y9_ST1ComboBox.SelectedIndex = (int)output8Button.status;
break;
case 1:
if (directRegisterForm.pLL1OutputStateDefinition001ComboBox.SelectedIndex == 0)
{
directRegisterForm.y2Y3_ST0ComboBox.SelectedIndex = (int)output2Button.status;
}
else
directRegisterForm.y2Y3_ST1ComboBox.SelectedIndex = (int)output2Button.status;
if (directRegisterForm.pLL2OutputStateDefinition001ComboBox.SelectedIndex == 0)
{
directRegisterForm.y4Y5_ST0ComboBox.SelectedIndex = (int)output4Button.status;
}
else
directRegisterForm.y4Y5_ST1ComboBox.SelectedIndex = (int)output4Button.status;
if (directRegisterForm.pLL3OutputStateDefinition001ComboBox.SelectedIndex == 0)
{
directRegisterForm.y6Y7_ST0ComboBox.SelectedIndex = (int)output6Button.status;
}
else
directRegisterForm.y6Y7_ST1ComboBox.SelectedIndex = (int)output6Button.status;
if (directRegisterForm.pLL4OutputStateDefinition001ComboBox.SelectedIndex == 0)
{
directRegisterForm.y8Y9_ST0ComboBox.SelectedIndex = (int)output8Button.status;
}
else
directRegisterForm.y8Y9_ST1ComboBox.SelectedIndex = (int)output8Button.status;
break;
case 2:
if (directRegisterForm.pLL1OutputStateDefinition010ComboBox.SelectedIndex == 0)
{
directRegisterForm.y2Y3_ST0ComboBox.SelectedIndex = (int)output2Button.status;
}
else
directRegisterForm.y2Y3_ST1ComboBox.SelectedIndex = (int)output2Button.status;
if (directRegisterForm.pLL2OutputStateDefinition010ComboBox.SelectedIndex == 0)
{
directRegisterForm.y4Y5_ST0ComboBox.SelectedIndex = (int)output4Button.status;
}
else
directRegisterForm.y4Y5_ST1ComboBox.SelectedIndex = (int)output4Button.status;
if (directRegisterForm.pLL3OutputStateDefinition010ComboBox.SelectedIndex == 0)
{
directRegisterForm.y6Y7_ST0ComboBox.SelectedIndex = (int)output6Button.status;
}
else
directRegisterForm.y6Y7_ST1ComboBox.SelectedIndex = (int)output6Button.status;
if (directRegisterForm.pLL4OutputStateDefinition010ComboBox.SelectedIndex == 0)
{
directRegisterForm.y8Y9_ST0ComboBox.SelectedIndex = (int)output8Button.status;
}
else
directRegisterForm.y8Y9_ST1ComboBox.SelectedIndex = (int)output8Button.status;
break;
case 3:
if (directRegisterForm.pLL1OutputStateDefinition011ComboBox.SelectedIndex == 0)
{
directRegisterForm.y2Y3_ST0ComboBox.SelectedIndex = (int)output2Button.status;
}
else
directRegisterForm.y2Y3_ST1ComboBox.SelectedIndex = (int)output2Button.status;
if (directRegisterForm.pLL2OutputStateDefinition011ComboBox.SelectedIndex == 0)
{
directRegisterForm.y4Y5_ST0ComboBox.SelectedIndex = (int)output4Button.status;
}
else
directRegisterForm.y4Y5_ST1ComboBox.SelectedIndex = (int)output4Button.status;
if (directRegisterForm.pLL3OutputStateDefinition011ComboBox.SelectedIndex == 0)
{
directRegisterForm.y6Y7_ST0ComboBox.SelectedIndex = (int)output6Button.status;
}
else
directRegisterForm.y6Y7_ST1ComboBox.SelectedIndex = (int)output6Button.status;
if (directRegisterForm.pLL4OutputStateDefinition011ComboBox.SelectedIndex == 0)
{
directRegisterForm.y8Y9_ST0ComboBox.SelectedIndex = (int)output8Button.status;
}
else
directRegisterForm.y8Y9_ST1ComboBox.SelectedIndex = (int)output8Button.status;
break;
case 4:
if (directRegisterForm.pLL1OutputStateDefinition100ComboBox.SelectedIndex == 0)
{
directRegisterForm.y2Y3_ST0ComboBox.SelectedIndex = (int)output2Button.status;
}
else
directRegisterForm.y2Y3_ST1ComboBox.SelectedIndex = (int)output2Button.status;
if (directRegisterForm.pLL2OutputStateDefinition100ComboBox.SelectedIndex == 0)
{
directRegisterForm.y4Y5_ST0ComboBox.SelectedIndex = (int)output4Button.status;
}
else
directRegisterForm.y4Y5_ST1ComboBox.SelectedIndex = (int)output4Button.status;
if (directRegisterForm.pLL3OutputStateDefinition100ComboBox.SelectedIndex == 0)
{
directRegisterForm.y6Y7_ST0ComboBox.SelectedIndex = (int)output6Button.status;
}
else
directRegisterForm.y6Y7_ST1ComboBox.SelectedIndex = (int)output6Button.status;
if (directRegisterForm.pLL4OutputStateDefinition100ComboBox.SelectedIndex == 0)
{
directRegisterForm.y8Y9_ST0ComboBox.SelectedIndex = (int)output8Button.status;
}
else
directRegisterForm.y8Y9_ST1ComboBox.SelectedIndex = (int)output8Button.status;
break;
case 5:
if (directRegisterForm.pLL1OutputStateDefinition101ComboBox.SelectedIndex == 0)
{
directRegisterForm.y2Y3_ST0ComboBox.SelectedIndex = (int)output2Button.status;
}
else
directRegisterForm.y2Y3_ST1ComboBox.SelectedIndex = (int)output2Button.status;
if (directRegisterForm.pLL2OutputStateDefinition101ComboBox.SelectedIndex == 0)
{
directRegisterForm.y4Y5_ST0ComboBox.SelectedIndex = (int)output4Button.status;
}
else
directRegisterForm.y4Y5_ST1ComboBox.SelectedIndex = (int)output4Button.status;
if (directRegisterForm.pLL3OutputStateDefinition101ComboBox.SelectedIndex == 0)
{
directRegisterForm.y6Y7_ST0ComboBox.SelectedIndex = (int)output6Button.status;
}
else
directRegisterForm.y6Y7_ST1ComboBox.SelectedIndex = (int)output6Button.status;
if (directRegisterForm.pLL4OutputStateDefinition101ComboBox.SelectedIndex == 0)
{
directRegisterForm.y8Y9_ST0ComboBox.SelectedIndex = (int)output8Button.status;
}
else
directRegisterForm.y8Y9_ST1ComboBox.SelectedIndex = (int)output8Button.status;
break;
case 6:
if (directRegisterForm.pLL1OutputStateDefinition110ComboBox.SelectedIndex == 0)
{
directRegisterForm.y2Y3_ST0ComboBox.SelectedIndex = (int)output2Button.status;
}
else
directRegisterForm.y2Y3_ST1ComboBox.SelectedIndex = (int)output2Button.status;
if (directRegisterForm.pLL2OutputStateDefinition110ComboBox.SelectedIndex == 0)
{
directRegisterForm.y4Y5_ST0ComboBox.SelectedIndex = (int)output4Button.status;
}
else
directRegisterForm.y4Y5_ST1ComboBox.SelectedIndex = (int)output4Button.status;
if (directRegisterForm.pLL3OutputStateDefinition110ComboBox.SelectedIndex == 0)
{
directRegisterForm.y6Y7_ST0ComboBox.SelectedIndex = (int)output6Button.status;
}
else
directRegisterForm.y6Y7_ST1ComboBox.SelectedIndex = (int)output6Button.status;
if (directRegisterForm.pLL4OutputStateDefinition110ComboBox.SelectedIndex == 0)
{
directRegisterForm.y8Y9_ST0ComboBox.SelectedIndex = (int)output8Button.status;
}
else
directRegisterForm.y8Y9_ST1ComboBox.SelectedIndex = (int)output8Button.status;
break;
case 7:
// For control 7 the 111 definition combos decide; as in every case, only one of ST0 or ST1 is
// written per PLL and the other keeps its previous item.
if (directRegisterForm.pLL1OutputStateDefinition111ComboBox.SelectedIndex == 0)
{
directRegisterForm.y2Y3_ST0ComboBox.SelectedIndex = (int)output2Button.status;
}
else
directRegisterForm.y2Y3_ST1ComboBox.SelectedIndex = (int)output2Button.status;
if (directRegisterForm.pLL2OutputStateDefinition111ComboBox.SelectedIndex == 0)
{
directRegisterForm.y4Y5_ST0ComboBox.SelectedIndex = (int)output4Button.status;
}
else
directRegisterForm.y4Y5_ST1ComboBox.SelectedIndex = (int)output4Button.status;
if (directRegisterForm.pLL3OutputStateDefinition111ComboBox.SelectedIndex == 0)
{
directRegisterForm.y6Y7_ST0ComboBox.SelectedIndex = (int)output6Button.status;
}
else
directRegisterForm.y6Y7_ST1ComboBox.SelectedIndex = (int)output6Button.status;
if (directRegisterForm.pLL4OutputStateDefinition111ComboBox.SelectedIndex == 0)
{
directRegisterForm.y8Y9_ST0ComboBox.SelectedIndex = (int)output8Button.status;
}
else
directRegisterForm.y8Y9_ST1ComboBox.SelectedIndex = (int)output8Button.status;
break;
}
}

}
}
