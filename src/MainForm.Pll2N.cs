/*
 * Takes the PLL2 N2 divider typed on the main form, checks it, derives P, Q and R from N2 and M2,
 * and packs N2, R, Q and P into four consecutive registers of whichever PLL2 set is marked active
 * on the register form. Leaving the N2 box and pressing Enter in it run the same sequence. First
 * N2 is checked against 1–4095. Then FVCO2 is checked against 80–230 while validation is on. Each
 * register is updated in the memory image and sent to the board only when live update is checked.
 * The FVCO2 text, the last values, the band combo box and the outputs are updated last. The form
 * fields lastN2, lastFVCO2, tempFVCO and registerValue0 are shared between both handlers. The
 * register form's text boxes and last-value fields are kept in step with each write. A band change
 * is passed on to the register form only while controlLineSelectionFlag is set.
 */
#region namespaces
using System;
using System.Drawing;
using System.Windows.Forms;
#endregion

namespace CDCE949Project
{
    #region class MainForm
    public partial class MainForm : Form
    {
		#region events
        private void n2TextBox_Leave(object sender, EventArgs e)
        {
            // Any conversion error, such as non-numeric text or an overflow in Convert.ToUInt32,
            // is swallowed. The box keeps the typed text and nothing more runs. Registers already
            // written before the error stay written.
            try
            {
                // While the form is hidden the handler does nothing at all, and humanClick keeps
                // whatever value it had before.
                if(this.Visible)
                {
                    // An empty box or "NaN" restores the last accepted N2 without any message.
                    if(n2TextBox.Text == "" || n2TextBox.Text == "NaN") n2TextBox.Text = lastN2;
                    else
                    {
                        // N2 must be 1–4095 so that it fits the 12 bits split across two
                        // registers.
                        if(Convert.ToDouble(n2TextBox.Text) >= 1 && Convert.ToDouble(n2TextBox.Text) <= (4095))
                        {
                            // FVCO2 = Fin · N2 / M2. For Fin=25, N2=60 and M2=10 it is 150.
                            tempFVCO = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n2TextBox.Text) / Convert.ToDouble(m2TextBox.Text));

                            // The 80–230 range is enforced only while the validation box is
                            // checked. With it unchecked, any FVCO2 is accepted and written.
                            if((tempFVCO >= 80 && tempFVCO <= 230) || !Program.mainForm.validationCheckBox.Checked)
                            {
                                // Without the wizard form an in-range N2 passes every check, but
                                // nothing is written and lastN2 is not updated. The box keeps the
                                // typed text, and only humanClick is cleared.
                                if(Program.wizardForm != null)
                                {
                                    // An unchanged N2 causes no register traffic. lastN2 is
                                    // updated only after a full write, so the next leave with the
                                    // same text does nothing.
                                    if(n2TextBox.Text != lastN2)
                                    {
										// P, Q and R are declared here for set 0 but assigned only
										// inside the set-0 branch. Set 1 uses its own three
										// locals.
										UInt32 pLL2P0, pLL2Q0, pLL2R0;

                                        // The group box coloured RoyalBlue marks the active PLL2
                                        // configuration. Set 0 uses registers 40–43 and set 1 uses
                                        // registers 44–47. If neither is marked, no register is
                                        // written, but the FVCO2 text, the last value and the band
                                        // still update below.
                                        if(directRegisterForm.pLL2_0GroupBox.ForeColor == Color.RoyalBlue)
                                        {
                                            // The register form's set-0 N2 box and its last-value
                                            // field take the new N2, so both forms show and
                                            // remember the same divider.
                                            directRegisterForm.pLL2N0TextBox.Text = n2TextBox.Text;
                                            directRegisterForm.lastN2_0 = n2TextBox.Text;

                                            // Each field is written read-modify-write against the
                                            // memory image. The image is updated first, and the
                                            // board only receives the same byte when live update
                                            // is checked.
                                            DevSelectForm.memory.ReadRegisterFromMemory(40, ref registerValue0);
                                            // Register 40 holds only N2 bits 11..4, so the whole
                                            // byte is replaced and the value just read is not
                                            // used. For N2=1000 (0x3E8) this writes 0x3E.
                                            registerValue0 = (UInt32)((Convert.ToUInt32(n2TextBox.Text) & (0x00000FF0)) >> 4);
                                            // The byte is stored in the memory image before
                                            // anything goes to the board, and the board then
                                            // receives the same byte that was just stored.
                                            DevSelectForm.memory.WriteRegisterToMemory(40, registerValue0);
                                            // The bit viewer is refreshed after each memory write,
                                            // so it follows every intermediate byte and not only
                                            // the final state of the four registers.
                                            bitViewerForm.RefreshAllBits();
                                            // The board write uses the handle of the currently
                                            // selected device.
                                            if(lifeUpdateCheckBox.Checked) DevSelectForm.memory.WriteRegisterToEVM(40, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            // Register 41 is read back so that its low nibble,
                                            // which holds R bits 8..5, survives while its upper
                                            // nibble is replaced with the low bits of N2.
                                            DevSelectForm.memory.ReadRegisterFromMemory(41, ref registerValue0);
                                            // The low 4 bits of N2 go into bits 7..4 of register
                                            // 41, and bits 3..0 are kept for R. For N2=1000 the
                                            // upper nibble becomes 0x8.
                                            registerValue0 = (UInt32)((registerValue0 & 0x0000000F) | ((Convert.ToUInt32(n2TextBox.Text) & (0x0000000F)) << 4));
                                            DevSelectForm.memory.WriteRegisterToMemory(41, registerValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if(lifeUpdateCheckBox.Checked) DevSelectForm.memory.WriteRegisterToEVM(41, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

											// P is 4 minus the truncated base-2 log of N2/M2, not below 0, and
											// the shift 2^P scales N2 before dividing by M2. For
											// N2=23 and M2=3 the ratio is 7.67 and log2 is 2.94,
											// so the cast gives 2 and P=2.
											pLL2P0 = (UInt32)Math.Max(0, 4 - (int)Math.Log((Convert.ToDouble(n2TextBox.Text) / Convert.ToDouble(m2TextBox.Text)), 2));
											// Q is the whole quotient of N2·2^P by M2, and the
											// cast truncates. For N2=23, M2=3 and P=2, 92/3 =
											// 30.67, so Q=30.
											pLL2Q0 = (UInt32)((Convert.ToDouble(n2TextBox.Text) * Math.Pow(2, pLL2P0)) / Convert.ToDouble(m2TextBox.Text));
											// R is the remainder left over from Q, so N2·2^P =
											// M2·Q + R always holds. For N2=23, M2=3, P=2 and Q=30
											// it gives 92 − 90 = 2.
											pLL2R0 = (UInt32)((Convert.ToDouble(n2TextBox.Text) * Math.Pow(2, pLL2P0)) - (Convert.ToDouble(m2TextBox.Text) * pLL2Q0));

											// These text boxes must be filled before the packing
											// steps below, because those steps parse R, Q and P
											// back out of these texts rather than using the
											// locals.
											directRegisterForm.pLL2R0TextBox.Text = Convert.ToString(pLL2R0);
                                            directRegisterForm.pLL2Q0TextBox.Text = Convert.ToString(pLL2Q0);
                                            directRegisterForm.pLL2P0TextBox.Text = Convert.ToString(pLL2P0);
                                            // The last-value fields take the texts just set, so
                                            // the register form holds the same P, Q and R as its
                                            // last accepted values.
                                            directRegisterForm.lastR2_0 = directRegisterForm.pLL2R0TextBox.Text;
                                            directRegisterForm.lastQ2_0 = directRegisterForm.pLL2Q0TextBox.Text;
                                            directRegisterForm.lastP2_0 = directRegisterForm.pLL2P0TextBox.Text;

                                            DevSelectForm.memory.ReadRegisterFromMemory(41, ref registerValue0);
                                            // R bits 8..5 fill the low nibble of register 41. The
                                            // mask 0xF0 keeps the N2 bits written just above, so
                                            // this step must run after them.
                                            registerValue0 = (UInt32)((registerValue0 & 0x000000F0) | ((Convert.ToUInt32(directRegisterForm.pLL2R0TextBox.Text) & (0x000001E0)) >> 5));
                                            DevSelectForm.memory.WriteRegisterToMemory(41, registerValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if(lifeUpdateCheckBox.Checked) DevSelectForm.memory.WriteRegisterToEVM(41, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            // For R=2 the five R bits shifted left by 3 give 0x10,
                                            // combined with whatever Q bits the register already
                                            // held in bits 2..0.
                                            DevSelectForm.memory.ReadRegisterFromMemory(42, ref registerValue0);
                                            // R bits 4..0 go into bits 7..3 of register 42, and
                                            // bits 2..0 are kept for Q.
                                            registerValue0 = (UInt32)((registerValue0 & 0x00000007) | ((Convert.ToUInt32(directRegisterForm.pLL2R0TextBox.Text) & (0x0000001F)) << 3));
                                            DevSelectForm.memory.WriteRegisterToMemory(42, registerValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if(lifeUpdateCheckBox.Checked) DevSelectForm.memory.WriteRegisterToEVM(42, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            DevSelectForm.memory.ReadRegisterFromMemory(42, ref registerValue0);
                                            // Q bits 5..3 fill bits 2..0 of register 42. The mask
                                            // 0xF8 keeps the R bits written just before, so
                                            // register 42 is read again from memory.
                                            registerValue0 = (UInt32)((registerValue0 & 0x000000F8) | ((Convert.ToUInt32(directRegisterForm.pLL2Q0TextBox.Text) & (0x00000038)) >> 3));
                                            DevSelectForm.memory.WriteRegisterToMemory(42, registerValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if(lifeUpdateCheckBox.Checked) DevSelectForm.memory.WriteRegisterToEVM(42, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            // For Q=30 (0b011110) the bits 5..3 written into
                                            // register 42 are 3, and the bits 2..0 written here
                                            // are 6, which is placed as 0xC0.
                                            DevSelectForm.memory.ReadRegisterFromMemory(43, ref registerValue0);
                                            // Q bits 2..0 go into bits 7..5 of register 43, and
                                            // the P and other low bits are kept.
                                            registerValue0 = (UInt32)((registerValue0 & 0x0000001F) | ((Convert.ToUInt32(directRegisterForm.pLL2Q0TextBox.Text) & (0x00000007)) << 5));
                                            DevSelectForm.memory.WriteRegisterToMemory(43, registerValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if(lifeUpdateCheckBox.Checked) DevSelectForm.memory.WriteRegisterToEVM(43, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            // For P=2 the field written is 0x08, since 2 shifted
                                            // left by 2 is 8. This is the last of the six writes
                                            // for set 0.
                                            DevSelectForm.memory.ReadRegisterFromMemory(43, ref registerValue0);
                                            // The three bits of P are written into bits 4..2 of
                                            // register 43. The mask 0xE3 keeps Q in bits
                                            // 7..5 and bits 1..0 untouched.
                                            registerValue0 = (UInt32)((registerValue0 & 0x000000E3) | ((Convert.ToUInt32(directRegisterForm.pLL2P0TextBox.Text) & (0x00000007)) << 2));
                                            DevSelectForm.memory.WriteRegisterToMemory(43, registerValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if(lifeUpdateCheckBox.Checked) DevSelectForm.memory.WriteRegisterToEVM(43, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }
                                        else if(directRegisterForm.pLL2_1GroupBox.ForeColor == Color.RoyalBlue)
                                        {
                                            // Set 1 follows the same steps as set 0. Registers
                                            // 44–47 take the places of 40–43, and the register
                                            // form's set-1 boxes and last values are updated
                                            // instead.
                                            directRegisterForm.pLL2N1TextBox.Text = n2TextBox.Text;
                                            directRegisterForm.lastN2_1 = n2TextBox.Text;

                                            // As with register 40, the whole byte is replaced and
                                            // the value just read is not used. For N2=60 (0x03C)
                                            // register 44 receives 0x03.
                                            DevSelectForm.memory.ReadRegisterFromMemory(44, ref registerValue0);
                                            registerValue0 = (UInt32)((Convert.ToUInt32(n2TextBox.Text) & 0x00000FF0) >> 4);
                                            DevSelectForm.memory.WriteRegisterToMemory(44, registerValue0);
                                            bitViewerForm.RefreshAllBits();
                                            if(lifeUpdateCheckBox.Checked) DevSelectForm.memory.WriteRegisterToEVM(44, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            // Register 45 keeps its low nibble for R bits 8..5.
                                            // For N2=60 its upper nibble becomes 0xC.
                                            DevSelectForm.memory.ReadRegisterFromMemory(45, ref registerValue0);
                                            registerValue0 = (UInt32)((registerValue0 & 0x0000000F) | ((Convert.ToUInt32(n2TextBox.Text) & 0x0000000F) << 4));
                                            DevSelectForm.memory.WriteRegisterToMemory(45, registerValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if(lifeUpdateCheckBox.Checked) DevSelectForm.memory.WriteRegisterToEVM(45, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

											// These locals exist only in this branch and feed the
											// set-1 text boxes below.
											UInt32 pLL2P1, pLL2Q1, pLL2R1;

											// Math.Max keeps P from going negative. For N2=1000
											// and M2=3 the ratio is 333.3 and log2 is 8.38, so the
											// cast gives 8 and 4 − 8 = −4 is raised to P=0.
											pLL2P1 = (UInt32)Math.Max(0, 4 - (int)Math.Log((Convert.ToDouble(n2TextBox.Text) / Convert.ToDouble(m2TextBox.Text)), 2));
											// With P=0 in that case, Q is 1000/3 truncated to 333.
											pLL2Q1 = (UInt32)((Convert.ToDouble(n2TextBox.Text) * Math.Pow(2, pLL2P1)) / Convert.ToDouble(m2TextBox.Text));
											// In that case R = 1000 − 3·333 = 1, so N2·2^P = M2·Q
											// + R still holds.
											pLL2R1 = (UInt32)((Convert.ToDouble(n2TextBox.Text) * Math.Pow(2, pLL2P1)) - (Convert.ToDouble(m2TextBox.Text) * pLL2Q1));

											// These boxes are filled before the set-1 packing
											// steps, because those steps read R, Q and P back from
											// these texts.
											directRegisterForm.pLL2R1TextBox.Text = Convert.ToString(pLL2R1);
                                            directRegisterForm.pLL2Q1TextBox.Text = Convert.ToString(pLL2Q1);
                                            directRegisterForm.pLL2P1TextBox.Text = Convert.ToString(pLL2P1);
                                            directRegisterForm.lastR2_1 = directRegisterForm.pLL2R1TextBox.Text;
                                            directRegisterForm.lastQ2_1 = directRegisterForm.pLL2Q1TextBox.Text;
                                            directRegisterForm.lastP2_1 = directRegisterForm.pLL2P1TextBox.Text;

                                            // Register 45 is read again so that the N2 nibble
                                            // written at the top of this branch is kept while R
                                            // bits 8..5 fill the low nibble.
                                            DevSelectForm.memory.ReadRegisterFromMemory(45, ref registerValue0);
                                            registerValue0 = (UInt32)((registerValue0 & 0x000000F0) | ((Convert.ToUInt32(directRegisterForm.pLL2R1TextBox.Text) & (0x000001E0)) >> 5));
                                            DevSelectForm.memory.WriteRegisterToMemory(45, registerValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if(lifeUpdateCheckBox.Checked) DevSelectForm.memory.WriteRegisterToEVM(45, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            // R bits 4..0 go into bits 7..3 of register 46, and
                                            // bits 2..0 are kept for Q. For R=1 the R field is
                                            // 0x08.
                                            DevSelectForm.memory.ReadRegisterFromMemory(46, ref registerValue0);
                                            registerValue0 = (UInt32)((registerValue0 & 0x00000007) | ((Convert.ToUInt32(directRegisterForm.pLL2R1TextBox.Text) & (0x0000001F)) << 3));
                                            DevSelectForm.memory.WriteRegisterToMemory(46, registerValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if(lifeUpdateCheckBox.Checked) DevSelectForm.memory.WriteRegisterToEVM(46, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            // Register 46 is read again so that the R bits just
                                            // written survive the 0xF8 mask while Q bits 5..3 fill
                                            // bits 2..0.
                                            DevSelectForm.memory.ReadRegisterFromMemory(46, ref registerValue0);
                                            registerValue0 = (UInt32)((registerValue0 & 0x000000F8) | ((Convert.ToUInt32(directRegisterForm.pLL2Q1TextBox.Text) & (0x00000038)) >> 3));
                                            DevSelectForm.memory.WriteRegisterToMemory(46, registerValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if(lifeUpdateCheckBox.Checked) DevSelectForm.memory.WriteRegisterToEVM(46, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            // Q bits 2..0 go into bits 7..5 of register 47, and
                                            // the low five bits holding P and two other bits are
                                            // kept.
                                            DevSelectForm.memory.ReadRegisterFromMemory(47, ref registerValue0);
                                            registerValue0 = (UInt32)((registerValue0 & 0x0000001F) | ((Convert.ToUInt32(directRegisterForm.pLL2Q1TextBox.Text) & (0x00000007)) << 5));
                                            DevSelectForm.memory.WriteRegisterToMemory(47, registerValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if(lifeUpdateCheckBox.Checked) DevSelectForm.memory.WriteRegisterToEVM(47, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            // P goes into bits 4..2 of register 47 through mask
                                            // 0xE3. This is the final write for set 1, and for P=0
                                            // those three bits are cleared.
                                            DevSelectForm.memory.ReadRegisterFromMemory(47, ref registerValue0);
                                            registerValue0 = (UInt32)((registerValue0 & 0x000000E3) | ((Convert.ToUInt32(directRegisterForm.pLL2P1TextBox.Text) & (0x00000007)) << 2));
                                            DevSelectForm.memory.WriteRegisterToMemory(47, registerValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if(lifeUpdateCheckBox.Checked) DevSelectForm.memory.WriteRegisterToEVM(47, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }

                                        // The displayed FVCO2 and lastFVCO2 are set only after the
                                        // registers are written.
                                        fVCO2TextBox.Text = Convert.ToString(Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n2TextBox.Text) / Convert.ToDouble(m2TextBox.Text)));
                                        // lastFVCO2 takes the text just shown, so it holds the
                                        // string form of the computed value rather than a number.
                                        lastFVCO2 = fVCO2TextBox.Text;
                                        // lastN2 is set only here, after every write. If any step
                                        // above throws, lastN2 keeps its old value, so the next
                                        // leave with the same text runs all the writes again.
                                        lastN2 = n2TextBox.Text;

                                        // The band index comes from FVCO2: below 125 is 0, 125 up
                                        // to below 150 is 1, 150 up to below 175 is 2, and 175 or
                                        // more is 3. For 150 the index is 2. Setting it raises
                                        // fvco12ComboBox_SelectedIndexChanged.
                                        if(Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n2TextBox.Text) / Convert.ToDouble(m2TextBox.Text)) < 125) fvco12ComboBox.SelectedIndex = 0;
                                        else if(Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n2TextBox.Text) / Convert.ToDouble(m2TextBox.Text)) >= 125 & Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n2TextBox.Text) / Convert.ToDouble(m2TextBox.Text)) < 150) fvco12ComboBox.SelectedIndex = 1;
                                        else if(Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n2TextBox.Text) / Convert.ToDouble(m2TextBox.Text)) >= 150 & Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n2TextBox.Text) / Convert.ToDouble(m2TextBox.Text)) < 175) fvco12ComboBox.SelectedIndex = 2;
                                        else if(Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n2TextBox.Text) / Convert.ToDouble(m2TextBox.Text)) >= 175) fvco12ComboBox.SelectedIndex = 3;

                                        // Called last, after the registers, the FVCO2 text, the
                                        // last values and the band index have all been set.
                                        RefreshOutputs();
                                    }
                                }
                            }
                            else
                            {
                                // When FVCO2 is rejected, N2 reverts to the last accepted value
                                // and no register is touched.
                                MessageBox.Show("FVCO2 = " + tempFVCO + ", value is out of range (80MHz - 230 MHz)");
                                // The message shows tempFVCO, the value computed from the rejected
                                // N2, before the box is set back to lastN2.
                                n2TextBox.Text = lastN2;
                            }
                        }
                        else
                        {
                            // When N2 is rejected, the box reverts to the last accepted N2.
                            MessageBox.Show("N2 = " + n2TextBox.Text + ", value is out of range (1 - 4095).");
                            // The message shows the rejected text, and only then is the box
                            // restored.
                            n2TextBox.Text = lastN2;
                        }
                    }
                    // Cleared after every leave while visible, whether the value was accepted or
                    // not.
                    humanClick = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Enter ('\r') runs the same checks and writes as leaving the box. Other keys do nothing
        /// here, and humanClick is not cleared.
        /// </summary>
        private void n2TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // As in the leave handler, any conversion error is swallowed, and registers written
            // before the error stay written.
            try
            {
                // Nothing happens while the form is hidden.
                if(this.Visible)
                {
                    // Only the Enter key starts validation. Every other key falls through, and the
                    // method returns without changing anything.
                    if(e.KeyChar == '\r')
                    {
                        // An empty box or the text NaN silently restores lastN2, as on leave.
                        if(n2TextBox.Text == "" || n2TextBox.Text == "NaN") n2TextBox.Text = lastN2;
                        else
                        {
                            // This is the same 1–4095 limit used on leave. For 0 or 4096 the range
                            // message below is shown.
                            if(Convert.ToDouble(n2TextBox.Text) >= 1 && Convert.ToDouble(n2TextBox.Text) <= (4095))
                            {
                                // tempFVCO is a form field, so the value from this check stays
                                // available for the out-of-range message further down.
                                tempFVCO = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n2TextBox.Text) / Convert.ToDouble(m2TextBox.Text));

                                // Unchecking validation lets any FVCO2 through. For Fin=25, N2=400
                                // and M2=10 the result of 1000 is then accepted and written.
                                if((tempFVCO >= 80 && tempFVCO <= 230) || !Program.mainForm.validationCheckBox.Checked)
                                {
                                    // With no wizard form, an accepted value is neither written
                                    // nor stored as lastN2.
                                    if(Program.wizardForm != null)
                                    {
                                        // After a successful Enter, lastN2 equals the text. The
                                        // following leave of the box therefore finds no change and
                                        // does not write the registers a second time.
                                        if(n2TextBox.Text != lastN2)
                                        {
											UInt32 pLL2P0, pLL2Q0, pLL2R0;

                                            // Set 0 is tested first, so if both group boxes were
                                            // RoyalBlue only set 0 would be written.
                                            if(directRegisterForm.pLL2_0GroupBox.ForeColor == Color.RoyalBlue)
                                            {
                                                // The register form's set-0 N2 box and its last
                                                // value are updated before the register writes
                                                // start.
                                                directRegisterForm.pLL2N0TextBox.Text = n2TextBox.Text;
                                                directRegisterForm.lastN2_0 = n2TextBox.Text;

                                                DevSelectForm.memory.ReadRegisterFromMemory(40, ref registerValue0);
                                                // Register 40 takes N2 bits 11..4 as a whole byte.
                                                // For N2=4095 it is 0xFF.
                                                registerValue0 = (UInt32)((Convert.ToUInt32(n2TextBox.Text) & (0x00000FF0)) >> 4);
                                                DevSelectForm.memory.WriteRegisterToMemory(40, registerValue0);
                                                bitViewerForm.RefreshAllBits();
                                                if(lifeUpdateCheckBox.Checked) DevSelectForm.memory.WriteRegisterToEVM(40, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                DevSelectForm.memory.ReadRegisterFromMemory(41, ref registerValue0);
                                                // For N2=4095 the upper nibble of register 41
                                                // becomes 0xF, and the R nibble in bits 3..0 is
                                                // kept.
                                                registerValue0 = (UInt32)((registerValue0 & 0x0000000F) | ((Convert.ToUInt32(n2TextBox.Text) & (0x0000000F)) << 4));
                                                DevSelectForm.memory.WriteRegisterToMemory(41, registerValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if(lifeUpdateCheckBox.Checked) DevSelectForm.memory.WriteRegisterToEVM(41, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

												// The int cast truncates toward zero, which matters
												// when N2 is below M2. For N2=5 and M2=8 the ratio
												// is 0.625 and log2 is −0.68, so the cast gives 0
												// and P=4.
												pLL2P0 = (UInt32)Math.Max(0, 4 - (int)Math.Log((Convert.ToDouble(n2TextBox.Text) / Convert.ToDouble(m2TextBox.Text)), 2));
												// In that case Q = 5·16/8 = 10.
												pLL2Q0 = (UInt32)((Convert.ToDouble(n2TextBox.Text) * Math.Pow(2, pLL2P0)) / Convert.ToDouble(m2TextBox.Text));
												// In that case R = 80 − 8·10 = 0. For N2=7 and M2=3
												// the results are P=3, Q=56/3 truncated to 18, and
												// R=56 − 54 = 2.
												pLL2R0 = (UInt32)((Convert.ToDouble(n2TextBox.Text) * Math.Pow(2, pLL2P0)) - (Convert.ToDouble(m2TextBox.Text) * pLL2Q0));

												// These texts are set first, because the packing
												// steps below parse them instead of using the
												// locals.
												directRegisterForm.pLL2R0TextBox.Text = Convert.ToString(pLL2R0);
                                                directRegisterForm.pLL2Q0TextBox.Text = Convert.ToString(pLL2Q0);
                                                directRegisterForm.pLL2P0TextBox.Text = Convert.ToString(pLL2P0);
                                                directRegisterForm.lastR2_0 = directRegisterForm.pLL2R0TextBox.Text;
                                                directRegisterForm.lastQ2_0 = directRegisterForm.pLL2Q0TextBox.Text;
                                                directRegisterForm.lastP2_0 = directRegisterForm.pLL2P0TextBox.Text;

                                                // R bits 8..5 fill the low nibble of register 41.
                                                // Reading the register again keeps the N2 nibble
                                                // written just above.
                                                DevSelectForm.memory.ReadRegisterFromMemory(41, ref registerValue0);
                                                registerValue0 = (UInt32)((registerValue0 & 0x000000F0) | ((Convert.ToUInt32(directRegisterForm.pLL2R0TextBox.Text) & (0x000001E0)) >> 5));
                                                DevSelectForm.memory.WriteRegisterToMemory(41, registerValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if(lifeUpdateCheckBox.Checked) DevSelectForm.memory.WriteRegisterToEVM(41, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                // R bits 4..0 go into bits 7..3 of register 42. For
                                                // R=2 that is 0x10.
                                                DevSelectForm.memory.ReadRegisterFromMemory(42, ref registerValue0);
                                                registerValue0 = (UInt32)((registerValue0 & 0x00000007) | ((Convert.ToUInt32(directRegisterForm.pLL2R0TextBox.Text) & (0x0000001F)) << 3));
                                                DevSelectForm.memory.WriteRegisterToMemory(42, registerValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if(lifeUpdateCheckBox.Checked) DevSelectForm.memory.WriteRegisterToEVM(42, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                // Register 42 is read again so the R bits survive
                                                // while Q bits 5..3 go into bits 2..0. For Q=18
                                                // (0b010010) those bits are 2.
                                                DevSelectForm.memory.ReadRegisterFromMemory(42, ref registerValue0);
                                                registerValue0 = (UInt32)((registerValue0 & 0x000000F8) | ((Convert.ToUInt32(directRegisterForm.pLL2Q0TextBox.Text) & (0x00000038)) >> 3));
                                                DevSelectForm.memory.WriteRegisterToMemory(42, registerValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if(lifeUpdateCheckBox.Checked) DevSelectForm.memory.WriteRegisterToEVM(42, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                // Q bits 2..0 go into bits 7..5 of register 43. For
                                                // Q=18 they are 2, placed as 0x40.
                                                DevSelectForm.memory.ReadRegisterFromMemory(43, ref registerValue0);
                                                registerValue0 = (UInt32)((registerValue0 & 0x0000001F) | ((Convert.ToUInt32(directRegisterForm.pLL2Q0TextBox.Text) & (0x00000007)) << 5));
                                                DevSelectForm.memory.WriteRegisterToMemory(43, registerValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if(lifeUpdateCheckBox.Checked) DevSelectForm.memory.WriteRegisterToEVM(43, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                // P goes into bits 4..2 of register 43. For P=3 the
                                                // field is 0x0C.
                                                DevSelectForm.memory.ReadRegisterFromMemory(43, ref registerValue0);
                                                registerValue0 = (UInt32)((registerValue0 & 0x000000E3) | ((Convert.ToUInt32(directRegisterForm.pLL2P0TextBox.Text) & (0x00000007)) << 2));
                                                DevSelectForm.memory.WriteRegisterToMemory(43, registerValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if(lifeUpdateCheckBox.Checked) DevSelectForm.memory.WriteRegisterToEVM(43, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }
                                            else if(directRegisterForm.pLL2_1GroupBox.ForeColor == Color.RoyalBlue)
                                            {
                                                // Set 1 updates the register form's set-1 box and
                                                // last value, then uses registers 44–47 in the same
                                                // layout as set 0.
                                                directRegisterForm.pLL2N1TextBox.Text = n2TextBox.Text;
                                                directRegisterForm.lastN2_1 = n2TextBox.Text;

                                                DevSelectForm.memory.ReadRegisterFromMemory(44, ref registerValue0);
                                                // For N2=300 (0x12C) register 44 receives 0x12.
                                                registerValue0 = (UInt32)((Convert.ToUInt32(n2TextBox.Text) & 0x00000FF0) >> 4);
                                                DevSelectForm.memory.WriteRegisterToMemory(44, registerValue0);
                                                bitViewerForm.RefreshAllBits();
                                                if(lifeUpdateCheckBox.Checked) DevSelectForm.memory.WriteRegisterToEVM(44, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                DevSelectForm.memory.ReadRegisterFromMemory(45, ref registerValue0);
                                                // For N2=300 the upper nibble of register 45 becomes
                                                // 0xC.
                                                registerValue0 = (UInt32)((registerValue0 & 0x0000000F) | ((Convert.ToUInt32(n2TextBox.Text) & 0x0000000F) << 4));
                                                DevSelectForm.memory.WriteRegisterToMemory(45, registerValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if(lifeUpdateCheckBox.Checked) DevSelectForm.memory.WriteRegisterToEVM(45, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);

												UInt32 pLL2P1, pLL2Q1, pLL2R1;

												// For N2=300 and M2=5 the ratio is 60 and log2 is
												// 5.91, so 4 − 5 is raised to P=0.
												pLL2P1 = (UInt32)Math.Max(0, 4 - (int)Math.Log((Convert.ToDouble(n2TextBox.Text) / Convert.ToDouble(m2TextBox.Text)), 2));
												// In that case Q = 300/5 = 60.
												pLL2Q1 = (UInt32)((Convert.ToDouble(n2TextBox.Text) * Math.Pow(2, pLL2P1)) / Convert.ToDouble(m2TextBox.Text));
												// In that case R = 300 − 5·60 = 0.
												pLL2R1 = (UInt32)((Convert.ToDouble(n2TextBox.Text) * Math.Pow(2, pLL2P1)) - (Convert.ToDouble(m2TextBox.Text) * pLL2Q1));

												// These boxes are filled before the set-1 packing
												// below, which parses them.
												directRegisterForm.pLL2R1TextBox.Text = Convert.ToString(pLL2R1);
                                                directRegisterForm.pLL2Q1TextBox.Text = Convert.ToString(pLL2Q1);
                                                directRegisterForm.pLL2P1TextBox.Text = Convert.ToString(pLL2P1);
                                                directRegisterForm.lastR2_1 = directRegisterForm.pLL2R1TextBox.Text;
                                                directRegisterForm.lastQ2_1 = directRegisterForm.pLL2Q1TextBox.Text;
                                                directRegisterForm.lastP2_1 = directRegisterForm.pLL2P1TextBox.Text;

                                                // The low nibble of register 45 takes R bits 8..5,
                                                // and the N2 nibble written above is kept.
                                                DevSelectForm.memory.ReadRegisterFromMemory(45, ref registerValue0);
                                                registerValue0 = (UInt32)((registerValue0 & 0x000000F0) | ((Convert.ToUInt32(directRegisterForm.pLL2R1TextBox.Text) & (0x000001E0)) >> 5));
                                                DevSelectForm.memory.WriteRegisterToMemory(45, registerValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if(lifeUpdateCheckBox.Checked) DevSelectForm.memory.WriteRegisterToEVM(45, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                // Bits 7..3 of register 46 take R bits 4..0, and
                                                // bits 2..0 are kept for Q.
                                                DevSelectForm.memory.ReadRegisterFromMemory(46, ref registerValue0);
                                                registerValue0 = (UInt32)((registerValue0 & 0x00000007) | ((Convert.ToUInt32(directRegisterForm.pLL2R1TextBox.Text) & (0x0000001F)) << 3));
                                                DevSelectForm.memory.WriteRegisterToMemory(46, registerValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if(lifeUpdateCheckBox.Checked) DevSelectForm.memory.WriteRegisterToEVM(46, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                // For Q=60 (0b111100) bits 5..3 are 7, which fill
                                                // bits 2..0 of register 46.
                                                DevSelectForm.memory.ReadRegisterFromMemory(46, ref registerValue0);
                                                registerValue0 = (UInt32)((registerValue0 & 0x000000F8) | ((Convert.ToUInt32(directRegisterForm.pLL2Q1TextBox.Text) & (0x00000038)) >> 3));
                                                DevSelectForm.memory.WriteRegisterToMemory(46, registerValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if(lifeUpdateCheckBox.Checked) DevSelectForm.memory.WriteRegisterToEVM(46, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                // For Q=60 bits 2..0 are 4, placed as 0x80 in
                                                // register 47.
                                                DevSelectForm.memory.ReadRegisterFromMemory(47, ref registerValue0);
                                                registerValue0 = (UInt32)((registerValue0 & 0x0000001F) | ((Convert.ToUInt32(directRegisterForm.pLL2Q1TextBox.Text) & (0x00000007)) << 5));
                                                DevSelectForm.memory.WriteRegisterToMemory(47, registerValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if(lifeUpdateCheckBox.Checked) DevSelectForm.memory.WriteRegisterToEVM(47, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                                // P goes into bits 4..2 of register 47. This is the
                                                // final write for set 1.
                                                DevSelectForm.memory.ReadRegisterFromMemory(47, ref registerValue0);
                                                registerValue0 = (UInt32)((registerValue0 & 0x000000E3) | ((Convert.ToUInt32(directRegisterForm.pLL2P1TextBox.Text) & (0x00000007)) << 2));
                                                DevSelectForm.memory.WriteRegisterToMemory(47, registerValue0);
                                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                                if(lifeUpdateCheckBox.Checked) DevSelectForm.memory.WriteRegisterToEVM(47, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            // The shown FVCO2 is recomputed from the current texts
                                            // rather than taken from tempFVCO.
                                            fVCO2TextBox.Text = Convert.ToString(Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n2TextBox.Text) / Convert.ToDouble(m2TextBox.Text)));
                                            lastFVCO2 = fVCO2TextBox.Text;
                                            // lastN2 changes only after the writes. An exception
                                            // above leaves it unchanged, so a later Enter or leave
                                            // runs all the writes again.
                                            lastN2 = n2TextBox.Text;

                                            // The band boundaries are the same as on leave. For
                                            // example, 124.9 gives index 0 and 175 gives index 3.
                                            if(Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n2TextBox.Text) / Convert.ToDouble(m2TextBox.Text)) < 125) fvco12ComboBox.SelectedIndex = 0;
                                            else if(Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n2TextBox.Text) / Convert.ToDouble(m2TextBox.Text)) >= 125 & Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n2TextBox.Text) / Convert.ToDouble(m2TextBox.Text)) < 150) fvco12ComboBox.SelectedIndex = 1;
                                            else if(Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n2TextBox.Text) / Convert.ToDouble(m2TextBox.Text)) >= 150 & Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n2TextBox.Text) / Convert.ToDouble(m2TextBox.Text)) < 175) fvco12ComboBox.SelectedIndex = 2;
                                            else if(Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n2TextBox.Text) / Convert.ToDouble(m2TextBox.Text)) >= 175) fvco12ComboBox.SelectedIndex = 3;

                                            // Outputs are refreshed last, after the band index and
                                            // its change handler have run.
                                            RefreshOutputs();
                                        }
                                    }
                                }
                                else
                                {
                                    // The message shows tempFVCO as computed from the rejected N2.
                                    MessageBox.Show("FVCO2 = " + tempFVCO + ", value is out of range (80MHz - 230 MHz)");
                                    n2TextBox.Text = lastN2;
                                }
                            }
                            else
                            {
                                MessageBox.Show("N2 = " + n2TextBox.Text + ", value is out of range (1 - 4095).");
                                // The last accepted N2 is restored after the message is closed.
                                n2TextBox.Text = lastN2;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The chosen band is copied to the active PLL2 set on the register form only while
        /// controlLineSelectionFlag is set. Nothing is copied when no set is marked or the wizard
        /// form is absent.
        /// </summary>
        private void fvco12ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With the flag clear, the main form's band changes without touching the register
            // form.
            if(controlLineSelectionFlag)
            {
                // Set 0 is tested first, and each branch also requires the wizard form to exist.
                if(Program.wizardForm != null && directRegisterForm.pLL2_0GroupBox.ForeColor == Color.RoyalBlue) directRegisterForm.fVCO2_0ComboBox.SelectedIndex = fvco12ComboBox.SelectedIndex;
                else if(Program.wizardForm != null && directRegisterForm.pLL2_1GroupBox.ForeColor == Color.RoyalBlue) directRegisterForm.fVCO2_1ComboBox.SelectedIndex = fvco12ComboBox.SelectedIndex;
            }
        }

		/// <summary>
		/// Validation is delegated to the wizard form and skipped when it does not exist.
		/// </summary>
		private void fVCO2TextBox_TextChanged(object sender, EventArgs e)
		{
			// This runs on every text change, including the assignments the N2 handlers make after
			// a successful write.
			if (Program.wizardForm != null)
				Program.wizardForm.ValidateNumericTextBox(fVCO2TextBox);
		}
		#endregion
    }
    #endregion
}
