/*
 * Event handlers on the main configuration form keep each main-form control in step with its twin
 * on directRegisterForm and, for the divider text boxes and the sequence combo, also edit the
 * register image held in DevSelectForm.memory. That image can then be pushed to the board through
 * WriteRegisterToEVM while lifeUpdateCheckBox is checked. Most handlers finish with RefreshOutputs
 * so the derived output frequencies follow the new setting. Several fields are shared across
 * handlers: lastFin, lastPdiv1 and lastPdiv2 hold the last accepted text for reverting bad input,
 * and backupstatus2/4/6/8 plus justOnceFlag hold output statuses across power-down.
 * powerDownActive tells the output 2 and 3 handlers whether their buttons may be re-enabled.
 * output1Button_Click depends on order: it replays the output 2/4/6/8 click handlers with their
 * current statuses before forcing those statuses to zero.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZedGraph;
using System.Media;
using System.Threading;
using System.Xml.Serialization;
using Microsoft.Win32;
using System.Security.Cryptography;

namespace CDCE949Project
{
    public partial class MainForm : Form
    {
        //Life Register Update *******************************************************************************************
        private void lifeUpdateCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // If another control, such as a divider text box being edited, still holds focus,
            // moving focus here lets that control's Leave handler commit its value before the
            // registers are resynchronised below.
            lifeUpdateCheckBox.Focus();
            
                // Turning live update on pulls the form into agreement with the register image and
                // reloads it; turning it off only mirrors the checkbox and writes nothing.
                if(lifeUpdateCheckBox.Checked == true)
                {
                    // dontCalculatePQR_Flag is raised only for the duration of
                    // SyncMainWithRegisters so P, Q and R are not recomputed while the sync writes
                    // controls; it must be cleared again afterwards or normal edits would stop
                    // recalculating them.
                    dontCalculatePQR_Flag = true;   //STUPID: Quick fix that fixes P, Q, R issue!!!
                    // The register array is passed by reference, so the sync works directly on the
                    // shared image in DevSelectForm.memory rather than on a copy.
                    SyncMainWithRegisters(ref DevSelectForm.memory.register); //Added this on 11/21/13, to cope with GUI at PowerDown, Without this, generating files, then Burning device showed a crazy behaviour
                    dontCalculatePQR_Flag = false; //STUPID: Quick fix that fixes P, Q, R issue!!!
                    // The direct register form's live-update checkbox is kept equal to this one so
                    // both forms agree on whether edits go straight to the board.
                    Program.mainForm.directRegisterForm.liveUpdateCheckBox.Checked = true;
                    // Controls are reloaded from the just-synchronised registers first, and the
                    // output display is refreshed from those reloaded controls second.
                    LoadRegistersInForm();
                    RefreshOutputs();
                }
                else
                {
                    // Only the mirror checkbox is cleared; values already written to the board
                    // stay as they are.
                    Program.mainForm.directRegisterForm.liveUpdateCheckBox.Checked = false;
                }
        }
        //END OF Life Register Update ************************************************************************************                

        //EEPROM Lock CheckBox *******************************************************************************************
        private void eEPROMLockCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            //Should not occur when application is just opening (Program Starts) or mainForm is not visible
            //Since the 'checked' status of eEPROMLockcheckBox is already checked (on Load mode) in MainForm_Load;
            //EEPROMLockStatus will be changed to 'checked' due to CheckedChanged event
			
			if(this.Visible == true || directRegisterForm.Visible == true /*Added in 11/2/13. Should not happen when mainForm or battery mode directRegisterForm is not visible
                                                                            Especially when file opening is executed. e.g:
                                                                            Here mainForm is not visible, but directRegisterForm is visible.
                                                                            This should not happen.
                                                                            Think about other cases!*/
                )
            {

                //Should not occur when a .dbr file is opening
                if (eEPROMLockCheckBox.Checked == true && eEPROMLockCheckBox.Enabled == true)
                {
                    // The checked state is re-asserted only when messages are not suppressed (or a
                    // file is being opened), the lock-opening flag is clear and the unlock-opening
                    // flag is set; every other combination leaves the checkbox as the user set it.
                    if (eepromNoMessage == false || fileOpenFlag == true)
                    {

                        // eepromNoMessageOpening_lock set to true skips the re-assertion entirely,
                        // even during a file open.
                        if (eepromNoMessageOpening_lock == false)
                        {
                            // This flag marks the case where both lock checkboxes were reset to
                            // their defaults and must be set back to checked on both forms.
                            if (eepromNoMessageOpening_unlock == true)
                            {
                                //eEPROMLockCheckBox and directRegisterForm.eEPROMLockCheckBox were reset to default,
                                //so they are set again here
                                eEPROMLockCheckBox.Checked = true;
                                // Setting the twin here and also by the plain copy at the end of
                                // the method leaves both checkboxes equal whichever branch ran.
                                directRegisterForm.eEPROMLockCheckBox.Checked = true;
                            }
                        }
                    }
                }
            }
            //Holding values up-to-date!
            directRegisterForm.eEPROMLockCheckBox.Checked = eEPROMLockCheckBox.Checked;
        }
        //END OF EEPROM Lock CheckBox ************************************************************************************                

        //Battery Mode PowerDown Select Event ****************************************************************************
        //Important Note: powerDownSelectComboBox  removed, and replaced with powerDownModeCheckBox
        //Writing to LIVE register only applied to the register 17 & output1Button, not the other output buttons!!!! that's why the others have no lifeWrite
        public void powerDownModeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The direct register form's power-down checkbox is mirrored before output 1 is
            // updated, so both forms show the same mode while the output 1 handler runs.
            directRegisterForm.powerDownModeCheckBox.Checked = powerDownModeCheckBox.Checked;
            // Checked maps to output 1 status 0, the power-down state, and unchecked to status 1;
            // output1Button_Click then applies that status. That handler assigns
            // powerDownModeCheckBox.Checked the same value it already has, and WinForms raises
            // CheckedChanged only on a real change, so this handler is not entered again.
            if (powerDownModeCheckBox.Checked == true)
                output1Button.status = 0;
            else
                output1Button.status = 1;

            //First output1 is changed, and then that Click event is called to execute all itms under that button clicked event.
            //MODIFIED INPORTANT POINT: I've thought to use the extra form, directRegisterForm's controls!! but they were nont updates, so could not GO for it!
            Program.mainForm.output1Button_Click(Program.mainForm.output1Button, e);
        }
        //END Battery Mode PowerDown Select Event ************************************************************************

        //Signal Source Change event handler *****************************************************************************
        //All other values except iNCLK are UNTOUCHABLE. Not even saved to memory when SignalSource is changing. 
        //Because it is just an unexpected change by the user. e.g like a last-minute change
        //BUT if user tries to OPEN anotherconfig, we'll take into consideration
        //the changed parameter only at stage of save (except for eeprom) 
        //(in case you are changing your configuration mindframe)
        private void SignalSourceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
                // Range checks run only while validation is switched on and the device list is not
                // being refreshed; otherwise any Fin text is passed on unchecked.
                if (Program.mainForm.validationCheckBox.Checked == true && Program.mainForm.refreshingDevices == false)
                {
                    if (SignalSourceComboBox.SelectedIndex == 0 || SignalSourceComboBox.SelectedIndex == 1)
                    {
                        // Bounds are inclusive, so exactly 8 or 32 is accepted; 7.9 or 32.1
                        // triggers the revert below.
                        if (Convert.ToDouble(FinTextBox.Text) < 8 || Convert.ToDouble(FinTextBox.Text) > 32)
                        {
                            // The warning is shown only when the wizard form exists and its
                            // generate flag is clear; in every other case the value is reverted
                            // silently.
                            if (Program.wizardForm != null && Program.wizardForm.generateButtonFlag == false)
                                MessageBox.Show("FIn value out of range (8 MHz - 32 MHz)");
						
		            		 // A lastFin accepted under the wider 160 MHz range could be too high
		            		 // for this range, so it is capped before being restored: a lastFin of
		            		 // "100" is restored as "32".
		            		 if (Convert.ToDouble(lastFin)>32) lastFin = "32";
                            // Restoring lastFin here does not update lastFin itself; it only puts
                            // the previous accepted text back into the box.
                            FinTextBox.Text = lastFin;
                        }
                    }
                    else if (SignalSourceComboBox.SelectedIndex == 2 && (pLL1GroupBox.Enabled == true || pLL2GroupBox.Enabled == true || pLL3GroupBox.Enabled == true || pLL4GroupBox.Enabled == true))
                    {
                        // This branch applies only when index 2 is selected and at least one of
                        // the four PLL group boxes is enabled.
                        if (Convert.ToDouble(FinTextBox.Text) < 8 || Convert.ToDouble(FinTextBox.Text) > 160)
                        {
                            MessageBox.Show("FIn value out of range (8 MHz - 160 MHz)");
                            // A lastFin below 8, such as "0" accepted while all PLLs were
                            // disabled, is raised to "8" so the restored value passes this range.
                            if (Convert.ToDouble(lastFin) < 8)
                                lastFin = "8";
                            FinTextBox.Text = lastFin;
                        }
                    }
                    else if (SignalSourceComboBox.SelectedIndex == 2 && (pLL1GroupBox.Enabled == false && pLL2GroupBox.Enabled == false && pLL3GroupBox.Enabled == false && pLL4GroupBox.Enabled == false))
                    {
                        // With all four PLL groups disabled the lower bound drops to 0, and
                        // lastFin is restored without any capping.
                        if (Convert.ToDouble(FinTextBox.Text) < 0 || Convert.ToDouble(FinTextBox.Text) > 160)
                        {
                            MessageBox.Show("FIn value out of range (0 MHz - 160 MHz)");
                            FinTextBox.Text = lastFin;
                        }
                    }
                }
                // Outside of file opening, the Fin and fVCO1 Leave handlers are run again so
                // values derived from Fin follow the new source. humanFvcoClick is true only for
                // the fVCO1 call, so that handler treats the call as if the user had edited the
                // field.
                if (!Program.mainForm.fileOpenFlag)
                {
                    FinTextBox_Leave(FinTextBox, e);
                    humanFvcoClick = true;
                    fVCO1TextBox_Leave(fVCO1TextBox, e);
                    humanFvcoClick = false;
                }

                //From now on if user changes Signal Source to Crystal, I'll remove Crystal Load
                //BECAUSE: Crystal Load, fin are only to be used when Crystal Option is chosen!
                if (SignalSourceComboBox.SelectedIndex == 2)
                    crystalLoadComboBox.Enabled = false;
                else
                    crystalLoadComboBox.Enabled = true;

                // The direct register form's input-clock combo uses the same index order as
                // SignalSourceComboBox, so the index is copied unchanged.
                directRegisterForm.iNCLKComboBox.SelectedIndex = SignalSourceComboBox.SelectedIndex;
        }
        //END OF Signal Source Change event handler **********************************************************************

        //Divider 1 MUX Button *******************************************************************************************
        public void divider1MuxButton_Click(object sender, EventArgs e)
        {
            // The button status is used directly as the combo index, so status 0 or 1 selects the
            // first or second M1 entry.
            directRegisterForm.m1ComboBox.SelectedIndex = (int)divider1MuxButton.status;
            RefreshOutputs();
        }
        //END OF Divider 1 MUX Button ************************************************************************************

        //SPICON ComboBox ************************************************************************************************
        private void sPICONComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The twin combo is set first. Both ControlComboBox lists are then rebuilt, which
            // replaces the items and moves the selection back to index 1 on each form.
            directRegisterForm.sPICONComboBox.SelectedIndex = sPICONComboBox.SelectedIndex;
            // SPICON index 0 offers only the two states with S2 and S1 at zero; any other index
            // offers all eight S2 S1 S0 combinations.
            if (sPICONComboBox.SelectedIndex == 0)
            {
                // MaxDropDownItems equals the item count, so the whole list drops down without a
                // scroll bar.
                ControlComboBox.MaxDropDownItems = 2;
                ControlComboBox.Items.Clear();
                ControlComboBox.Items.AddRange(new object[] {
                "S2 = 0, S1 = 0, S0 = 0",
                "S2 = 0, S1 = 0, S0 = 1",
                });
                // After Items.Clear the selection is gone, so a state is always chosen again:
                // index 1, "S2 = 0, S1 = 0, S0 = 1", whatever was selected before.
                ControlComboBox.SelectedIndex = 1;

                //For direct register form, PDIV2
                directRegisterForm.ControlComboBox.MaxDropDownItems = 2;
                directRegisterForm.ControlComboBox.Items.Clear();
                directRegisterForm.ControlComboBox.Items.AddRange(new object[] {
                "S2 = 0, S1 = 0, S0 = 0",
                "S2 = 0, S1 = 0, S0 = 1"
                });
                // The direct register form's list is rebuilt with the same entries and the same
                // selection so the two ControlComboBoxes keep matching indexes.
                directRegisterForm.ControlComboBox.SelectedIndex = 1;
            }
            else
            {
                // Eight entries cover every S2 S1 S0 value in binary order, so the selected index
                // equals the three-bit state number; index 5 is S2 = 1, S1 = 0, S0 = 1.
                ControlComboBox.MaxDropDownItems = 8;
                ControlComboBox.Items.Clear();
                ControlComboBox.Items.AddRange(new object[] {
                "S2 = 0, S1 = 0, S0 = 0",
                "S2 = 0, S1 = 0, S0 = 1",
                "S2 = 0, S1 = 1, S0 = 0 ",
                "S2 = 0, S1 = 1, S0 = 1 ",
                "S2 = 1, S1 = 0, S0 = 0 ",
                "S2 = 1, S1 = 0, S0 = 1 ",
                "S2 = 1, S1 = 1, S0 = 0 ",
                "S2 = 1, S1 = 1, S0 = 1 "} );
                // As in the two-state case, the selection resets to index 1 after the list is
                // rebuilt.
                ControlComboBox.SelectedIndex = 1;

                //For direct register form, PDIV2
                directRegisterForm.ControlComboBox.MaxDropDownItems = 8;
                directRegisterForm.ControlComboBox.Items.Clear();
                directRegisterForm.ControlComboBox.Items.AddRange(new object[] {
                "S2 = 0, S1 = 0, S0 = 0",
                "S2 = 0, S1 = 0, S0 = 1",
                "S2 = 0, S1 = 1, S0 = 0 ",
                "S2 = 0, S1 = 1, S0 = 1 ",
                "S2 = 1, S1 = 0, S0 = 0 ",
                "S2 = 1, S1 = 0, S0 = 1 ",
                "S2 = 1, S1 = 1, S0 = 0 ",
                "S2 = 1, S1 = 1, S0 = 1 "
                });
                // The direct register form's ControlComboBox gets the same eight entries and
                // index, keeping both forms on the same state.
                directRegisterForm.ControlComboBox.SelectedIndex = 1;

            }
        }
        //END OF SPICON ComboBox *****************************************************************************************                

        //Output 1 Button Click event  ***********************************************************************************
        public void output1Button_Click(object sender, EventArgs e)
        {
            // Status 0 enters power-down: the other outputs' statuses are saved, their handlers
            // run, and then they are forced to zero with the PLL groups and output buttons
            // disabled. Any other status leaves power-down.
            if (output1Button.status == 0)//Battery Mode PowerDown
            {
                // justOnceFlag is true only when no backup is held, so a second power-down click
                // does not overwrite the saved statuses with the zeros written below.
                if (justOnceFlag == true)
                {
                    // Only the even-numbered outputs are saved. The output 2 handler copies its
                    // status to output 3, and the other odd outputs are left as they are here.
                    backupstatus2 = output2Button.status;
                    backupstatus4 = output4Button.status;
                    backupstatus6 = output6Button.status;
                    backupstatus8 = output8Button.status;
                    justOnceFlag = false;
                }

                // These handlers run while the buttons still hold their pre-power-down statuses,
                // so each pushes its own current state into the register combos before being
                // zeroed.
                output2Button_Click(output2Button, e);
                output4Button_Click(output4Button, e);
                output6Button_Click(output6Button, e);
                output8Button_Click(output8Button, e);

                // flagValidationPLL1 set to 1 is read by RefreshOutputs; it is set back to 0 on
                // leaving power-down.
                flagValidationPLL1 = 1;
                RefreshOutputs();

                // The statuses are assigned directly rather than through ChangeStatus, after the
                // handlers above have already run with the old values.
                output2Button.status = 0;
                output4Button.status = 0;
                output6Button.status = 0;
                output8Button.status = 0;
                //END OF Outputs

                //BEGIN: User Interface
                pLL1GroupBox.Enabled = false;
                // Each PLL group box is disabled and relabelled so its settings cannot be edited
                // while the device is powered down.
                pLL1GroupBox.Text = "PLL 1 Power Down";

                pLL2GroupBox.Enabled = false;
                pLL2GroupBox.Text = "PLL 2 Power Down";

                pLL3GroupBox.Enabled = false;
                pLL3GroupBox.Text = "PLL 3 Power Down";

                pLL4GroupBox.Enabled = false;
                pLL4GroupBox.Text = "PLL 4 Power Down";

                // powerDownActive stops the output 2 and 3 handlers from re-enabling their buttons
                // while power-down is on.
                powerDownActive = true;

                // Every output button except output 1 is disabled, so output 1 is the only way out
                // of power-down.
                output2Button.Enabled = false;
                output3Button.Enabled = false;
                output4Button.Enabled = false;
                output5Button.Enabled = false;
                output6Button.Enabled = false;
                output7Button.Enabled = false;
                output8Button.Enabled = false;
                output9Button.Enabled = false;
                //END: User Interface
                //STUPID:
                powerDownModeCheckBox.Checked = true;
            }
            else
            {
                // Leaving power-down clears the flag first so the output 2 and 3 handlers called
                // below are allowed to enable their buttons.
                powerDownActive = false;
                output2Button.Enabled = true;
                output3Button.Enabled = true;
                output4Button.Enabled = true;
                output5Button.Enabled = true;
                output6Button.Enabled = true;
                output7Button.Enabled = true;
                output8Button.Enabled = true;
                output9Button.Enabled = true;

                //STUPID:
                powerDownModeCheckBox.Checked = false;
                //if outputs (inUpper statement) was just clicked so overwrote with their own output state values
                //else, this is executed to return powerdown outputs to their prior status(pd to pd var only)
                if (output1Button.status == 1)
                {
                    // The statuses backed up at power-down are restored before the backup is
                    // re-armed.
                    if (justOnceFlag == false)
                    {
                        // Backups are restored only when one was actually taken (justOnceFlag
                        // false); this is the case after a power-down click that saved them.
                        output2Button.ChangeStatus(backupstatus2);
                        output4Button.ChangeStatus(backupstatus4);
                        output6Button.ChangeStatus(backupstatus6);
                        output8Button.ChangeStatus(backupstatus8);
                    }
                    // Re-arming the flag lets the next power-down save fresh statuses.
                    justOnceFlag = true;
                    // The handlers replay the restored statuses into the register combos and, for
                    // output 2, copy the status onto output 3.
                    output2Button_Click(output2Button, e);
                    output4Button_Click(output4Button, e);
                    output6Button_Click(output6Button, e);
                    output8Button_Click(output8Button, e);
                }
                // The PLL1 validation flag is cleared before refreshing, so RefreshOutputs
                // evaluates the normal running state.
                flagValidationPLL1 = 0;
                RefreshOutputs();
            }
            // ControlComboBox picks which control state (S2 S1 S0 as index 0 to 7) is being
            // edited. That state's outputStateSelection combo then decides whether output 1's
            // status goes to the ST0 or the ST1 combo. Example: at index 5 with
            // outputStateSelection101 on index 1, y1ST1ComboBox receives the status. An index
            // outside 0 to 7, such as -1 with nothing selected, writes nothing.
            switch (ControlComboBox.SelectedIndex)
            {
                case 0:
                    // Selection index 0 routes the status to y1ST0ComboBox; any other index routes
                    // it to y1ST1ComboBox.
                    if (directRegisterForm.outputStateSelection000ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.y1ST0ComboBox.SelectedIndex = (int)output1Button.status;
                    }
                    else
                        directRegisterForm.y1ST1ComboBox.SelectedIndex = (int)output1Button.status;
                    break;

                case 1:
                    if (directRegisterForm.outputStateSelection001ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.y1ST0ComboBox.SelectedIndex = (int)output1Button.status;
                    }
                    else
                        directRegisterForm.y1ST1ComboBox.SelectedIndex = (int)output1Button.status;
                    break;

                case 2:
                    if (directRegisterForm.outputStateSelection010ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.y1ST0ComboBox.SelectedIndex = (int)output1Button.status;
                    }
                    else
                        directRegisterForm.y1ST1ComboBox.SelectedIndex = (int)output1Button.status;
                    break;

                case 3:
                    if (directRegisterForm.outputStateSelection011ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.y1ST0ComboBox.SelectedIndex = (int)output1Button.status;
                    }
                    else
                        directRegisterForm.y1ST1ComboBox.SelectedIndex = (int)output1Button.status;
                    break;

                case 4:
                    if (directRegisterForm.outputStateSelection100ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.y1ST0ComboBox.SelectedIndex = (int)output1Button.status;
                    }
                    else
                        directRegisterForm.y1ST1ComboBox.SelectedIndex = (int)output1Button.status;
                    break;

                case 5:
                    if (directRegisterForm.outputStateSelection101ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.y1ST0ComboBox.SelectedIndex = (int)output1Button.status;
                    }
                    else
                        directRegisterForm.y1ST1ComboBox.SelectedIndex = (int)output1Button.status;
                    break;

                case 6:
                    if (directRegisterForm.outputStateSelection110ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.y1ST0ComboBox.SelectedIndex = (int)output1Button.status;
                    }
                    else
                        directRegisterForm.y1ST1ComboBox.SelectedIndex = (int)output1Button.status;
                    break;

                case 7:
                    if (directRegisterForm.outputStateSelection111ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.y1ST0ComboBox.SelectedIndex = (int)output1Button.status;
                    }
                    else
                        directRegisterForm.y1ST1ComboBox.SelectedIndex = (int)output1Button.status;
                    break;
            }
        }
        //END OF Output 1 Button Click event *****************************************************************************

        //Pdiv1 TextBox Changed event ************************************************************************************
        private void pDiv1TextBox_TextChanged(object sender, EventArgs e)
        {
            //added for final sanity checking [12/24/13-10:43PM]
            if (Program.wizardForm != null)
                Program.wizardForm.ValidateIntegerTextBox(pDiv1TextBox);
        }
        //END OF Pdiv1 TextBox Changed event *****************************************************************************

        //Pdiv1 TextBox Leave event **************************************************************************************
        private void pDiv1TextBox_Leave(object sender, EventArgs e)
        {
            // An emptied box takes back the last accepted value instead of being parsed as a
            // number.
            if (pDiv1TextBox.Text == "") pDiv1TextBox.Text = lastPdiv1;
            if (Convert.ToDouble(pDiv1TextBox.Text) < 0 || Convert.ToDouble(pDiv1TextBox.Text) > 1023)
            {
                MessageBox.Show("Pdiv1 value out of range (0 - 1023)");
                pDiv1TextBox.Text = lastPdiv1;
            }
            else
                lastPdiv1 = pDiv1TextBox.Text;

            // The direct register form's box is given the value after validation, so it never
            // shows a rejected entry.
            directRegisterForm.pDiv1TextBox.Text = pDiv1TextBox.Text;

            // Register 2 is read from the memory image first so its other bits survive the
            // read-modify-write below.
            DevSelectForm.memory.ReadRegisterFromMemory(2, ref registerValue0);
            // Bits 11 to 8 of Pdiv1 are shifted into the low bits, and 0xfc clears the two lowest
            // bits before the OR. Example: Pdiv1 1000 is 0x3E8, 0x3E8 & 0xF00 is 0x300, shifting
            // by 8 gives 3, and a register 2 of 0xA5 becomes 0xA4 | 3 = 0xA7.
            registerValue0 = (uint)((registerValue0 & 0xfc) | ((Convert.ToUInt32(pDiv1TextBox.Text) & 0xf00) >> 8) /*pDiv1TextBox->Register 2*/ );
            // The memory image is updated even with live update off, so the bit viewer and any
            // later full write see the new value.
            DevSelectForm.memory.WriteRegisterToMemory(2, registerValue0);
            bitViewerForm.RefreshAllBits();
            if(lifeUpdateCheckBox.Checked == true)
            {
                // With live update on, the same byte goes to the board through the handle of the
                // currently selected device.
                DevSelectForm.memory.WriteRegisterToEVM(2, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

            }
            // Register 3 is then given the Pdiv1 value from the box and follows the same memory,
            // bit viewer and live-write sequence as register 2.
            DevSelectForm.memory.ReadRegisterFromMemory(3, ref registerValue0);
            registerValue0 = Convert.ToUInt32(pDiv1TextBox.Text);
            DevSelectForm.memory.WriteRegisterToMemory(3, registerValue0);
            bitViewerForm.RefreshAllBits();
            if (lifeUpdateCheckBox.Checked == true)
            {
            	DevSelectForm.memory.WriteRegisterToEVM(3, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            }
            // Outputs are recomputed only after both registers hold the new divider.
            RefreshOutputs();
        }
        //END OF Pdiv1 TextBox Leave event *******************************************************************************

        //Pdiv1 TextBox Enter Key event **********************************************************************************
        private void pDiv1TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The whole Enter handling sits in a try with an empty catch, so text that will not
            // parse is ignored silently here, unlike in the Leave handler.
            try
            {
                // Only Enter (character 13) triggers the update; other keys pass through
                // untouched.
                if (e.KeyChar == (char)13)
                {
                    // The steps below repeat the Leave handler: empty text falls back to
                    // lastPdiv1, values outside 0 to 1023 are reverted, and accepted ones update
                    // lastPdiv1.
                    if (pDiv1TextBox.Text == "") pDiv1TextBox.Text = lastPdiv1;
                    if (Convert.ToDouble(pDiv1TextBox.Text) < 0 || Convert.ToDouble(pDiv1TextBox.Text) > 1023)
                    {
                        MessageBox.Show("Pdiv1 value out of range (0 - 1023)");
                        pDiv1TextBox.Text = lastPdiv1;
                    }
                    else
                        lastPdiv1 = pDiv1TextBox.Text;

                    directRegisterForm.pDiv1TextBox.Text = pDiv1TextBox.Text;

                    // Register 2 gets the same masking as on Leave: its low two bits take Pdiv1
                    // bits 9 and 8.
                    DevSelectForm.memory.ReadRegisterFromMemory(2, ref registerValue0);
                    registerValue0 = (uint)((registerValue0 & 0xfc) | ((Convert.ToUInt32(pDiv1TextBox.Text) & 0xf00) >> 8) /*pDiv1TextBox->Register 2*/ );
                    DevSelectForm.memory.WriteRegisterToMemory(2, registerValue0);
                    bitViewerForm.RefreshAllBits();
                    if(lifeUpdateCheckBox.Checked == true)
                    {
                        DevSelectForm.memory.WriteRegisterToEVM(2, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    }
                    // Register 3 then receives the value from the box, and it is sent to the board
                    // only under live update.
                    DevSelectForm.memory.ReadRegisterFromMemory(3, ref registerValue0);
                    registerValue0 = Convert.ToUInt32(pDiv1TextBox.Text);
                    DevSelectForm.memory.WriteRegisterToMemory(3, registerValue0);
                    bitViewerForm.RefreshAllBits();
                    if(lifeUpdateCheckBox.Checked == true)
                    {
                    	DevSelectForm.memory.WriteRegisterToEVM(3, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    }
                    // The display is refreshed once, after both register writes.
                    RefreshOutputs();
                }
            }
            catch { }

        }
        //END OF Pdiv1 TextBox Enter Key event ***************************************************************************

        //Crystal Load event *********************************************************************************************
        private void crystalLoadComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The crystal-load index maps one to one onto the direct register form's XCSEL combo.
            directRegisterForm.xCSELComboBox.SelectedIndex = crystalLoadComboBox.SelectedIndex;
        }
        //END OF Crystal Load event **************************************************************************************

        //Sequence Configuration (SEQCONFIG) event ***********************************************************************
        private void sTxComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selection is stored in the outputStateSelection combo of the control state
            // chosen in ControlComboBox; an index outside 0 to 7 stores nothing.
            switch (ControlComboBox.SelectedIndex)
            {
                case 0:
                    directRegisterForm.outputStateSelection000ComboBox.SelectedIndex = sTxComboBox.SelectedIndex;
                    break;

                case 1:
                    directRegisterForm.outputStateSelection001ComboBox.SelectedIndex = sTxComboBox.SelectedIndex;
                    break;

                case 2:
                    directRegisterForm.outputStateSelection010ComboBox.SelectedIndex = sTxComboBox.SelectedIndex;
                    break;

                case 3:
                    directRegisterForm.outputStateSelection011ComboBox.SelectedIndex = sTxComboBox.SelectedIndex;
                    break;

                case 4:
                    directRegisterForm.outputStateSelection100ComboBox.SelectedIndex = sTxComboBox.SelectedIndex;
                    break;

                case 5:
                    directRegisterForm.outputStateSelection101ComboBox.SelectedIndex = sTxComboBox.SelectedIndex;
                    break;

                case 6:
                    directRegisterForm.outputStateSelection110ComboBox.SelectedIndex = sTxComboBox.SelectedIndex;
                    break;

                case 7:
                    directRegisterForm.outputStateSelection111ComboBox.SelectedIndex = sTxComboBox.SelectedIndex;
                    break;
            }
           // Only with live update on, register 4 is read from the memory image into
           // registerValue0. The bit whose position equals the control state index is set or
           // cleared, and the result is sent to the board.
           if(lifeUpdateCheckBox.Checked == true)
            {
                DevSelectForm.memory.ReadRegisterFromMemory(4, ref registerValue0);

                switch (ControlComboBox.SelectedIndex)
                {
                    case 0:
                        // Selection 1 sets bit n and selection 0 clears it, where n is the control
                        // state index; any other selection leaves the byte as read. Example: at
                        // state 3 with a register of 0x00, selection 1 gives 0x08, and selection 0
                        // then ANDs with 0xF7 to give 0x00 again.
                        if (sTxComboBox.SelectedIndex == 1)
                            registerValue0 |= /*0x01*/(uint)(sTxComboBox.SelectedIndex);
                        else if (sTxComboBox.SelectedIndex == 0)
                            registerValue0 &= 0xfe /*1111 1110*/;
                        break;

                    case 1:
                        if (sTxComboBox.SelectedIndex == 1)
                            registerValue0 |= /*0x02*/(uint)(sTxComboBox.SelectedIndex << 1);
                        else if (sTxComboBox.SelectedIndex == 0)
                            registerValue0 &= 0xfd /*1111 1101*/;
                        break;

                    case 2:
                        if (sTxComboBox.SelectedIndex == 1)
                            registerValue0 |= /*0x04*/(uint)(sTxComboBox.SelectedIndex << 2);
                        else if (sTxComboBox.SelectedIndex == 0)
                            registerValue0 &= 0xfb /*1111 1011*/;
                        break;

                    case 3:
                        if (sTxComboBox.SelectedIndex == 1)
                            registerValue0 |= /*0x08*/(uint)(sTxComboBox.SelectedIndex << 3);
                        else if (sTxComboBox.SelectedIndex == 0)
                            registerValue0 &= 0xf7 /*1111 0111*/;
                        break;

                    case 4:
                        if (sTxComboBox.SelectedIndex == 1)
                            registerValue0 |= /*0x10*/(uint)(sTxComboBox.SelectedIndex << 4);
                        else if (sTxComboBox.SelectedIndex == 0)
                            registerValue0 &= 0xef /*1110 1111*/;
                        break;

                    case 5:
                        if (sTxComboBox.SelectedIndex == 1)
                            registerValue0 |= /*0x20*/(uint)(sTxComboBox.SelectedIndex << 5);
                        else if (sTxComboBox.SelectedIndex == 0)
                            registerValue0 &= 0xdf /*1101 1111*/;

                        break;

                    case 6:
                        if (sTxComboBox.SelectedIndex == 1)
                            registerValue0 |= /*0x40*/(uint)(sTxComboBox.SelectedIndex << 6);
                        else if (sTxComboBox.SelectedIndex == 0)
                            registerValue0 &= 0xbf /*1011 1111*/;
                        break;

                    case 7:
                        if (sTxComboBox.SelectedIndex == 1)
                            registerValue0 |= /*0x80*/(uint)(sTxComboBox.SelectedIndex << 7);
                        else if (sTxComboBox.SelectedIndex == 0)
                            registerValue0 &= 0x7f /*0111 1111*/;
                        break;
                }
               
                    // The modified byte goes to the board through the handle of the currently
                    // selected device.
                    DevSelectForm.memory.WriteRegisterToEVM(4, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);


            }
        }
        //END OF Sequence Configuration (SEQCONFIG) event ****************************************************************

        //Output 2 Button event ******************************************************************************************
        public void output2Button_Click(object sender, EventArgs e)
        {

            // Outputs 2 and 3 are handled as a pair, so output 3 first takes output 2's status.
            output3Button.ChangeStatus(output2Button.status);

            // Status 0 marks the pair as powered down: the PLL2 validation flag is raised and the
            // PLL1 group box is disabled and relabelled.
            if (output2Button.status == 0)
            {
                flagValidationPLL2 = 1;
                RefreshOutputs();

                pLL1GroupBox.Enabled = false;
                pLL1GroupBox.Text = "PLL 1 Power Down";

                // While the global power-down from output 1 is active, the pair's buttons stay
                // disabled; otherwise they remain clickable so the pair can be switched back on.
                if (powerDownActive == true)
                {
                    output2Button.Enabled = false;
                    output3Button.Enabled = false;
                }
                else
                {
                    output2Button.Enabled = true;
                    output3Button.Enabled = true;
                }
            }
            else
            {
                // Turning the pair on re-enables its buttons only outside global power-down.
                if (powerDownActive == false)
                {
                    output2Button.Enabled = true;
                    output3Button.Enabled = true;
                }

                flagValidationPLL2 = 0;
                RefreshOutputs();
            }
            // As for output 1, ControlComboBox picks the control state, and that state's
            // pLL1OutputStateDefinition combo selects whether y2Y3_ST0 (index 0) or y2Y3_ST1 (any
            // other index) receives the status.
            switch (ControlComboBox.SelectedIndex)
            {
                case 0:
                    if (directRegisterForm.pLL1OutputStateDefinition000ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.y2Y3_ST0ComboBox.SelectedIndex = (int)output2Button.status;
                    }
                    else
                        directRegisterForm.y2Y3_ST1ComboBox.SelectedIndex = (int)output2Button.status;
                    break;

                case 1:
                    if (directRegisterForm.pLL1OutputStateDefinition001ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.y2Y3_ST0ComboBox.SelectedIndex = (int)output2Button.status;
                    }
                    else
                        directRegisterForm.y2Y3_ST1ComboBox.SelectedIndex = (int)output2Button.status;
                    break;

                case 2:
                    if (directRegisterForm.pLL1OutputStateDefinition010ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.y2Y3_ST0ComboBox.SelectedIndex = (int)output2Button.status;
                    }
                    else
                        directRegisterForm.y2Y3_ST1ComboBox.SelectedIndex = (int)output2Button.status;
                    break;

                case 3:
                    if (directRegisterForm.pLL1OutputStateDefinition011ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.y2Y3_ST0ComboBox.SelectedIndex = (int)output2Button.status;
                    }
                    else
                        directRegisterForm.y2Y3_ST1ComboBox.SelectedIndex = (int)output2Button.status;
                    break;

                case 4:
                    if (directRegisterForm.pLL1OutputStateDefinition100ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.y2Y3_ST0ComboBox.SelectedIndex = (int)output2Button.status;
                    }
                    else
                        directRegisterForm.y2Y3_ST1ComboBox.SelectedIndex = (int)output2Button.status;
                    break;

                case 5:
                    if (directRegisterForm.pLL1OutputStateDefinition101ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.y2Y3_ST0ComboBox.SelectedIndex = (int)output2Button.status;
                    }
                    else
                        directRegisterForm.y2Y3_ST1ComboBox.SelectedIndex = (int)output2Button.status;
                    break;

                case 6:
                    if (directRegisterForm.pLL1OutputStateDefinition110ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.y2Y3_ST0ComboBox.SelectedIndex = (int)output2Button.status;
                    }
                    else
                        directRegisterForm.y2Y3_ST1ComboBox.SelectedIndex = (int)output2Button.status;
                    break;

                case 7:
                    if (directRegisterForm.pLL1OutputStateDefinition111ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.y2Y3_ST0ComboBox.SelectedIndex = (int)output2Button.status;
                    }
                    else
                        directRegisterForm.y2Y3_ST1ComboBox.SelectedIndex = (int)output2Button.status;
                    break;
            }
        }
        //END OF Output 2 Button event ***********************************************************************************

        //Output 3 Button event ******************************************************************************************
        public void output3Button_Click(object sender, EventArgs e)
        {
            // Mirror of the output 2 handler: output 2 takes output 3's status, so the pair always
            // shares a single status.
            output2Button.ChangeStatus(output3Button.status);

            // Status 0 applies the same power-down steps as the output 2 handler, including
            // keeping the buttons disabled under global power-down.
            if (output3Button.status == 0)
            {
                flagValidationPLL2 = 1;
                RefreshOutputs();

                pLL1GroupBox.Enabled = false;
                pLL1GroupBox.Text = "PLL 1 Power Down";

                if (powerDownActive == true)
                {
                    output2Button.Enabled = false;
                    output3Button.Enabled = false;
                }
                else
                {
                    output2Button.Enabled = true;
                    output3Button.Enabled = true;
                }
            }
            else
            {
                // Switching the pair back on here only clears the PLL2 validation flag and
                // refreshes; the buttons' Enabled state is left as it is.
                flagValidationPLL2 = 0;
                RefreshOutputs();
            }
            // The register combos read output2Button.status rather than output 3's, relying on the
            // ChangeStatus call at the top of this method to have matched the two.
            switch (ControlComboBox.SelectedIndex)
            {
                case 0:
                    if (directRegisterForm.pLL1OutputStateDefinition000ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.y2Y3_ST0ComboBox.SelectedIndex = (int)output2Button.status;
                    }
                    else
                        directRegisterForm.y2Y3_ST1ComboBox.SelectedIndex = (int)output2Button.status;
                    break;

                case 1:
                    if (directRegisterForm.pLL1OutputStateDefinition001ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.y2Y3_ST0ComboBox.SelectedIndex = (int)output2Button.status;
                    }
                    else
                        directRegisterForm.y2Y3_ST1ComboBox.SelectedIndex = (int)output2Button.status;
                    break;

                case 2:
                    if (directRegisterForm.pLL1OutputStateDefinition010ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.y2Y3_ST0ComboBox.SelectedIndex = (int)output2Button.status;
                    }
                    else
                        directRegisterForm.y2Y3_ST1ComboBox.SelectedIndex = (int)output2Button.status;
                    break;

                case 3:
                    if (directRegisterForm.pLL1OutputStateDefinition011ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.y2Y3_ST0ComboBox.SelectedIndex = (int)output2Button.status;
                    }
                    else
                        directRegisterForm.y2Y3_ST1ComboBox.SelectedIndex = (int)output2Button.status;
                    break;

                case 4:
                    if (directRegisterForm.pLL1OutputStateDefinition100ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.y2Y3_ST0ComboBox.SelectedIndex = (int)output2Button.status;
                    }
                    else
                        directRegisterForm.y2Y3_ST1ComboBox.SelectedIndex = (int)output2Button.status;
                    break;

                case 5:
                    if (directRegisterForm.pLL1OutputStateDefinition101ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.y2Y3_ST0ComboBox.SelectedIndex = (int)output2Button.status;
                    }
                    else
                        directRegisterForm.y2Y3_ST1ComboBox.SelectedIndex = (int)output2Button.status;
                    break;

                case 6:
                    if (directRegisterForm.pLL1OutputStateDefinition110ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.y2Y3_ST0ComboBox.SelectedIndex = (int)output2Button.status;
                    }
                    else
                        directRegisterForm.y2Y3_ST1ComboBox.SelectedIndex = (int)output2Button.status;
                    break;

                case 7:
                    if (directRegisterForm.pLL1OutputStateDefinition111ComboBox.SelectedIndex == 0)
                    {
                        directRegisterForm.y2Y3_ST0ComboBox.SelectedIndex = (int)output2Button.status;
                    }
                    else
                        directRegisterForm.y2Y3_ST1ComboBox.SelectedIndex = (int)output2Button.status;
                    break;
            }
        }
        //END OF Output 3 Button event ***********************************************************************************

        //Divider 2 MUX Button *******************************************************************************************
        public void divider2MuxButton_Click(object sender, EventArgs e)
        {
            // The Divider 2 button status selects the M2 entry on the direct register form, and
            // RefreshOutputs then follows the new routing.
            directRegisterForm.m2ComboBox.SelectedIndex = (int)divider2MuxButton.status;
            RefreshOutputs();
        }
        //END OF Divier 2 MUX Button *************************************************************************************

        //Divider 3 MUX Button *******************************************************************************************
        //MODIFIED: Exchanged divider2MuxButton and divider3MuxButton there!
        public void divider3MuxButton_Click(object sender, EventArgs e)
        {
            // The Divider 3 button drives the M3 combo in the same way.
            directRegisterForm.m3ComboBox.SelectedIndex = (int)divider3MuxButton.status;
            RefreshOutputs();
        }
        //END OF Divider 3 MUX Button *************************************************************************************

        //Sequence Transition State (SEQTRANS[2:0]) ComboBox event *******************************************************
        private void sTx1ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The PLL1 output-state choice is stored in the pLL1OutputStateDefinition combo of the
            // control state selected in ControlComboBox. No register is written to the board from
            // here.
            switch (ControlComboBox.SelectedIndex)
            {
                case 0:
                    directRegisterForm.pLL1OutputStateDefinition000ComboBox.SelectedIndex = sTx1ComboBox.SelectedIndex;
                    break;

                case 1:
                    directRegisterForm.pLL1OutputStateDefinition001ComboBox.SelectedIndex = sTx1ComboBox.SelectedIndex;
                    break;

                case 2:
                    directRegisterForm.pLL1OutputStateDefinition010ComboBox.SelectedIndex = sTx1ComboBox.SelectedIndex;
                    break;

                case 3:
                    directRegisterForm.pLL1OutputStateDefinition011ComboBox.SelectedIndex = sTx1ComboBox.SelectedIndex;
                    break;

                case 4:
                    directRegisterForm.pLL1OutputStateDefinition100ComboBox.SelectedIndex = sTx1ComboBox.SelectedIndex;
                    break;

                case 5:
                    directRegisterForm.pLL1OutputStateDefinition101ComboBox.SelectedIndex = sTx1ComboBox.SelectedIndex;
                    break;

                case 6:
                    directRegisterForm.pLL1OutputStateDefinition110ComboBox.SelectedIndex = sTx1ComboBox.SelectedIndex;
                    break;

                case 7:
                    directRegisterForm.pLL1OutputStateDefinition111ComboBox.SelectedIndex = sTx1ComboBox.SelectedIndex;
                    break;
            }
        }
        //END OF Sequence Transition State (SEQTRANS[2:0]) ComboBox event ************************************************

        //Pdiv2 TextBox Text Changed event *******************************************************************************
        private void pDiv2TextBox_TextChanged(object sender, EventArgs e)
        {
            //added for final sanity checking [12/24/13-10:43PM]
            if (Program.wizardForm != null)
                Program.wizardForm.ValidateIntegerTextBox(pDiv2TextBox);
        }
        //END OF Pdiv2 TextBox Text Changed event ************************************************************************

        //Pdiv2 TextBox Leave event **************************************************************************************
        private void pDiv2TextBox_Leave(object sender, EventArgs e)
        {
            // Bounds are 0 to 127 inclusive, so the value fits the low 7 bits of register 22;
            // empty text falls back to lastPdiv2 before the check.
            if (pDiv2TextBox.Text == "") pDiv2TextBox.Text = lastPdiv2;
            if (Convert.ToDouble(pDiv2TextBox.Text) < 0 || Convert.ToDouble(pDiv2TextBox.Text) > 127)
            {
                MessageBox.Show("Pdiv2 value out of range (1 - 127)");
                pDiv2TextBox.Text = lastPdiv2;
            }
            else
                lastPdiv2 = pDiv2TextBox.Text;

            // The twin box on the direct register form is given only the validated value.
            directRegisterForm.pDiv2TextBox.Text = pDiv2TextBox.Text;

            DevSelectForm.memory.ReadRegisterFromMemory(22, ref registerValue0);
            // Bit 7 of register 22 is kept (0x80) and Pdiv2 fills bits 6 to 0. Example: a register
            // of 0x85 with Pdiv2 10 becomes 0x80 | 0x0A = 0x8A.
            registerValue0 = (uint)((registerValue0 & 0x80) | (Convert.ToUInt32(pDiv2TextBox.Text)) /*pDiv2TextBox->Register 22*/ );
            DevSelectForm.memory.WriteRegisterToMemory(22, registerValue0);
            bitViewerForm.RefreshAllBits();
            if(lifeUpdateCheckBox.Checked == true)
            {
                // Under live update the new byte is sent to the board at once; otherwise only the
                // memory image changes.
                DevSelectForm.memory.WriteRegisterToEVM(22, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
            }
            // Outputs are recalculated with the new Pdiv2.
            RefreshOutputs();
        }
        //END OF Pdiv2 TextBox Leave event *******************************************************************************

        //Pdiv2 TextBox KeyPress event ***********************************************************************************
        private void pDiv2TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Errors from parsing are swallowed by the empty catch, so a bad entry followed by
            // Enter changes nothing and shows no message.
            try
            {
                // On Enter the same validation and register 22 update as on Leave are applied.
                if (e.KeyChar == (char)13)
                {
                    if (pDiv2TextBox.Text == "") pDiv2TextBox.Text = lastPdiv2;
                    if (Convert.ToDouble(pDiv2TextBox.Text) < 0 || Convert.ToDouble(pDiv2TextBox.Text) > 127)
                    {
                        MessageBox.Show("Pdiv2 value out of range (1 - 127)");
                        pDiv2TextBox.Text = lastPdiv2;
                    }
                    else
                        lastPdiv2 = pDiv2TextBox.Text;


                    directRegisterForm.pDiv2TextBox.Text = pDiv2TextBox.Text;

                    // Register 22 keeps bit 7 and takes Pdiv2 in bits 6 to 0, exactly as in the
                    // Leave handler.
                    DevSelectForm.memory.ReadRegisterFromMemory(22, ref registerValue0);
                    registerValue0 = (uint)((registerValue0 & 0x80) | (Convert.ToUInt32(pDiv2TextBox.Text)) /*pDiv2TextBox->Register 22*/ );
                    DevSelectForm.memory.WriteRegisterToMemory(22, registerValue0);
                    bitViewerForm.RefreshAllBits();
                    if(lifeUpdateCheckBox.Checked == true)
                    {
                        DevSelectForm.memory.WriteRegisterToEVM(22, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                    }
                    // The display is refreshed after the memory image and, under live update, the
                    // board hold the new value.
                    RefreshOutputs();
                }
            }
            catch { }
        }
        //END OF Pdiv2 TextBox KeyPress event ****************************************************************************

        //Pdiv3 TextBox Text Changed event *******************************************************************************
        private void pDiv3TextBox_TextChanged(object sender, EventArgs e)
        {
            //added for final sanity checking [12/24/13-10:43PM]
            if (Program.wizardForm != null)
                Program.wizardForm.ValidateIntegerTextBox(pDiv3TextBox);
        }
        //END OF Pdiv3 TextBox Text Changed event ************************************************************************

    }
}
