/*
 * Mirrors edits made on the direct-register form onto the main form's controls and packs each
 * chosen value into bit fields of the device's register image. Nearly every handler runs the same
 * read-modify-write cycle on the shared field directRegisterValue0. It reads a register from
 * DevSelectForm.memory, clears the target field with a mask and ORs in the new bits, then writes
 * the register back. It then refreshes the bit viewer and, when live update is checked, sends the
 * register to the EVM through the handle selected by deviceIndex. Handlers for fields that
 * straddle two registers repeat the cycle once per register, reusing the same field in sequence.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CDCE949Project
{
	public partial class DirectRegistersForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Selects between the two inputs of the divider-1 mux: the main form's mux button is
		/// driven to the same state, then register 2 bit 7 is updated.
		/// </summary>
		private void m1ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		    try
		    {
		        // The status must be set before the click handler runs so that the handler sees
		        // the chosen position; the image is assigned afterwards from the resulting status.
		        Program.mainForm.divider1MuxButton.status = (uint)m1ComboBox.SelectedIndex;
				Program.mainForm.divider1MuxButton_Click(Program.mainForm.divider1MuxButton, e);
				if (Program.mainForm.divider1MuxButton.status == 1)
					Program.mainForm.divider1MuxButton.Image = global::CDCE949Project.Properties.Resources.AUXMuxUpUnpressed;
				else if (Program.mainForm.divider1MuxButton.status == 0)
					Program.mainForm.divider1MuxButton.Image = global::CDCE949Project.Properties.Resources.AUXMuxDownUnpressed;
                // Index 1 clears register 2 bit 7 and any other index sets it, keeping bits 6:0;
                // e.g. 0x05 with index 0 becomes 0x85.
                DevSelectForm.memory.ReadRegisterFromMemory(2, ref directRegisterValue0);
                if (m1ComboBox.SelectedIndex == 1)
                    directRegisterValue0 = (directRegisterValue0 & 127);
                else//Index = 0
                    directRegisterValue0 = (directRegisterValue0 & 127) | 128;
                DevSelectForm.memory.WriteRegisterToMemory(2, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)//if live update is enabled, write register to EVM
                {
                    DevSelectForm.memory.WriteRegisterToEVM(2, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
		    }
		    catch (Exception ex)
		    {
                // Reports the handler name, the selected index and the full exception text; the
                // register state at that point depends on which step threw.
                MessageBox.Show("Method: m1ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n m1ComboBox.SelectedIndex = " + m1ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		    }
		}
		
		/// <summary>
		/// Sets the Y1 output state for state slot 1, stored in register 2 bits 5:4.
		/// </summary>
		private void y1ST1ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		    try
		    {
				// The main form's output button is mirrored only when the label is RoyalBlue; the
				// register field below is written whatever the label colour.
				if(y1ST1Label.ForeColor == System.Drawing.Color.RoyalBlue)
				{
					Program.mainForm.output1Button.status = (uint)y1ST1ComboBox.SelectedIndex;
					Program.mainForm.output1Button_Click(Program.mainForm.output1Button, e);
					// Status values 0 to 3 each map to one unpressed image; any other status
					// leaves the image unchanged.
					if (Program.mainForm.output1Button.status == 0)
						Program.mainForm.output1Button.Image = global::CDCE949Project.Properties.Resources.OutputPdUnpressed;
					else if (Program.mainForm.output1Button.status == 1)
						Program.mainForm.output1Button.Image = global::CDCE949Project.Properties.Resources.OutputOpenUnpressed;
					if (Program.mainForm.output1Button.status == 2)
						Program.mainForm.output1Button.Image = global::CDCE949Project.Properties.Resources.OutputGndUnpressed;
					if (Program.mainForm.output1Button.status == 3)
						Program.mainForm.output1Button.Image = global::CDCE949Project.Properties.Resources.OutputEnableUnpressed;
				}
			    DevSelectForm.memory.ReadRegisterFromMemory(2, ref directRegisterValue0);
				// Mask 0xcf clears bits 5:4 and the index is shifted into them; e.g. index 3 gives
				// 0x30, so 0xFF becomes 0xFF and 0x00 becomes 0x30. Indices 0 to 3 fit the two-bit
				// field.
				directRegisterValue0 = (directRegisterValue0 & 0xcf) | ((uint)y1ST1ComboBox.SelectedIndex << 4);
                DevSelectForm.memory.WriteRegisterToMemory(2, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(2, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
		    }
		    catch (Exception ex)
		    {
                MessageBox.Show("Method: y1ST1ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n y1ST1ComboBox.SelectedIndex = " + y1ST1ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		    }
		}
		
		/// <summary>
		/// Sets the Y1 output state for state slot 0, stored in register 2 bits 3:2, with the same
		/// RoyalBlue-gated mirroring as the slot 1 handler.
		/// </summary>
		private void y1ST0ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		    try
		    {
				if(y1ST0Label.ForeColor == System.Drawing.Color.RoyalBlue)
				{
					Program.mainForm.output1Button.status = (uint)y1ST0ComboBox.SelectedIndex;
					Program.mainForm.output1Button_Click(Program.mainForm.output1Button, e);
					if (Program.mainForm.output1Button.status == 0)
						Program.mainForm.output1Button.Image = global::CDCE949Project.Properties.Resources.OutputPdUnpressed;
					else if (Program.mainForm.output1Button.status == 1)
						Program.mainForm.output1Button.Image = global::CDCE949Project.Properties.Resources.OutputOpenUnpressed;
					if (Program.mainForm.output1Button.status == 2)
						Program.mainForm.output1Button.Image = global::CDCE949Project.Properties.Resources.OutputGndUnpressed;
					if (Program.mainForm.output1Button.status == 3)
						Program.mainForm.output1Button.Image = global::CDCE949Project.Properties.Resources.OutputEnableUnpressed;
				}
			    DevSelectForm.memory.ReadRegisterFromMemory(2, ref directRegisterValue0);
				// Mask 0xf3 clears bits 3:2; e.g. index 2 shifted left by 2 gives 0x08.
				directRegisterValue0 = (directRegisterValue0 & 0xf3) | ((uint)y1ST0ComboBox.SelectedIndex << 2);
                DevSelectForm.memory.WriteRegisterToMemory(2, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(2, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
		    }
		    catch (Exception ex)
		    {
                MessageBox.Show("Method: y1ST0ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n y1ST0ComboBox.SelectedIndex = " + y1ST0ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		    }
		}
		
		/// <summary>
		/// Validation is skipped while Program.wizardForm is null.
		/// </summary>
		private void FinTextBox_TextChanged(object sender, System.EventArgs e)
		{
            if (Program.wizardForm != null)
                Program.wizardForm.ValidateNumericTextBox(FinTextBox);
		}


		/// <summary>
		/// Copies the input frequency text to the main form and runs the main form's leave handler
		/// there, passing the text string as the sender; any exception is swallowed.
		/// </summary>
		private void FinTextBox_Leave(object sender, System.EventArgs e)
		{
		    try
		    {
                Program.mainForm.FinTextBox.Text = FinTextBox.Text;
                Program.mainForm.FinTextBox_Leave(Program.mainForm.FinTextBox.Text, e);
		    }
		    catch
		    {}
		}
		/// <summary>
		/// Enter (character 13) commits the input frequency the same way as leaving the box; other
		/// keys do nothing here.
		/// </summary>
		private void FinTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		    try
		    {
		        if (e.KeyChar == (char)13)
		        {
                    Program.mainForm.FinTextBox.Text = FinTextBox.Text;
                    Program.mainForm.FinTextBox_Leave(Program.mainForm.FinTextBox.Text, e);
		        }
		    }
		    catch
		    {}
		}
		
		/// <summary>
		/// Runs integer validation on every edit of the Pdiv1 box.
		/// </summary>
		private void pDiv1TextBox_TextChanged(object sender, System.EventArgs e)
		{
			Program.wizardForm.ValidateIntegerTextBox(pDiv1TextBox);
		}
		
		/// <summary>
		/// Commits Pdiv1 on focus loss: restores the last good value when the box is empty,
		/// enforces 1 to 1023, mirrors the text to the main form, then splits the 10-bit value
		/// across registers 2 and 3.
		/// </summary>
		private void pDiv1TextBox_Leave(object sender, System.EventArgs e)
		{
		    try
		    {
		        if (((TextBox)sender).Text == "")
		            ((TextBox)sender).Text = Program.mainForm.lastPdiv1;
				// An out-of-range entry shows a message and reverts to lastPdiv1; an accepted
				// entry becomes the new lastPdiv1, so later empty or bad entries fall back to it.
				// Text that cannot be parsed throws, and the empty catch ends the handler with no
				// register change.
				if (Convert.ToDouble(((TextBox)sender).Text) < 1 || Convert.ToDouble(((TextBox)sender).Text) > 1023)
				{
				    MessageBox.Show("Pdiv1 value out of range (1 - 1023)");
				    pDiv1TextBox.Text = Program.mainForm.lastPdiv1;
				}
				else
                    Program.mainForm.lastPdiv1 = pDiv1TextBox.Text;
			    // Mirrors the text to the main form's Pdiv1 box; the value is usually the reverted
			    // one if the range check failed.
			    Program.mainForm.pDiv1TextBox.Text = Convert.ToString(((TextBox)sender).Text);
                DevSelectForm.memory.ReadRegisterFromMemory(2, ref directRegisterValue0);
                // The top two bits of the 10-bit divider go to register 2 bits 1:0 (mask 252 keeps
                // bits 7:2); e.g. 1000 = 0x3E8 gives (1000 & 768) >> 8 = 3.
                directRegisterValue0 = (directRegisterValue0 & 252) | ((Convert.ToUInt32(pDiv1TextBox.Text) & 768) >> 8);
                DevSelectForm.memory.WriteRegisterToMemory(2, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(2, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
                DevSelectForm.memory.ReadRegisterFromMemory(3, ref directRegisterValue0);
                // Register 3 is replaced entirely by the low eight bits; for 1000 this is 1000 &
                // 255 = 232 (0xE8). Register 2 is written before register 3, both in memory and on
                // the EVM.
                directRegisterValue0 = (Convert.ToUInt32(pDiv1TextBox.Text) & 255);
                DevSelectForm.memory.WriteRegisterToMemory(3, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(3, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
                // Lets the main form recompute its outputs after both divider registers hold the
                // new value.
                Program.mainForm.RefreshOutputs();
		    }
		    catch
		    {}
		}
		
		/// <summary>
		/// The Enter-key path repeats the leave handler's steps exactly, including the fallback,
		/// range check and two-register split.
		/// </summary>
		private void pDiv1TextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		    try
		    {
		        if (e.KeyChar == (char)13)
		        {
		            if (((TextBox)sender).Text == "")
		                ((TextBox)sender).Text = Program.mainForm.lastPdiv1;
                    if (Convert.ToDouble(((TextBox)sender).Text) < 1 || Convert.ToDouble(((TextBox)sender).Text) > 1023)
                    {
                        MessageBox.Show("Pdiv1 value out of range (1 - 1023)");
                        pDiv1TextBox.Text = Program.mainForm.lastPdiv1;
                    }
                    else
                        Program.mainForm.lastPdiv1 = pDiv1TextBox.Text;
                    Program.mainForm.pDiv1TextBox.Text = Convert.ToString(((TextBox)sender).Text);
                    DevSelectForm.memory.ReadRegisterFromMemory(2, ref directRegisterValue0);
                    directRegisterValue0 = (directRegisterValue0 & 252) | ((Convert.ToUInt32(pDiv1TextBox.Text) & 768) >> 8);
                    DevSelectForm.memory.WriteRegisterToMemory(2, directRegisterValue0);
                    Program.mainForm.bitViewerForm.RefreshAllBits();
                    if (liveUpdateCheckBox.Checked)
                    {
                        DevSelectForm.memory.WriteRegisterToEVM(2, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    }
                    DevSelectForm.memory.ReadRegisterFromMemory(3, ref directRegisterValue0);
                    directRegisterValue0 = (Convert.ToUInt32(pDiv1TextBox.Text) & 255);
                    DevSelectForm.memory.WriteRegisterToMemory(3, directRegisterValue0);
                    Program.mainForm.bitViewerForm.RefreshAllBits();
                    if (liveUpdateCheckBox.Checked)
                    {
                        DevSelectForm.memory.WriteRegisterToEVM(3, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    }
                    Program.mainForm.RefreshOutputs();
		        }
		    }
		    catch
		    {}
		}
		
		/// <summary>
		/// Mirrors the choice to the main form's combo box and stores it in register 2 bit 6.
		/// </summary>
		private void sPICONComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		    try
		    {
                Program.mainForm.sPICONComboBox.SelectedIndex = sPICONComboBox.SelectedIndex;
                DevSelectForm.memory.ReadRegisterFromMemory(2, ref directRegisterValue0);
                // Index 0 clears bit 6 (mask 191) and any other index sets it (value 64), with
                // every other bit kept.
                if (sPICONComboBox.SelectedIndex == 0)
                    directRegisterValue0 &= 191;
                else
                    directRegisterValue0 = (directRegisterValue0 & 191) | 64;
                DevSelectForm.memory.WriteRegisterToMemory(2, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(2, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
		    }
		    catch (Exception ex)
		    {
                MessageBox.Show("Method: sPICONComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n sPICONComboBox.SelectedIndex = " + sPICONComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		    }
		}

		/// <summary>
		/// Mirrors the crystal load selection to the main form and stores the index in register 5
		/// from bit 3 upward.
		/// </summary>
		private void xCSELComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		    try
		    {
                Program.mainForm.crystalLoadComboBox.SelectedIndex = xCSELComboBox.SelectedIndex;
                DevSelectForm.memory.ReadRegisterFromMemory(5, ref directRegisterValue0);
                // Mask 7 keeps bits 2:0 and drops the old upper bits before the index is shifted
                // in; e.g. index 10 gives 10 << 3 = 80, so 0x05 becomes 0x55.
                directRegisterValue0 = ((directRegisterValue0 & 7) | ((uint)xCSELComboBox.SelectedIndex << 3));
                DevSelectForm.memory.WriteRegisterToMemory(5, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(5, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
		    }
		    catch (Exception ex)
		    {
                MessageBox.Show("Method: xCSELComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n xCSELComboBox.SelectedIndex = " + xCSELComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		    }
		}

		/// <summary>
		/// Runs integer validation on every edit of the count box.
		/// </summary>
		private void bCOUNTTextBox_TextChanged(object sender, System.EventArgs e)
		{
			Program.wizardForm.ValidateIntegerTextBox(bCOUNTTextBox);
		}
		
		/// <summary>
		/// Commits the count on focus loss; an empty box is reset to 32 before use, and parse
		/// errors are swallowed by the empty catch.
		/// </summary>
		private void bCOUNTTextBox_Leave(object sender, System.EventArgs e)
		{
		    try
		    {
		        if (((TextBox)sender).Text == "")
		            ((TextBox)sender).Text = "32";
                DevSelectForm.memory.ReadRegisterFromMemory(6, ref directRegisterValue0);
                // Bit 0 of register 6 is kept and the count is stored in bits 7:1; e.g. 32 << 1 =
                // 64, so 0x01 becomes 0x41. Counts up to 127 fit those seven bits.
                directRegisterValue0 = (directRegisterValue0 & 1) | (Convert.ToUInt32(bCOUNTTextBox.Text) << 1);
                DevSelectForm.memory.WriteRegisterToMemory(6, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(6, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
		    }
		    catch
		    {}
		}
		
		/// <summary>
		/// The Enter-key path applies the same default and register 6 update as the leave handler.
		/// </summary>
		private void bCOUNTTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		    try
		    {
		        if (e.KeyChar == (char)13)
		        {
                    if (((TextBox)sender).Text == "")
                        ((TextBox)sender).Text = "32";
                    DevSelectForm.memory.ReadRegisterFromMemory(6, ref directRegisterValue0);
                    directRegisterValue0 = (directRegisterValue0 & 1) | (Convert.ToUInt32(bCOUNTTextBox.Text) << 1);
                    DevSelectForm.memory.WriteRegisterToMemory(6, directRegisterValue0);
                    Program.mainForm.bitViewerForm.RefreshAllBits();
                    if (liveUpdateCheckBox.Checked)
                    {
                        DevSelectForm.memory.WriteRegisterToEVM(6, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    }
		        }
		    }
		    catch
		    {}
		}
		
		/// <summary>
		/// The eight SSC selection handlers below each store a 3-bit index in one slot of a 24-bit
		/// block. In that block register 18 holds bits 0 to 7, register 17 bits 8 to 15 and
		/// register 16 bits 16 to 23, and slot n starts at bit 3n. Each handler copies its index to
		/// the main form's sSC1_1DCComboBox only while its own combo box is drawn in RoyalBlue.
		/// </summary>
		private void pLL1SSCSelection000ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		    try
		    {
				if(pLL1SSCSelection000ComboBox.ForeColor == System.Drawing.Color.RoyalBlue)
				    Program.mainForm.sSC1_1DCComboBox.SelectedIndex = pLL1SSCSelection000ComboBox.SelectedIndex;
                DevSelectForm.memory.ReadRegisterFromMemory(18, ref directRegisterValue0);
                // Slot 0 occupies register 18 bits 2:0; mask 248 keeps bits 7:3.
                directRegisterValue0 = (directRegisterValue0 & 248) |
                    (uint)pLL1SSCSelection000ComboBox.SelectedIndex;
                DevSelectForm.memory.WriteRegisterToMemory(18, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(18, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
		    }
		    catch (Exception ex)
		    {
                MessageBox.Show("Method: pLL1SSCSelection000ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n pLL1SSCSelection000ComboBox.SelectedIndex = " + pLL1SSCSelection000ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		    }
		}
		
		/// <summary>
		/// Slot 1 lives in register 18 bits 5:3.
		/// </summary>
		private void pLL1SSCSelection001ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		    try
		    {
				if(pLL1SSCSelection001ComboBox.ForeColor == System.Drawing.Color.RoyalBlue)
				    Program.mainForm.sSC1_1DCComboBox.SelectedIndex = pLL1SSCSelection001ComboBox.SelectedIndex;
                DevSelectForm.memory.ReadRegisterFromMemory(18, ref directRegisterValue0);
                // Mask 199 (binary 11000111) clears bits 5:3; e.g. index 5 << 3 = 40.
                directRegisterValue0 = (directRegisterValue0 & 199) |
                    ((uint)pLL1SSCSelection001ComboBox.SelectedIndex << 3);
                DevSelectForm.memory.WriteRegisterToMemory(18, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(18, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
		    }
		    catch (Exception ex)
		    {
                MessageBox.Show("Method: pLL1SSCSelection001ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n pLL1SSCSelection001ComboBox.SelectedIndex = " + pLL1SSCSelection001ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		    }
		}
		
		/// <summary>
		/// Slot 2 spans bits 6 to 8 of the block, so it is split between two registers. Its low two
		/// bits go to register 18 bits 7:6 and its top bit goes to register 17 bit 0.
		/// </summary>
		private void pLL1SSCSelection010ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		    try
		    {
				if(pLL1SSCSelection010ComboBox.ForeColor == System.Drawing.Color.RoyalBlue)
				    Program.mainForm.sSC1_1DCComboBox.SelectedIndex = pLL1SSCSelection010ComboBox.SelectedIndex;
                DevSelectForm.memory.ReadRegisterFromMemory(18, ref directRegisterValue0);
                // For index 5 (binary 101), 5 & 3 = 1 is shifted to 64 in register 18, with bits
                // 5:0 kept by mask 63.
                directRegisterValue0 = (directRegisterValue0 & 63) |
                    ((uint)(pLL1SSCSelection010ComboBox.SelectedIndex & 3) << 6);
                DevSelectForm.memory.WriteRegisterToMemory(18, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(18, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
                DevSelectForm.memory.ReadRegisterFromMemory(17, ref directRegisterValue0);
                // The top bit of the index is isolated and moved to bit 0; for index 5, (5 & 4) >>
                // 2 = 1. Mask 254 keeps bits 7:1 of register 17.
                directRegisterValue0 = (directRegisterValue0 & 254) |
                    (((uint)pLL1SSCSelection010ComboBox.SelectedIndex & 4) >> 2);
                DevSelectForm.memory.WriteRegisterToMemory(17, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(17, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
		    }
		    catch (Exception ex)
		    {
                MessageBox.Show("Method: pLL1SSCSelection010ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n pLL1SSCSelection010ComboBox.SelectedIndex = " + pLL1SSCSelection010ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		    }
		}
		
		/// <summary>
		/// Slot 3 lives in register 17 bits 3:1, just above slot 2's top bit.
		/// </summary>
		private void pLL1SSCSelection011ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		    try
		    {
				if(pLL1SSCSelection011ComboBox.ForeColor == System.Drawing.Color.RoyalBlue)
				    Program.mainForm.sSC1_1DCComboBox.SelectedIndex = pLL1SSCSelection011ComboBox.SelectedIndex;
                DevSelectForm.memory.ReadRegisterFromMemory(17, ref directRegisterValue0);
                // Mask 241 (binary 11110001) keeps bit 0 and bits 7:4; e.g. index 7 << 1 = 14.
                directRegisterValue0 = (directRegisterValue0 & 241) |
                    ((uint)pLL1SSCSelection011ComboBox.SelectedIndex << 1);
                DevSelectForm.memory.WriteRegisterToMemory(17, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(17, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
		    }
		    catch (Exception ex)
		    {
                MessageBox.Show("Method: pLL1SSCSelection011ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n pLL1SSCSelection011ComboBox.SelectedIndex = " + pLL1SSCSelection011ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		    }
		}
		
		/// <summary>
		/// Slot 4 lives in register 17 bits 6:4.
		/// </summary>
		private void pLL1SSCSelection100ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		    try
		    {
				if(pLL1SSCSelection100ComboBox.ForeColor == System.Drawing.Color.RoyalBlue)
				    Program.mainForm.sSC1_1DCComboBox.SelectedIndex = pLL1SSCSelection100ComboBox.SelectedIndex;
                DevSelectForm.memory.ReadRegisterFromMemory(17, ref directRegisterValue0);
                // Mask 143 (binary 10001111) keeps bits 3:0 and bit 7; e.g. index 3 << 4 = 48.
                directRegisterValue0 = (directRegisterValue0 & 143) |
                    ((uint)pLL1SSCSelection100ComboBox.SelectedIndex << 4);
                DevSelectForm.memory.WriteRegisterToMemory(17, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(17, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
		    }
		    catch (Exception ex)
		    {
                MessageBox.Show("Method: pLL1SSCSelection100ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n pLL1SSCSelection100ComboBox.SelectedIndex = " + pLL1SSCSelection100ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		    }
		}

		/// <summary>
		/// Slot 5 spans bits 15 to 17 of the block. Its low bit goes to register 17 bit 7 and its
		/// upper two bits go to register 16 bits 1:0; register 17 is written first.
		/// </summary>
		private void pLL1SSCSelection101ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		    try
		    {
				if(pLL1SSCSelection101ComboBox.ForeColor == System.Drawing.Color.RoyalBlue)
				    Program.mainForm.sSC1_1DCComboBox.SelectedIndex = pLL1SSCSelection101ComboBox.SelectedIndex;
                DevSelectForm.memory.ReadRegisterFromMemory(17, ref directRegisterValue0);
                // Only bit 0 of the index reaches bit 7; for index 6 (binary 110), 6 & 1 = 0, so
                // bit 7 is cleared.
                directRegisterValue0 = (directRegisterValue0 & 127) |
                    (((uint)pLL1SSCSelection101ComboBox.SelectedIndex & 1) << 7);
                DevSelectForm.memory.WriteRegisterToMemory(17, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(17, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
                DevSelectForm.memory.ReadRegisterFromMemory(16, ref directRegisterValue0);
                // For index 6, (6 & 6) >> 1 = 3 fills register 16 bits 1:0, with bits 7:2 kept by
                // mask 252.
                directRegisterValue0 = (directRegisterValue0 & 252) |
                    (((uint)pLL1SSCSelection101ComboBox.SelectedIndex & 6) >> 1);
                DevSelectForm.memory.WriteRegisterToMemory(16, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(16, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
		    }
		    catch (Exception ex)
		    {
                MessageBox.Show("Method: pLL1SSCSelection101ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n pLL1SSCSelection101ComboBox.SelectedIndex = " + pLL1SSCSelection101ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		    }
		}
		
		/// <summary>
		/// Slot 6 lives in register 16 bits 4:2.
		/// </summary>
		private void pLL1SSCSelection110ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		    try
		    {
				if(pLL1SSCSelection110ComboBox.ForeColor == System.Drawing.Color.RoyalBlue)
				    Program.mainForm.sSC1_1DCComboBox.SelectedIndex = pLL1SSCSelection110ComboBox.SelectedIndex;
                DevSelectForm.memory.ReadRegisterFromMemory(16, ref directRegisterValue0);
                // Mask 227 (binary 11100011) clears bits 4:2; e.g. index 4 << 2 = 16.
                directRegisterValue0 = (directRegisterValue0 & 227) |
                    ((uint)pLL1SSCSelection110ComboBox.SelectedIndex << 2);
                DevSelectForm.memory.WriteRegisterToMemory(16, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(16, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
		    }
		    catch (Exception ex)
		    {
                MessageBox.Show("Method: pLL1SSCSelection110ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n pLL1SSCSelection110ComboBox.SelectedIndex = " + pLL1SSCSelection110ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		    }
		}
		
		/// <summary>
		/// Slot 7 fills the top three bits of register 16.
		/// </summary>
		private void pLL1SSCSelection111ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		    try
		    {
				if(pLL1SSCSelection111ComboBox.ForeColor == System.Drawing.Color.RoyalBlue)
				    Program.mainForm.sSC1_1DCComboBox.SelectedIndex = pLL1SSCSelection111ComboBox.SelectedIndex;
                DevSelectForm.memory.ReadRegisterFromMemory(16, ref directRegisterValue0);
                // Mask 31 keeps bits 4:0; e.g. index 7 << 5 = 224, so 0x03 becomes 0xE3.
                directRegisterValue0 = (directRegisterValue0 & 31) |
                    ((uint)pLL1SSCSelection111ComboBox.SelectedIndex << 5);
                DevSelectForm.memory.WriteRegisterToMemory(16, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)
                {
                    DevSelectForm.memory.WriteRegisterToEVM(16, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
		    }
		    catch (Exception ex)
		    {
                MessageBox.Show("Method: pLL1SSCSelection111ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n pLL1SSCSelection111ComboBox.SelectedIndex = " + pLL1SSCSelection111ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		    }
		}
		
		/// <summary>
		/// Selects the PLL1 mux position: the main form's mux button is driven to the same state,
		/// then register 20 bit 7 is updated.
		/// </summary>
		private void mUX1ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		    try
		    {
		        // As with the divider-1 mux, the status is set before the click handler runs and
		        // the image is chosen from the status afterwards.
		        Program.mainForm.pLL1MuxButton.status = (uint)mUX1ComboBox.SelectedIndex;
				Program.mainForm.pLL1MuxButton_Click(Program.mainForm.pLL1MuxButton, e);
				if (Program.mainForm.pLL1MuxButton.status == 1)
					Program.mainForm.pLL1MuxButton.Image = global::CDCE949Project.Properties.Resources.AUXMuxUpUnpressed;
				else if (Program.mainForm.pLL1MuxButton.status == 0)
					Program.mainForm.pLL1MuxButton.Image = global::CDCE949Project.Properties.Resources.AUXMuxDownUnpressed;
                DevSelectForm.memory.ReadRegisterFromMemory(20, ref directRegisterValue0);
                // Index 0 sets register 20 bit 7 and index 1 clears it, keeping bits 6:0; e.g.
                // 0x12 with index 0 becomes 0x92.
                if (mUX1ComboBox.SelectedIndex == 0)
                    directRegisterValue0 = (directRegisterValue0 & 127)|128;
                else//Index = 1
                    directRegisterValue0 = (directRegisterValue0 & 127);
                DevSelectForm.memory.WriteRegisterToMemory(20, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                if (liveUpdateCheckBox.Checked)//if live update is enabled, write register to EVM
                {
                    DevSelectForm.memory.WriteRegisterToEVM(20, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                }
		    }
		    catch (Exception ex)
		    {
                MessageBox.Show("Method: mUX1ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n mUX1ComboBox.SelectedIndex = " + mUX1ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		    }
		}
	}
}
