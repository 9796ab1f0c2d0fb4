/*
 * Turns edits in the PLL4 divider boxes into packed register bytes, on Enter or when a box loses
 * focus. For the set 1 N box, M is first rebuilt from the previously accepted N, P, Q and R. P, Q
 * and R are then refitted so that N·2^P = M·Q + R, and the VCO frequency Fin·N/M is range-checked.
 * An accepted value is split across registers 0x4C–0x4F by read-modify-write on the memory image,
 * and the text box values are also written to the device when live update is on. The set 0 P
 * handlers recompute M and the VCO frequency and write bits 4..2 of register 75; the set 0 VCO
 * range combo writes bits 1..0 of that register. All handlers share the m_Operation and
 * directRegisterValue0 fields and the lastX text snapshots used to undo rejected input.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CDCE949Project
{
    public partial class DirectRegistersForm : Form
    {
        /// <summary>
        /// Enter in the N box of PLL4 set 1 (registers 0x4C-0x4F): M is kept from the accepted values
        /// and P, Q and R are refitted, as pLL4N0TextBox_KeyPress does for set 0.
        /// </summary>
        private void pLL4N1TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // These start at zero and are assigned only inside the accepted-range branch, before
            // anything reads them.
            double FVCOprovisional = 0;
            UInt32 P = 0;
            UInt32 Q = 0;
            UInt32 R = 0;
            // A failed conversion, such as letters or an empty P, Q, R or Fin box, lands in the
            // empty catch at the end. The edit is then dropped with no message, no register write
            // and no restore of the N box.
            try
            {
                // Key presses are ignored while the form is hidden, so the hidden form never
                // commits an N value through Enter.
                if (this.Visible == true)
                {
                    // Only Enter commits, and every other key just edits the text. Leaving the box
                    // goes through pLL4N1TextBox_Leave instead.
                    if (e.KeyChar == '\r')
                    {
                        // An empty box or a "NaN" left over from an earlier computation is
                        // reverted to the last accepted N rather than parsed.
                        if (pLL4N1TextBox.Text == "" || pLL4N1TextBox.Text == "NaN") pLL4N1TextBox.Text = lastN4_1;
                        else
                        {
                            // Re-pressing Enter on an unchanged N does nothing. After a commit
                            // lastN4_1 equals the box text, so a later Leave also skips the whole
                            // refit.
                            if (pLL4N1TextBox.Text != lastN4_1)
                            {
                                // 4095 is the largest 12-bit value. N is split into 8 bits in 0x4C
                                // and 4 bits in 0x4D below.
                                if (Convert.ToDouble(pLL4N1TextBox.Text) >= 1 && Convert.ToDouble(pLL4N1TextBox.Text) <= 4095)
                                {
                                    // M is derived from the old N with the P, R and Q boxes still
                                    // holding their previous values. For example, lastN = 100, P =
                                    // 4, R = 0, Q = 32 gives M = round(1600 / 32) = 50. This M is
                                    // then held fixed while the new N is fitted.
                                    m_Operation = Math.Round((Convert.ToDouble(lastN4_1) * Math.Pow(2.0, (Convert.ToDouble(pLL4P1TextBox.Text))) - Convert.ToDouble(pLL4R1TextBox.Text)) / (Convert.ToDouble(pLL4Q1TextBox.Text)));
                                    // P is 4 minus the integer part of log2(N/M), which keeps
                                    // N·2^P/M between 16 and 32. For example, new N = 120 with M =
                                    // 50 gives log2(2.4) ≈ 1.26, which truncates to 1, so P = 3.
                                    P = (4 - (UInt32)(Math.Log((Convert.ToDouble(pLL4N1TextBox.Text) / m_Operation), 2.0)));
                                    // Q is the truncated quotient N·2^P/M. For example, 120·8/50 =
                                    // 19.2, so Q = 19.
                                    Q = (UInt32)((Convert.ToDouble(pLL4N1TextBox.Text) * (Math.Pow(2.0, P)) / (m_Operation)));
                                    // R is the exact remainder, so N·2^P = M·Q + R holds. For
                                    // example, 960 − 50·19 = 10, and (50·19 + 10)/8 = 120 gives
                                    // back N.
                                    R = (UInt32)((Convert.ToDouble(pLL4N1TextBox.Text) * (Math.Pow(2.0, P)) - m_Operation * Q));
                                    // The VCO frequency is Fin·N/M. For example, Fin = 50 with N =
                                    // 120 and M = 50 gives 120.
                                    FVCOprovisional = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL4N1TextBox.Text) / Convert.ToDouble(m_Operation));
                                    // Clearing validationCheckBox waives only the 80–230 frequency
                                    // window. P must still be 1–7, Q 16–63 and R 0–511 for the
                                    // value to be accepted.
                                    if ((FVCOprovisional >= 80 && FVCOprovisional <= 230 || Program.mainForm.validationCheckBox.Checked == false) &&
                                        (P >= 1 && P <= 7 && Q >= 16 && Q <= 63 && ((R >= 0 && R <= 511) == true)))
                                    {
                                        // All of the following happens only when
                                        // Program.wizardForm is set: filling the refitted boxes,
                                        // saving the snapshots and writing the registers.
                                        if (Program.wizardForm != null)
                                        {
                                            // The boxes are filled before packing because the
                                            // register steps below read P, Q and R back from these
                                            // text boxes, not from the locals.
                                            pLL4R1TextBox.Text = Convert.ToString(R);
                                            pLL4Q1TextBox.Text = Convert.ToString(Q);
                                            pLL4P1TextBox.Text = Convert.ToString(P);
                                            lastN4_1 = pLL4N1TextBox.Text;
                                            lastR4_1 = pLL4R1TextBox.Text;
                                            lastQ4_1 = pLL4Q1TextBox.Text;
                                            lastP4_1 = pLL4P1TextBox.Text;

                                            // The read result is replaced entirely, since N bits
                                            // 11..4 take the whole of 0x4C. For example, N = 120
                                            // (0x078) gives 0x07.
                                            DevSelectForm.memory.ReadRegisterFromMemory(0x4c, ref directRegisterValue0);
                                            directRegisterValue0 = (Convert.ToUInt32(pLL4N1TextBox.Text) & 0xff0) >> 4;
                                            DevSelectForm.memory.WriteRegisterToMemory(0x4c, directRegisterValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            // Each field is sent to the device as soon as it is
                                            // packed. With live update on, the device sees several
                                            // writes to the same register, one per field.
                                            if (liveUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(0x4c, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            // N bits 3..0 go into the upper nibble of 0x4D, and
                                            // the lower nibble is kept. For example, N = 0x078
                                            // puts 0x8 there.
                                            DevSelectForm.memory.ReadRegisterFromMemory(0x4d, ref directRegisterValue0);
                                            directRegisterValue0 = (directRegisterValue0 & 0x0f) | ((Convert.ToUInt32(pLL4N1TextBox.Text) & 0x00f) << 4);
                                            DevSelectForm.memory.WriteRegisterToMemory(0x4d, directRegisterValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (liveUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(0x4d, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            // 0x4D is read again so that the N nibble written just
                                            // above is kept. R bits 8..5 fill the lower nibble;
                                            // for example, R = 10 gives 0.
                                            DevSelectForm.memory.ReadRegisterFromMemory(0x4d, ref directRegisterValue0);
                                            directRegisterValue0 = (directRegisterValue0 & 0xf0) | ((Convert.ToUInt32(pLL4R1TextBox.Text) & 0x1e0) >> 5);
                                            DevSelectForm.memory.WriteRegisterToMemory(0x4d, directRegisterValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (liveUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(0x4d, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            // R bits 4..0 go into bits 7..3 of 0x4E, and bits 2..0
                                            // are kept for Q. For example, R = 10 gives 0x50.
                                            DevSelectForm.memory.ReadRegisterFromMemory(0x4e, ref directRegisterValue0);
                                            directRegisterValue0 = (directRegisterValue0 & 0x07) | ((Convert.ToUInt32(pLL4R1TextBox.Text) & 0x1f) << 3);
                                            DevSelectForm.memory.WriteRegisterToMemory(0x4e, directRegisterValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (liveUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(0x4e, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            // Q bits 5..3 fill bits 2..0 of 0x4E. For example, Q =
                                            // 19 (0b010011) gives 2.
                                            DevSelectForm.memory.ReadRegisterFromMemory(0x4e, ref directRegisterValue0);
                                            directRegisterValue0 = (directRegisterValue0 & 0xf8) | ((Convert.ToUInt32(pLL4Q1TextBox.Text) & 0x38) >> 3);
                                            DevSelectForm.memory.WriteRegisterToMemory(0x4e, directRegisterValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (liveUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(0x4e, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            // Q bits 2..0 go into bits 7..5 of 0x4F. For example,
                                            // Q = 19 gives 3 << 5 = 0x60.
                                            DevSelectForm.memory.ReadRegisterFromMemory(0x4f, ref directRegisterValue0);
                                            directRegisterValue0 = (directRegisterValue0 & 0x1f) | ((Convert.ToUInt32(pLL4Q1TextBox.Text) & 0x07) << 5);
                                            DevSelectForm.memory.WriteRegisterToMemory(0x4f, directRegisterValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (liveUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(0x4f, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            // Mask 0xE3 keeps the Q bits just written and bits
                                            // 1..0, then P fills bits 4..2. For example, P = 3
                                            // gives 0x0C.
                                            DevSelectForm.memory.ReadRegisterFromMemory(0x4f, ref directRegisterValue0);
                                            directRegisterValue0 = (directRegisterValue0 & 0xe3) | ((Convert.ToUInt32(pLL4P1TextBox.Text) & 0x07) << 2);
                                            DevSelectForm.memory.WriteRegisterToMemory(0x4f, directRegisterValue0);
                                            Program.mainForm.bitViewerForm.RefreshAllBits();
                                            if (liveUpdateCheckBox.Checked == true)
                                            {
                                                DevSelectForm.memory.WriteRegisterToEVM(0x4f, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                            }

                                            // The VCO frequency is bucketed into four range
                                            // indexes with edges at 125, 150 and 175. For example,
                                            // 120 gives 0 and 192 gives 3. Assigning SelectedIndex
                                            // raises the combo's SelectedIndexChanged handler when
                                            // the index actually changes.
                                            if (FVCOprovisional < 125) fVCO4_1ComboBox.SelectedIndex = 0;
                                            else if (FVCOprovisional >= 125 && FVCOprovisional < 150) fVCO4_1ComboBox.SelectedIndex = 1;
                                            else if (FVCOprovisional >= 150 && FVCOprovisional < 175) fVCO4_1ComboBox.SelectedIndex = 2;
                                            else if (FVCOprovisional >= 175) fVCO4_1ComboBox.SelectedIndex = 3;

                                            // The main form's PLL4 fields are updated only when
                                            // the set 1 group box is drawn in RoyalBlue.
                                            if (pLL4_1GroupBox.ForeColor == System.Drawing.Color.RoyalBlue)
                                            {
                                                Program.mainForm.n4TextBox.Text = pLL4N1TextBox.Text;
                                                // This rebuilds M from the refitted values and
                                                // equals m_Operation exactly, because R is the exact
                                                // remainder. For example, (960 − 10)/19 = 50.
                                                Program.mainForm.m4TextBox.Text = Convert.ToString((Convert.ToDouble(pLL4N1TextBox.Text) * Math.Pow(2.0, P) - R) / Q);
                                                Program.mainForm.fVCO4TextBox.Text = Convert.ToString(FVCOprovisional);
                                                if (FVCOprovisional < 125) Program.mainForm.fvco14ComboBox.SelectedIndex = 0;
                                                else if (FVCOprovisional >= 125 && FVCOprovisional < 150) Program.mainForm.fvco14ComboBox.SelectedIndex = 1;
                                                else if (FVCOprovisional >= 150 && FVCOprovisional < 175) Program.mainForm.fvco14ComboBox.SelectedIndex = 2;
                                                else if (FVCOprovisional >= 175) Program.mainForm.fvco14ComboBox.SelectedIndex = 3;
                                                // The main form's last-value snapshots are updated
                                                // together with its boxes.
                                                Program.mainForm.lastN4 = pLL4N1TextBox.Text;
                                                Program.mainForm.lastM4 = Program.mainForm.m4TextBox.Text;
                                                Program.mainForm.lastFVCO4 = Convert.ToString(FVCOprovisional);
                                                Program.mainForm.RefreshOutputs();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Each failed range gets its own message box, so one
                                        // rejection can show several. The frequency message
                                        // appears even when validation is off, if the frequency is
                                        // outside 80–230.
                                        if (FVCOprovisional < 80 || FVCOprovisional > 230) MessageBox.Show("FVCO4 = " + FVCOprovisional + ", value is out of range (80MHz - 230 MHz)");
                                        if ((P < 1) || (P > 7)) MessageBox.Show("P = " + P + ", value is out of range (1 - 7)");
                                        if ((Q < 16) || (Q > 63)) MessageBox.Show("Q = " + Q + ", value is out of range (16 - 63)");
                                        if ((R < 0) || (R > 511)) MessageBox.Show("R = " + R + ", value is out of range (0 - 511)");
                                        // Only N is reverted. The P, Q and R boxes were not
                                        // touched on this path, so they still hold the accepted
                                        // values.
                                        pLL4N1TextBox.Text = lastN4_1;
                                    }
                                }
                                else
                                {
                                    // If N is outside 1–4095, no fit is tried, and the main form's
                                    // N box is also reset to the last accepted value.
                                    MessageBox.Show("N4 = " + pLL4N1TextBox.Text + ", value is out of range (1 - 4095).");
                                    pLL4N1TextBox.Text = lastN4_1;
                                    Program.mainForm.n4TextBox.Text = lastN4_1;
                                }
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
        /// Leave of the N box of PLL4 set 1, as pLL4N0TextBox_Leave does for set 0.
        /// </summary>
        private void pLL4N1TextBox_Leave(object sender, EventArgs e)
        {
            // These are the same locals and steps as the Enter handler, run when focus leaves the
            // set 1 N box.
            double FVCO4 = 0.0;
            uint P4 = 0;
            uint Q4 = 0;
            uint R4 = 0;
            try
            {
                // Unlike the Enter handler, this also runs while the form is hidden when
                // Program.mainForm.ActiveFvcoListeners is set.
                if (this.Visible || Program.mainForm.ActiveFvcoListeners)
                {
                    // Empty or "NaN" text reverts to the last accepted N; otherwise only a changed
                    // N goes on to the refit.
                    if ((this.pLL4N1TextBox.Text == "") || this.pLL4N1TextBox.Text == "NaN")
                    {
                        this.pLL4N1TextBox.Text = (this.lastN4_1);
                    }
                    else if (this.pLL4N1TextBox.Text != this.lastN4_1)
                    {
                        // This is the same 12-bit range check as on Enter. Non-numeric text throws
                        // into the empty catch.
                        if (((Convert.ToDouble(this.pLL4N1TextBox.Text) >= 1.0) &&
                             (Convert.ToDouble(this.pLL4N1TextBox.Text) <= 4095.0)))
                        {
                            // M comes from the previous N with the current P, R and Q boxes. For
                            // example, 100, 4, 0 and 32 give M = 50.
                            this.m_Operation = Math.Round(
                                (Convert.ToDouble(this.lastN4_1)*Math.Pow(2.0, Convert.ToDouble(this.pLL4P1TextBox.Text)) -
                                 Convert.ToDouble(this.pLL4R1TextBox.Text))/
                                 Convert.ToDouble(this.pLL4Q1TextBox.Text));
                            // P = 4 − floor(log2(N/M)). For example, N = 120 and M = 50 give P =
                            // 3, so N·2^P/M = 19.2.
                            P4 =
                                (uint) (4 -
                                        (uint)
                                        Math.Log(Convert.ToDouble(this.pLL4N1TextBox.Text)/this.m_Operation, 2.0));
                            // Q truncates and R takes the remainder, so N·2^P = M·Q + R. For
                            // example, Q = 19 and R = 10.
                            Q4 = (uint) (Convert.ToDouble(this.pLL4N1TextBox.Text)*Math.Pow(2.0, P4)/this.m_Operation);
                            R4 =
                                (uint)
                                (Convert.ToDouble(this.pLL4N1TextBox.Text)*Math.Pow(2.0, P4) - this.m_Operation*Q4);
                            FVCO4 = Convert.ToDouble(this.FinTextBox.Text)*
                                    (Convert.ToDouble(this.pLL4N1TextBox.Text)/Convert.ToDouble(this.m_Operation));
                            // Clearing validation lifts only the 80–230 frequency limit, not the
                            // P, Q and R limits.
                            if (((FVCO4 >= 80.0) && (FVCO4 <= 230.0) || !Program.mainForm.validationCheckBox.Checked) &&
                                ((P4 >= 1) && (P4 <= 7)) && ((Q4 >= 16) && (Q4 <= 63)) && ((R4 >= 0) && (R4 <= 511)))
                            {
                                // The boxes, snapshots and registers change only when the wizard
                                // form exists.
                                if (Program.wizardForm != null)
                                {
                                    this.pLL4R1TextBox.Text = Convert.ToString(R4);
                                    this.pLL4Q1TextBox.Text = Convert.ToString(Q4);
                                    this.pLL4P1TextBox.Text = Convert.ToString(P4);
                                    this.lastN4_1 = this.pLL4N1TextBox.Text;
                                    this.lastR4_1 = this.pLL4R1TextBox.Text;
                                    this.lastQ4_1 = this.pLL4Q1TextBox.Text;
                                    this.lastP4_1 = this.pLL4P1TextBox.Text;
                                    // Registers 76–79 are 0x4C–0x4F. The whole of 76 is replaced
                                    // by N bits 11..4.
                                    DevSelectForm.memory.ReadRegisterFromMemory(76, ref directRegisterValue0);
                                    this.directRegisterValue0 =
                                        (uint) ((Convert.ToUInt32(this.pLL4N1TextBox.Text)) & 0xFF0) >> 4;
                                    DevSelectForm.memory.WriteRegisterToMemory(76, this.directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(76, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    // N bits 3..0 go into the upper nibble of 77.
                                    DevSelectForm.memory.ReadRegisterFromMemory(77, ref directRegisterValue0);
                                    this.directRegisterValue0 =
                                        (uint)
                                        (this.directRegisterValue0 & 0xF |
                                         ((Convert.ToUInt32(this.pLL4N1TextBox.Text)) & 15) << 4);
                                    DevSelectForm.memory.WriteRegisterToMemory(77, this.directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(77, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    // Re-reading 77 keeps the N nibble just written, and R bits
                                    // 8..5 fill the lower nibble.
                                    DevSelectForm.memory.ReadRegisterFromMemory(77, ref directRegisterValue0);

                                    this.directRegisterValue0 =
                                        (uint)
                                        ((this.directRegisterValue0 & 0xF0) |
                                         (Convert.ToUInt32(this.pLL4R1TextBox.Text) & 0x1E0) >> 5);
                                    DevSelectForm.memory.WriteRegisterToMemory(77, this.directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                   if (liveUpdateCheckBox.Checked)
                                   {
                                       DevSelectForm.memory.WriteRegisterToEVM(77, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                   }

                                    // R bits 4..0 go into bits 7..3 of 78.
                                    DevSelectForm.memory.ReadRegisterFromMemory(78, ref directRegisterValue0);
                                    this.directRegisterValue0 =
                                        (uint)
                                        (this.directRegisterValue0 & 0x7 |
                                         ((Convert.ToUInt32(this.pLL4R1TextBox.Text)) & 0x1F) << 3);
                                    DevSelectForm.memory.WriteRegisterToMemory(78, this.directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(78, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    // Q bits 5..3 go into bits 2..0 of 78, keeping the R bits
                                    // above them.
                                    DevSelectForm.memory.ReadRegisterFromMemory(78, ref directRegisterValue0);

                                    this.directRegisterValue0 =
                                        (uint)
                                        ((this.directRegisterValue0 & 0xF8) |
                                         (Convert.ToUInt32(this.pLL4Q1TextBox.Text) & 0x38) >> 3);
                                    DevSelectForm.memory.WriteRegisterToMemory(78, this.directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(78, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    // Q bits 2..0 go into bits 7..5 of 79.
                                    DevSelectForm.memory.ReadRegisterFromMemory(79, ref directRegisterValue0);
                                    this.directRegisterValue0 =
                                        (uint)
                                        (this.directRegisterValue0 & 0x1F |
                                         ((Convert.ToUInt32(this.pLL4Q1TextBox.Text)) & 0x7) << 5);
                                    DevSelectForm.memory.WriteRegisterToMemory(79, this.directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(79, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    // P goes into bits 4..2 of 79. Mask 0xE3 keeps the Q bits and
                                    // bits 1..0.
                                    DevSelectForm.memory.ReadRegisterFromMemory(79, ref directRegisterValue0);
                                    this.directRegisterValue0 =
                                        (uint)
                                        ((this.directRegisterValue0 & 0xE3) |
                                         (Convert.ToUInt32(this.pLL4P1TextBox.Text) & 0x7) << 2);
                                    DevSelectForm.memory.WriteRegisterToMemory(79, this.directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked)
                                    {
                                        DevSelectForm.memory.WriteRegisterToEVM(79, this.directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                    }

                                    // The VCO range index uses the same 125/150/175 edges as the
                                    // Enter path.
                                    if (FVCO4 < 125.0)
                                        fVCO4_1ComboBox.SelectedIndex = 0;
                                    else if ((FVCO4 >= 125.0) && (FVCO4 < 150.00))
                                        fVCO4_1ComboBox.SelectedIndex = 1;
                                    else if ((FVCO4 >= 150.0) && (FVCO4 < 175.00))
                                        fVCO4_1ComboBox.SelectedIndex = 2;
                                    else if (FVCO4 >= 175.00)
                                        fVCO4_1ComboBox.SelectedIndex = 3;

                                    // The main form is mirrored only when set 1's group box is
                                    // RoyalBlue.
                                    if (this.pLL4_1GroupBox.ForeColor == Color.RoyalBlue)
                                    {
                                        Program.mainForm.n4TextBox.Text = this.pLL4N1TextBox.Text;
                                        // The value shown as M is rebuilt from N, P, R and Q, and
                                        // matches m_Operation.
                                        Program.mainForm.m4TextBox.Text =
                                            Convert.ToString(
                                                (Convert.ToDouble(this.pLL4N1TextBox.Text)*Math.Pow(2.0, P4) - R4)/Q4);
                                        Program.mainForm.fVCO4TextBox.Text = Convert.ToString(FVCO4);
                                        if (FVCO4 < 125.0)
                                            Program.mainForm.fvco14ComboBox.SelectedIndex = 0;
                                        else if ((FVCO4 >= 125.0) && (FVCO4 < 150.00))
                                            Program.mainForm.fvco14ComboBox.SelectedIndex = 1;
                                        else if ((FVCO4 >= 150.0) && (FVCO4 < 175.00))
                                            Program.mainForm.fvco14ComboBox.SelectedIndex = 2;
                                        else if (FVCO4 >= 175.00)
                                            Program.mainForm.fvco14ComboBox.SelectedIndex = 3;
                                        Program.mainForm.lastN4 = this.pLL4N1TextBox.Text;
                                        Program.mainForm.lastM4 = Program.mainForm.m4TextBox.Text;
                                        Program.mainForm.lastFVCO4 = Convert.ToString(FVCO4);
                                        Program.mainForm.RefreshOutputs();
                                    }
                                }
                            }
                            else
                            {
                                // Each failing quantity gets its own message, and then N is
                                // reverted.
                                if ((FVCO4 < 80.0) || (FVCO4 > 230.00))
                                    MessageBox.Show("FVCO4 = " + FVCO4 + ", value is out of range (80MHz - 230 MHz)");
                                if ((P4 < 1) || (P4 > 7))
                                    MessageBox.Show("P = " + P4 + ", value is out of range (1 - 7)");
                                if ((Q4 < 16) | (Q4 > 63))
                                    MessageBox.Show("Q = " + Q4 + ", value is out of range (16 - 63)");
                                if ((R4 < 0) || (R4 > 511))
                                    MessageBox.Show("R = " + R4 + ", value is out of range (0 - 511)");
                                this.pLL4N1TextBox.Text = this.lastN4_1;
                            }
                        }
                        else
                        {
                            // For N outside 1–4095, both this box and the main form's N box return
                            // to the last accepted N.
                            MessageBox.Show("N4 = " + pLL4N1TextBox.Text + ", value is out of range (1 - 4095).");
                            this.pLL4N1TextBox.Text = this.lastN4_1;
                            Program.mainForm.n4TextBox.Text = this.lastN4_1;
                        }
                    }
                }
            }   
            catch
            {
            }
        }

        /// <summary>
        /// Leave of the P box of PLL4 set 0 (bits 4..2 of register 75), as pLL4P1TextBox_Leave does
        /// for set 1.
        /// </summary>
        private void pLL4P0TextBox_Leave(object sender, System.EventArgs e)
        {
            // temp1 holds the VCO frequency computed with the new P.
            double temp1 = 0;

            try
            {
                // This handler runs only while the form is visible.
                if (this.Visible)
                {
                    // Empty or "NaN" text reverts to the last accepted P. There is no check for an
                    // unchanged P, so every leave with a valid P rewrites register 75.
                    if (pLL4P0TextBox.Text == "" || pLL4P0TextBox.Text == "NaN") { pLL4P0TextBox.Text = lastP4_0; }
                    else
                    {
                        // P must be 1–7, which fits the 3-bit field at bits 4..2.
                        if (
                                (Convert.ToDouble(pLL4P0TextBox.Text) >= 1) &&
                                (Convert.ToDouble(pLL4P0TextBox.Text) <= 7)
                            )
                        {
                            // N, Q and R stay fixed, so changing P changes M. For example, N =
                            // 100, Q = 32, R = 0 with P = 3 gives M = round(800/32) = 25.
                            m_Operation = Math.Round((Convert.ToDouble(pLL4N0TextBox.Text) * Math.Pow(2, (Convert.ToDouble(pLL4P0TextBox.Text))) - Convert.ToDouble(pLL4R0TextBox.Text)) / Convert.ToDouble(pLL4Q0TextBox.Text));
                            // For example, Fin = 50, N = 100 and M = 25 give a VCO frequency of
                            // 200.
                            temp1 = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL4N0TextBox.Text) / m_Operation);

                            // && binds tighter than ||. The frequency window and M in 1–511 are
                            // therefore checked together, and clearing validation waives both.
                            if ((temp1 >= 80) &&
                                (temp1 <= 230) &&
                                (m_Operation >= 1) &&
                                (m_Operation <= 511) ||
                                (!Program.mainForm.validationCheckBox.Checked)
                                )
                            {
                                // P goes into bits 4..2 of register 75. Mask 0xE3 keeps bits 7..5
                                // and 1..0.
                                DevSelectForm.memory.ReadRegisterFromMemory(75, ref directRegisterValue0);
                                directRegisterValue0 = (directRegisterValue0 & 0xE3) | ((Convert.ToUInt32(pLL4P0TextBox.Text) & 0x07) << 2);
                                DevSelectForm.memory.WriteRegisterToMemory(75, directRegisterValue0);
                                Program.mainForm.bitViewerForm.RefreshAllBits();
                                if (liveUpdateCheckBox.Checked) { DevSelectForm.memory.WriteRegisterToEVM(75, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]); }

                                // Changing this index raises fVCO4_0ComboBox_SelectedIndexChanged,
                                // which writes the index into bits 1..0 of register 75. For
                                // example, a frequency of 200 gives index 3.
                                if (temp1 < 125) fVCO4_0ComboBox.SelectedIndex = 0;
                                else if ((temp1 >= 125) && (temp1 < 150)) fVCO4_0ComboBox.SelectedIndex = 1;
                                else if ((temp1 >= 150) && (temp1 < 175)) fVCO4_0ComboBox.SelectedIndex = 2;
                                else if (temp1 >= 175) fVCO4_0ComboBox.SelectedIndex = 3;

                                // The snapshot is taken only after the register write, so a
                                // rejected P restores the previous one.
                                lastP4_0 = pLL4P0TextBox.Text;

                                // The main form is mirrored only when set 0's group box is
                                // RoyalBlue. N is not sent because it did not change.
                                if (pLL4_0GroupBox.ForeColor == System.Drawing.Color.RoyalBlue)
                                {
                                    Program.mainForm.fVCO4TextBox.Text = System.Convert.ToString(temp1);
                                    if (temp1 < 125) Program.mainForm.fvco14ComboBox.SelectedIndex = 0;
                                    else if ((temp1 >= 125) && (temp1 < 150)) Program.mainForm.fvco14ComboBox.SelectedIndex = 1;
                                    else if ((temp1 >= 150) && (temp1 < 175)) Program.mainForm.fvco14ComboBox.SelectedIndex = 2;
                                    else if (temp1 >= 175) Program.mainForm.fvco14ComboBox.SelectedIndex = 3;
                                    // The main form receives the M that the new P produces.
                                    Program.mainForm.m4TextBox.Text = System.Convert.ToString(m_Operation);
                                    Program.mainForm.lastM4 = Program.mainForm.m4TextBox.Text;
                                    Program.mainForm.lastFVCO4 = System.Convert.ToString(temp1);
                                    Program.mainForm.RefreshOutputs();
                                }
                            }
                            else
                            {
                                // The frequency and M failures each show their own message.
                                if ((temp1 < 80) || (temp1 > 230)) System.Windows.Forms.MessageBox.Show("Fvco  = " + temp1 + ", value is out of range (80 - 230).");
                                if ((m_Operation < 1) || (m_Operation > 511)) System.Windows.Forms.MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");
                                // The P box reverts, and register 75 keeps its earlier P bits.
                                pLL4P0TextBox.Text = lastP4_0;
                            }
                        }
                        else { System.Windows.Forms.MessageBox.Show("P = " + pLL4P0TextBox.Text + ", value is out of range (1 - 7)."); pLL4P0TextBox.Text = lastP4_0;}
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Enter in the P box of PLL4 set 0, as pLL4P1TextBox_KeyPress does for set 1.
        /// </summary>
        private void pLL4P0TextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // This repeats pLL4P0TextBox_Leave, triggered by Enter instead of a focus change.
            double temp1 = 0;

            try
            {
                if (this.Visible)
                {
                    // Keys.Return has the value of '\r', so this is the same Enter test used by
                    // the N handler.
                    if (e.KeyChar == (char)Keys.Return)
                    {
                        if (pLL4P0TextBox.Text == "" || pLL4P0TextBox.Text == "NaN") { pLL4P0TextBox.Text = lastP4_0; }
                        else
                        {
                            if (
                                    (Convert.ToDouble(pLL4P0TextBox.Text) >= 1) &&
                                    (Convert.ToDouble(pLL4P0TextBox.Text) <= 7)
                                )
                            {
                                // M is recomputed with the new P and the current N, R and Q.
                                m_Operation = Math.Round((Convert.ToDouble(pLL4N0TextBox.Text) * Math.Pow(2, (Convert.ToDouble(pLL4P0TextBox.Text))) - Convert.ToDouble(pLL4R0TextBox.Text)) / Convert.ToDouble(pLL4Q0TextBox.Text));
                                temp1 = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(pLL4N0TextBox.Text) / m_Operation);

                                // As in the Leave handler, clearing validation waives both the
                                // frequency check and the M check.
                                if ((temp1 >= 80) &&
                                    (temp1 <= 230) &&
                                    (m_Operation >= 1) &&
                                    (m_Operation <= 511) ||
                                    (!Program.mainForm.validationCheckBox.Checked)
                                    )
                                {
                                    // P bits go into bits 4..2 of register 75; the other bits are
                                    // kept.
                                    DevSelectForm.memory.ReadRegisterFromMemory(75, ref directRegisterValue0);
                                    directRegisterValue0 = (directRegisterValue0 & 0xE3) | ((Convert.ToUInt32(pLL4P0TextBox.Text) & 0x07) << 2);
                                    DevSelectForm.memory.WriteRegisterToMemory(75, directRegisterValue0);
                                    Program.mainForm.bitViewerForm.RefreshAllBits();
                                    if (liveUpdateCheckBox.Checked) { DevSelectForm.memory.WriteRegisterToEVM(75, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]); }

                                    if (temp1 < 125) fVCO4_0ComboBox.SelectedIndex = 0;
                                    else if ((temp1 >= 125) && (temp1 < 150)) fVCO4_0ComboBox.SelectedIndex = 1;
                                    else if ((temp1 >= 150) && (temp1 < 175)) fVCO4_0ComboBox.SelectedIndex = 2;
                                    else if (temp1 >= 175) fVCO4_0ComboBox.SelectedIndex = 3;

                                    // The new P becomes the value restored by later rejections.
                                    lastP4_0 = pLL4P0TextBox.Text;

                                    if (pLL4_0GroupBox.ForeColor == System.Drawing.Color.RoyalBlue)
                                    {
                                        Program.mainForm.fVCO4TextBox.Text = System.Convert.ToString(temp1);
                                        if (temp1 < 125) Program.mainForm.fvco14ComboBox.SelectedIndex = 0;
                                        else if ((temp1 >= 125) && (temp1 < 150)) Program.mainForm.fvco14ComboBox.SelectedIndex = 1;
                                        else if ((temp1 >= 150) && (temp1 < 175)) Program.mainForm.fvco14ComboBox.SelectedIndex = 2;
                                        else if (temp1 >= 175) Program.mainForm.fvco14ComboBox.SelectedIndex = 3;
                                        Program.mainForm.m4TextBox.Text = System.Convert.ToString(m_Operation);
                                        Program.mainForm.lastM4 = Program.mainForm.m4TextBox.Text;
                                        Program.mainForm.lastFVCO4 = System.Convert.ToString(temp1);
                                        Program.mainForm.RefreshOutputs();
                                    }
                                }
                                else
                                {
                                    if ((temp1 < 80) || (temp1 > 230)) System.Windows.Forms.MessageBox.Show("Fvco  = " + temp1 + ", value is out of range (80 - 230).");
                                    if ((m_Operation < 1) || (m_Operation > 511)) System.Windows.Forms.MessageBox.Show("M  = " + m_Operation + ", value is out of range (1 - 511).");
                                    pLL4P0TextBox.Text = lastP4_0;
                                }
                            }
                            else { System.Windows.Forms.MessageBox.Show("P = " + pLL4P0TextBox.Text + ", value is out of range (1 - 7)."); pLL4P0TextBox.Text = lastP4_0;}
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Writes the VCO range index of PLL4 set 0 into bits 1..0 of register 75, as
        /// fVCO4_1ComboBox_SelectedIndexChanged does for set 1.
        /// </summary>
        private void fVCO4_0ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // This also runs when other handlers set SelectedIndex in code, such as after a P or
            // N0 commit.
            try
            {
                // The main form's range combo follows this one only when the wizard exists and set
                // 0's group box is RoyalBlue. The register write below happens in every case.
                if (Program.wizardForm != null)
                    if (pLL4_0GroupBox.ForeColor == System.Drawing.Color.RoyalBlue) Program.mainForm.fvco14ComboBox.SelectedIndex = fVCO4_0ComboBox.SelectedIndex;

                DevSelectForm.memory.ReadRegisterFromMemory(75, ref directRegisterValue0);
                // Mask 0xFC keeps bits 7..2 of register 75, including the P field, and the index
                // fills bits 1..0. For example, index 2 ORs in 0b10.
                directRegisterValue0 = (directRegisterValue0 & 0xFC) | (uint)fVCO4_0ComboBox.SelectedIndex;
                DevSelectForm.memory.WriteRegisterToMemory(75, directRegisterValue0);
                Program.mainForm.bitViewerForm.RefreshAllBits();
                // The device is updated only when live update is checked. Otherwise only the
                // memory image and the bit viewer change.
                if (liveUpdateCheckBox.Checked) { DevSelectForm.memory.WriteRegisterToEVM(75, directRegisterValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]); }
            }
            catch (Exception Err)
            {
                // Unlike the other handlers, a failure here is reported with the method name, the
                // selected index and the exception text.
                MessageBox.Show("Method: fVCO4_0ComboBox_SelectedIndexChanged()\r\n\r\nVariables:\r\n fVCO4_0ComboBox.SelectedIndex = " + fVCO4_0ComboBox.SelectedIndex + "\r\n\r\nError Message:\r\n" + Err.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
