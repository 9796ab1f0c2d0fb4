/*
 * Handles edits to PLL4's N4 value on the main form. A numeric entry is range-checked, and the VCO
 * frequency Fin × N4 / M4 must fall within 80–230 unless validation is switched off. The value is
 * then split into bit fields and written to one of two register banks (72–75 or 76–79). Each write
 * goes to the in-memory register image and refreshes the bit viewer, but reaches the EVM only
 * while the live-update box is ticked. From N4 and M4 the handlers also derive P, Q and R values,
 * mirror them into the direct-register form, record last-accepted values used to revert bad
 * entries, and pick an FVCO range index. Leaving the box and pressing the key with character code
 * 3 run nearly the same sequence, and the two short handlers at the end react to the range combo
 * box and the frequency text box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;
using CDCE949Project;

namespace CDCE949Project
{
    public partial class MainForm
    {
        //---------------------------------------------
        void n4TextBox_Leave(object sender, EventArgs e)
        {
            try
            {
            // While the form is hidden, leaving the box does nothing at all, including the
            // humanClick reset at the end.
            if (this.Visible == true)
            {
                // An empty box or the literal text NaN is not treated as an error: the last
                // accepted N4 is put back silently, with no message and no register activity.
                if (n4TextBox.Text == "" || n4TextBox.Text == "NaN")
                {
                    n4TextBox.Text = lastN4;
                }
                else if ((Convert.ToDouble(n4TextBox.Text) >= 1 && (Convert.ToDouble(n4TextBox.Text) <= 4095)))
                {
                    
                     // The VCO frequency is the input frequency scaled by N4/M4, e.g. Fin 25, N4
                     // 40, M4 5 gives 25 × 8 = 200, inside the 80–230 window. The result is kept
                     // in tempFVCO so the rejection message below can show it.
                     tempFVCO = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n4TextBox.Text) / Convert.ToDouble(m4TextBox.Text));
                     // Unticking the main form's validation check box skips this frequency window
                     // entirely, while the 1–4095 check on N4 above still applies either way.
                     if ((tempFVCO >= 80 && tempFVCO <= 230) || Program.mainForm.validationCheckBox.Checked == false)
                     {
                         // With no wizard form, an entry that passes both checks is left in the
                         // box but nothing else happens: no register writes, no lastN4 update and
                         // no message.
                         if (Program.wizardForm != null)
                         {
                             // Re-entering the value already accepted is ignored, so focusing and
                             // leaving the box without editing does not rewrite registers or
                             // resend them to the EVM.
                             if (n4TextBox.Text != lastN4)
                             {
                                 // i, k and m receive the P, Q and R values derived below from N4
                                 // and M4.
                                 uint i, k, m;
                                 // The active bank is whichever direct-register group box is
                                 // painted RoyalBlue. Bank 0 is tested first, so if both are blue
                                 // only registers 72–75 are written. If neither is, the register
                                 // writes are skipped, but the frequency, lastN4, range index and
                                 // outputs further down are still updated.
                                 if (directRegisterForm.pLL4_0GroupBox.ForeColor == Color.RoyalBlue)
                                 {
                                     // Keep the direct-register form's N4 box and its
                                     // last-accepted copy in step with this box.
                                     directRegisterForm.pLL4N0TextBox.Text = n4TextBox.Text;
                                     directRegisterForm.lastN4_0 = n4TextBox.Text;
                                     // The value read here is replaced on the next line, so
                                     // register 72 ends up holding N4 bits 11–4 across all eight
                                     // bits; e.g. N4 = 1000 (0x3E8) gives 0x3E.
                                     DevSelectForm.memory.ReadRegisterFromMemory(72, ref registerValue0);
                                     registerValue0 = (Convert.ToUInt32(n4TextBox.Text) & 4080) >> 4;
                                     DevSelectForm.memory.WriteRegisterToMemory(72, registerValue0);
                                     bitViewerForm.RefreshAllBits();//register value has already been written
                                     // The EVM receives the byte only while live update is ticked;
                                     // otherwise only the memory image changes and the hardware is
                                     // not written.
                                     if (lifeUpdateCheckBox.Checked == true)
                                     {
                                         // The target is the device chosen by deviceIndex, whose
                                         // entry in the ftHandle array is passed by reference.
                                         DevSelectForm.memory.WriteRegisterToEVM(72, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                     }

                                     // Register 73 is shared: its upper nibble takes N4 bits 3–0,
                                     // while the lower nibble, kept by the & 15 mask, is filled
                                     // with R bits 8–5 a few steps later. For N4 = 1000 the low
                                     // nibble 0x8 becomes 0x80.
                                     DevSelectForm.memory.ReadRegisterFromMemory(73, ref registerValue0);
                                     registerValue0 = (registerValue0 & 15) | (((Convert.ToUInt32(n4TextBox.Text) & 15) << 4));
                                     DevSelectForm.memory.WriteRegisterToMemory(73, registerValue0);
                                     Program.mainForm.bitViewerForm.RefreshAllBits();
                                     if (lifeUpdateCheckBox.Checked == true)
                                     {
                                         DevSelectForm.memory.WriteRegisterToEVM(73, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                     }

                                     // P is 4 minus the integer part of log2(N4/M4), floored at 0.
                                     // For N4 ≥ M4 this makes N4·2^P/M4 at least 16, and below 32
                                     // whenever P > 0. Example N4 = 5, M4 = 3: log2(1.667) ≈ 0.74
                                     // truncates to 0, so P = 4. The (int) cast truncates toward
                                     // zero, so a ratio just above 0.5 also gives P = 4.
                                     i = (uint)Math.Max(0, 4 - (int)(Math.Log((Convert.ToDouble(n4TextBox.Text) / Convert.ToDouble(m4TextBox.Text)), 2)));
                                     // Q is the integer part of N4·2^P/M4: with N4 = 5, M4 = 3 and
                                     // P = 4 this is 80/3 ≈ 26.67, truncated to 26.
                                     k = (uint)((Convert.ToDouble(n4TextBox.Text) * Math.Pow(2, i)) / Convert.ToDouble(m4TextBox.Text));
                                     // R is what is left of that division, N4·2^P − M4·Q: 80 − 78
                                     // = 2, which is below M4.
                                     m = (uint)((Convert.ToDouble(n4TextBox.Text) * Math.Pow(2, i)) - (Convert.ToDouble(m4TextBox.Text) * k));
                                     // The results travel as text: they are written into the
                                     // direct-register form's R, Q and P boxes, and the packing
                                     // steps below read them back from those boxes with
                                     // Convert.ToUInt32.
                                     directRegisterForm.pLL4R0TextBox.Text = Convert.ToString(m);
                                     directRegisterForm.pLL4Q0TextBox.Text = Convert.ToString(k);
                                     directRegisterForm.pLL4P0TextBox.Text = Convert.ToString(i);
                                     // Store them as the direct-register form's last-accepted
                                     // values too, matching what was just shown there.
                                     directRegisterForm.lastR4_0 = directRegisterForm.pLL4R0TextBox.Text;
                                     directRegisterForm.lastQ4_0 = directRegisterForm.pLL4Q0TextBox.Text;
                                     directRegisterForm.lastP4_0 = directRegisterForm.pLL4P0TextBox.Text;

                                     // Second pass over register 73: re-reading picks up the N4
                                     // nibble just written, which the & 240 mask keeps, and R bits
                                     // 8–5 go into the low nibble. R = 2 contributes 0 here.
                                     DevSelectForm.memory.ReadRegisterFromMemory(73, ref registerValue0);
                                     registerValue0 = (registerValue0 & 240) | ((Convert.ToUInt32(directRegisterForm.pLL4R0TextBox.Text) & 480) >> 5);
                                     DevSelectForm.memory.WriteRegisterToMemory(73, registerValue0);
                                     Program.mainForm.bitViewerForm.RefreshAllBits();
                                     if (lifeUpdateCheckBox.Checked == true)
                                     {
                                         DevSelectForm.memory.WriteRegisterToEVM(73, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                     }

                                     // Register 74 bits 7–3 take R bits 4–0 while bits 2–0 are
                                     // kept; R = 2 gives 2 << 3 = 16. Together with register 73,
                                     // this stores 9 bits of R, and any higher bits are dropped.
                                     DevSelectForm.memory.ReadRegisterFromMemory(74, ref registerValue0);
                                     registerValue0 = (registerValue0 & 7) | ((Convert.ToUInt32(directRegisterForm.pLL4R0TextBox.Text) & 31) << 3);
                                     DevSelectForm.memory.WriteRegisterToMemory(74, registerValue0);
                                     Program.mainForm.bitViewerForm.RefreshAllBits();
                                     if (lifeUpdateCheckBox.Checked == true)
                                     {
                                         DevSelectForm.memory.WriteRegisterToEVM(74, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                     }

                                     // Re-read so the & 248 mask keeps the R bits just written,
                                     // while bits 2–0 receive Q bits 5–3. Q = 26 (binary 011010)
                                     // puts 3 there.
                                     DevSelectForm.memory.ReadRegisterFromMemory(74, ref registerValue0);
                                     registerValue0 = (registerValue0 & 248) | ((Convert.ToUInt32(directRegisterForm.pLL4Q0TextBox.Text) & 56) >> 3);
                                     DevSelectForm.memory.WriteRegisterToMemory(74, registerValue0);
                                     Program.mainForm.bitViewerForm.RefreshAllBits();
                                     if (lifeUpdateCheckBox.Checked == true)
                                     {
                                         DevSelectForm.memory.WriteRegisterToEVM(74, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                     }

                                     // Register 75 bits 7–5 take Q bits 2–0 and bits 4–0 are kept;
                                     // Q = 26 gives 2 << 5 = 64. Across registers 74 and 75 only 6
                                     // bits of Q are stored.
                                     DevSelectForm.memory.ReadRegisterFromMemory(75, ref registerValue0);
                                     registerValue0 = (registerValue0 & 31) | ((Convert.ToUInt32(directRegisterForm.pLL4Q0TextBox.Text) & 7) << 5);
                                     DevSelectForm.memory.WriteRegisterToMemory(75, registerValue0);
                                     Program.mainForm.bitViewerForm.RefreshAllBits();
                                     if (lifeUpdateCheckBox.Checked == true)
                                     {
                                         DevSelectForm.memory.WriteRegisterToEVM(75, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                     }

                                     // The & 227 mask clears only bits 4–2, keeping the Q bits
                                     // above and bits 1–0 below. P's low 3 bits go into that gap,
                                     // e.g. P = 4 gives 4 << 2 = 16, and higher bits of P are
                                     // dropped.
                                     DevSelectForm.memory.ReadRegisterFromMemory(75, ref registerValue0);
                                     registerValue0 = (registerValue0 & 227) | ((Convert.ToUInt32(directRegisterForm.pLL4P0TextBox.Text) & 7) << 2);
                                     DevSelectForm.memory.WriteRegisterToMemory(75, registerValue0);
                                     Program.mainForm.bitViewerForm.RefreshAllBits();
                                     if (lifeUpdateCheckBox.Checked == true)
                                     {
                                         DevSelectForm.memory.WriteRegisterToEVM(75, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                     }
                                 }
                                 else if (directRegisterForm.pLL4_1GroupBox.ForeColor == Color.RoyalBlue)
                                 {
                                     // Bank 1 repeats bank 0's layout four registers higher, with
                                     // the same masks and shifts: N4 in 76–77, R in 77–78, Q in
                                     // 78–79 and P in 79.
                                     directRegisterForm.pLL4N1TextBox.Text = n4TextBox.Text;
                                     directRegisterForm.lastN4_1 = n4TextBox.Text;


                                     // As with register 72, the read value is replaced outright,
                                     // so register 76 holds only N4 bits 11–4.
                                     DevSelectForm.memory.ReadRegisterFromMemory(76, ref registerValue0);
                                     registerValue0 = (Convert.ToUInt32(n4TextBox.Text) & 4080) >> 4;
                                     DevSelectForm.memory.WriteRegisterToMemory(76, registerValue0);
                                     bitViewerForm.RefreshAllBits();
                                     if (lifeUpdateCheckBox.Checked == true)
                                     {
                                         DevSelectForm.memory.WriteRegisterToEVM(76, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                     }

                                     // N4 bits 3–0 go into the upper nibble of 77, and its lower
                                     // nibble is left for R bits 8–5.
                                     DevSelectForm.memory.ReadRegisterFromMemory(77, ref registerValue0);
                                     registerValue0 = (registerValue0 & 15) | (((Convert.ToUInt32(n4TextBox.Text) & 15) << 4));
                                     DevSelectForm.memory.WriteRegisterToMemory(77, registerValue0);
                                     Program.mainForm.bitViewerForm.RefreshAllBits();
                                     if (lifeUpdateCheckBox.Checked == true)
                                     {
                                         DevSelectForm.memory.WriteRegisterToEVM(77, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                     }

                                     // Same P, Q and R derivation as for bank 0, here stored in
                                     // the direct-register form's _1 boxes and last-value fields.
                                     i = (uint)Math.Max(0, 4 - (int)(Math.Log((Convert.ToDouble(n4TextBox.Text) / Convert.ToDouble(m4TextBox.Text)), 2)));
                                     k = (uint)((Convert.ToDouble(n4TextBox.Text) * Math.Pow(2, i)) / Convert.ToDouble(m4TextBox.Text));
                                     m = (uint)((Convert.ToDouble(n4TextBox.Text) * Math.Pow(2, i)) - (Convert.ToDouble(m4TextBox.Text) * k));
                                     directRegisterForm.pLL4R1TextBox.Text = Convert.ToString(m);
                                     directRegisterForm.pLL4Q1TextBox.Text = Convert.ToString(k);
                                     directRegisterForm.pLL4P1TextBox.Text = Convert.ToString(i);
                                     directRegisterForm.lastR4_1 = directRegisterForm.pLL4R1TextBox.Text;
                                     directRegisterForm.lastQ4_1 = directRegisterForm.pLL4Q1TextBox.Text;
                                     directRegisterForm.lastP4_1 = directRegisterForm.pLL4P1TextBox.Text;

                                     // R bits 8–5 go into the low nibble of 77, and the & 240 mask
                                     // keeps the N4 nibble written above.
                                     DevSelectForm.memory.ReadRegisterFromMemory(77, ref registerValue0);
                                     registerValue0 = (registerValue0 & 240) | ((Convert.ToUInt32(directRegisterForm.pLL4R1TextBox.Text) & 480) >> 5);
                                     DevSelectForm.memory.WriteRegisterToMemory(77, registerValue0);
                                     Program.mainForm.bitViewerForm.RefreshAllBits();
                                     if (lifeUpdateCheckBox.Checked == true)
                                     {
                                         DevSelectForm.memory.WriteRegisterToEVM(77, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                     }

                                     // R bits 4–0 go into bits 7–3 of register 78, which keeps
                                     // bits 2–0 for Q.
                                     DevSelectForm.memory.ReadRegisterFromMemory(78, ref registerValue0);
                                     registerValue0 = (registerValue0 & 7) | ((Convert.ToUInt32(directRegisterForm.pLL4R1TextBox.Text) & 31) << 3);
                                     DevSelectForm.memory.WriteRegisterToMemory(78, registerValue0);
                                     Program.mainForm.bitViewerForm.RefreshAllBits();
                                     if (lifeUpdateCheckBox.Checked == true)
                                     {
                                         DevSelectForm.memory.WriteRegisterToEVM(78, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                     }

                                     DevSelectForm.memory.ReadRegisterFromMemory(78, ref registerValue0);
                                     // Q bits 5–3 go into the low three bits of 78, and the R bits
                                     // above are kept.
                                     registerValue0 = (registerValue0 & 248) | ((Convert.ToUInt32(directRegisterForm.pLL4Q1TextBox.Text) & 56) >> 3);
                                     DevSelectForm.memory.WriteRegisterToMemory(78, registerValue0);
                                     Program.mainForm.bitViewerForm.RefreshAllBits();
                                     if (lifeUpdateCheckBox.Checked == true)
                                     {
                                         DevSelectForm.memory.WriteRegisterToEVM(78, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                     }

                                     DevSelectForm.memory.ReadRegisterFromMemory(79, ref registerValue0);
                                     // Q bits 2–0 go into bits 7–5 of register 79.
                                     registerValue0 = (registerValue0 & 31) | ((Convert.ToUInt32(directRegisterForm.pLL4Q1TextBox.Text) & 7) << 5);
                                     DevSelectForm.memory.WriteRegisterToMemory(79, registerValue0);
                                     Program.mainForm.bitViewerForm.RefreshAllBits();
                                     if (lifeUpdateCheckBox.Checked == true)
                                     {
                                         DevSelectForm.memory.WriteRegisterToEVM(79, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                     }

                                     DevSelectForm.memory.ReadRegisterFromMemory(79, ref registerValue0);
                                     // P's low 3 bits go into bits 4–2 of 79, while bits 7–5 and
                                     // 1–0 are kept.
                                     registerValue0 = (registerValue0 & 227) | ((Convert.ToUInt32(directRegisterForm.pLL4P1TextBox.Text) & 7) << 2);
                                     DevSelectForm.memory.WriteRegisterToMemory(79, registerValue0);
                                     Program.mainForm.bitViewerForm.RefreshAllBits();
                                     if (lifeUpdateCheckBox.Checked == true)
                                     {
                                         DevSelectForm.memory.WriteRegisterToEVM(79, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                     }
                                 }

                                 // The frequency text is recomputed from the current Fin, N4 and
                                 // M4 boxes rather than taken from tempFVCO, and its last-accepted
                                 // copy is saved with it.
                                 fVCO4TextBox.Text = Convert.ToString(Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n4TextBox.Text) / Convert.ToDouble(m4TextBox.Text)));
                                 lastFVCO4 = fVCO4TextBox.Text;

                                 // N4 becomes the value that later bad entries revert to only
                                 // here, after the register writes have completed. An exception
                                 // earlier leaves the previous lastN4 in place.
                                 lastN4 = n4TextBox.Text;

                                 // The VCO frequency is mapped onto four range slots: below 125 →
                                 // 0, 125 up to 150 → 1, 150 up to 175 → 2, and 175 or more → 3.
                                 // The 200 from the earlier example selects 3. With validation
                                 // off, frequencies below 80 still land in 0 and those above 230
                                 // in 3.
                                 if (Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n4TextBox.Text) / Convert.ToDouble(m4TextBox.Text)) < 125)
                                     fvco14ComboBox.SelectedIndex = 0;
                                 else if ((Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n4TextBox.Text) / Convert.ToDouble(m4TextBox.Text)) >= 125) & (Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n4TextBox.Text) / Convert.ToDouble(m4TextBox.Text)) < 150))
                                     fvco14ComboBox.SelectedIndex = 1;
                                 else if ((Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n4TextBox.Text) / Convert.ToDouble(m4TextBox.Text)) >= 150) & (Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n4TextBox.Text) / Convert.ToDouble(m4TextBox.Text)) < 175))
                                     fvco14ComboBox.SelectedIndex = 2;
                                 else if ((Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n4TextBox.Text) / Convert.ToDouble(m4TextBox.Text)) >= 175))
                                     fvco14ComboBox.SelectedIndex = 3;

                                 // RefreshOutputs runs last, so it sees the new N4, the new
                                 // frequency text and the chosen range index.
                                 RefreshOutputs();

                             }
                         }
                    }
                     
                     else
                     {
                         // The entry is rejected with the computed frequency in the message, and
                         // the box reverts to the last accepted N4. No register has been touched
                         // at this point.
                         MessageBox.Show("FVCO4 = " + tempFVCO + ", value is out of range (80MHz - 230 MHz)");
                         n4TextBox.Text = lastN4;
                     }
                 }
                else
                {
                     // N4 outside 1–4095 is refused the same way. The test is on the parsed
                     // double, so a value such as 0.5 is rejected here.
                     MessageBox.Show("N4 = " + n4TextBox.Text + ", value is out of range (1 - 4095).");
                     n4TextBox.Text = lastN4;
                }

                // humanClick is cleared after every visible leave that gets this far, whether the
                // value was accepted, reverted or unchanged.
                humanClick = false;
            }
            }
            catch
            { ;}
        }
        //---------------------------------------------
        void n4TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Exceptions end the method silently, as in the Leave handler. Unlike that handler,
            // this one never clears humanClick.
            try
            {
            if (this.Visible == true)
            {
                
                // Only the key press with character code 3 runs the update; any other key passes
                // through untouched, so typing alone never writes registers.
                if (e.KeyChar == 3)
                {
                    // As on leaving, an empty box or the text NaN quietly restores the last
                    // accepted N4.
                    if (n4TextBox.Text == "" || n4TextBox.Text == "NaN")
                    {
                        n4TextBox.Text = lastN4;
                    }
                    else if ((Convert.ToDouble(n4TextBox.Text) >= 1 && (Convert.ToDouble(n4TextBox.Text) <= 4095)))
                    {
                        // From here the steps match n4TextBox_Leave: the same frequency window,
                        // the same wizard and bank checks, and the same register layout.
                        tempFVCO = Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n4TextBox.Text) / Convert.ToDouble(m4TextBox.Text));
                        if ((tempFVCO >= 80 && tempFVCO <= 230) || Program.mainForm.validationCheckBox.Checked == false)
                        {
                            if (Program.wizardForm != null)
                            {
                                // When this key press has accepted a value, lastN4 already equals
                                // the text, so a following Leave finds nothing changed and skips
                                // the writes.
                                if (n4TextBox.Text != lastN4)
                                {
                                    uint i, k, m;
                                    // Bank 0 takes precedence over bank 1 when both group boxes
                                    // are marked RoyalBlue, and neither bank is written if neither
                                    // is marked.
                                    if (directRegisterForm.pLL4_0GroupBox.ForeColor == Color.RoyalBlue)
                                    {
                                        directRegisterForm.pLL4N0TextBox.Text = n4TextBox.Text;
                                        directRegisterForm.lastN4_0 = n4TextBox.Text;
                                        DevSelectForm.memory.ReadRegisterFromMemory(72, ref registerValue0);
                                        // As on leaving, register 72 is replaced outright with N4
                                        // bits 11–4.
                                        registerValue0 = (Convert.ToUInt32(n4TextBox.Text) & 4080) >> 4;
                                        DevSelectForm.memory.WriteRegisterToMemory(72, registerValue0); // commit registerValue0 to the memory buffer, the EVM is not updated here
                                        bitViewerForm.RefreshAllBits();//register value has already been written
                                        if (lifeUpdateCheckBox.Checked == true)
                                        {
                                            DevSelectForm.memory.WriteRegisterToEVM(72, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }

                                        DevSelectForm.memory.ReadRegisterFromMemory(73, ref registerValue0);
                                        // N4 bits 3–0 go into the upper nibble of register 73, and
                                        // its low nibble is kept.
                                        registerValue0 = (registerValue0 & 15) | (((Convert.ToUInt32(n4TextBox.Text) & 15) << 4));
                                        DevSelectForm.memory.WriteRegisterToMemory(73, registerValue0);
                                        Program.mainForm.bitViewerForm.RefreshAllBits();
                                        if (lifeUpdateCheckBox.Checked == true)
                                        {
                                            DevSelectForm.memory.WriteRegisterToEVM(73, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }


                                        // Same P, Q and R derivation as on leaving; e.g. N4 = 5
                                        // and M4 = 3 give P = 4, Q = 26 and R = 2.
                                        i = (uint)Math.Max(0, 4 - (int)(Math.Log((Convert.ToDouble(n4TextBox.Text) / Convert.ToDouble(m4TextBox.Text)), 2)));
                                        k = (uint)((Convert.ToDouble(n4TextBox.Text) * Math.Pow(2, i)) / Convert.ToDouble(m4TextBox.Text));
                                        m = (uint)((Convert.ToDouble(n4TextBox.Text) * Math.Pow(2, i)) - (Convert.ToDouble(m4TextBox.Text) * k));
                                        directRegisterForm.pLL4R0TextBox.Text = Convert.ToString(m);
                                        directRegisterForm.pLL4Q0TextBox.Text = Convert.ToString(k);
                                        directRegisterForm.pLL4P0TextBox.Text = Convert.ToString(i);
                                        directRegisterForm.lastR4_0 = directRegisterForm.pLL4R0TextBox.Text;
                                        directRegisterForm.lastQ4_0 = directRegisterForm.pLL4Q0TextBox.Text;
                                        directRegisterForm.lastP4_0 = directRegisterForm.pLL4P0TextBox.Text;


                                        DevSelectForm.memory.ReadRegisterFromMemory(73, ref registerValue0);
                                        // R bits 8–5 go into the low nibble of 73, and the N4
                                        // nibble just written is kept.
                                        registerValue0 = (registerValue0 & 240) | ((Convert.ToUInt32(directRegisterForm.pLL4R0TextBox.Text) & 480) >> 5);
                                        DevSelectForm.memory.WriteRegisterToMemory(73, registerValue0);
                                        Program.mainForm.bitViewerForm.RefreshAllBits();
                                        if (lifeUpdateCheckBox.Checked == true)
                                        {
                                            DevSelectForm.memory.WriteRegisterToEVM(73, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }

                                        DevSelectForm.memory.ReadRegisterFromMemory(74, ref registerValue0);
                                        // R bits 4–0 go into bits 7–3 of 74.
                                        registerValue0 = (registerValue0 & 7) | ((Convert.ToUInt32(directRegisterForm.pLL4R0TextBox.Text) & 31) << 3);
                                        DevSelectForm.memory.WriteRegisterToMemory(74, registerValue0);
                                        Program.mainForm.bitViewerForm.RefreshAllBits();
                                        if (lifeUpdateCheckBox.Checked == true)
                                        {
                                            DevSelectForm.memory.WriteRegisterToEVM(74, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }

                                        DevSelectForm.memory.ReadRegisterFromMemory(74, ref registerValue0);
                                        // Q bits 5–3 go into bits 2–0 of 74.
                                        registerValue0 = (registerValue0 & 248) | ((Convert.ToUInt32(directRegisterForm.pLL4Q0TextBox.Text) & 56) >> 3);
                                        DevSelectForm.memory.WriteRegisterToMemory(74, registerValue0);
                                        Program.mainForm.bitViewerForm.RefreshAllBits();
                                        if (lifeUpdateCheckBox.Checked == true)
                                        {
                                            DevSelectForm.memory.WriteRegisterToEVM(74, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }

                                        DevSelectForm.memory.ReadRegisterFromMemory(75, ref registerValue0);
                                        // Q bits 2–0 go into bits 7–5 of 75.
                                        registerValue0 = (registerValue0 & 31) | ((Convert.ToUInt32(directRegisterForm.pLL4Q0TextBox.Text) & 7) << 5);
                                        DevSelectForm.memory.WriteRegisterToMemory(75, registerValue0);
                                        Program.mainForm.bitViewerForm.RefreshAllBits();
                                        if (lifeUpdateCheckBox.Checked == true)
                                        {
                                            DevSelectForm.memory.WriteRegisterToEVM(75, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }

                                        DevSelectForm.memory.ReadRegisterFromMemory(75, ref registerValue0);
                                        // P's low 3 bits go into bits 4–2 of 75.
                                        registerValue0 = (registerValue0 & 227) | ((Convert.ToUInt32(directRegisterForm.pLL4P0TextBox.Text) & 7) << 2);
                                        DevSelectForm.memory.WriteRegisterToMemory(75, registerValue0);
                                        Program.mainForm.bitViewerForm.RefreshAllBits();
                                        if (lifeUpdateCheckBox.Checked == true)
                                        {
                                            DevSelectForm.memory.WriteRegisterToEVM(75, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }
                                    }
                                    else if (directRegisterForm.pLL4_1GroupBox.ForeColor == Color.RoyalBlue)
                                    {
                                        directRegisterForm.pLL4N1TextBox.Text = n4TextBox.Text;
                                        directRegisterForm.lastN4_1 = n4TextBox.Text;


                                        // Bank 1 uses registers 76–79 with the same masks and
                                        // shifts as bank 0.
                                        DevSelectForm.memory.ReadRegisterFromMemory(76, ref registerValue0);
                                        registerValue0 = (Convert.ToUInt32(n4TextBox.Text) & 4080) >> 4;
                                        DevSelectForm.memory.WriteRegisterToMemory(76, registerValue0);
                                        bitViewerForm.RefreshAllBits();
                                        if (lifeUpdateCheckBox.Checked == true)
                                        {
                                            DevSelectForm.memory.WriteRegisterToEVM(76, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }

                                        DevSelectForm.memory.ReadRegisterFromMemory(77, ref registerValue0);
                                        registerValue0 = (registerValue0 & 15) | (((Convert.ToUInt32(n4TextBox.Text) & 15) << 4));
                                        DevSelectForm.memory.WriteRegisterToMemory(77, registerValue0);
                                        Program.mainForm.bitViewerForm.RefreshAllBits();
                                        if (lifeUpdateCheckBox.Checked == true)
                                        {
                                            DevSelectForm.memory.WriteRegisterToEVM(77, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }

                                        // P, Q and R are derived as for bank 0 and mirrored into
                                        // the _1 boxes.
                                        i = (uint)Math.Max(0, 4 - (int)(Math.Log((Convert.ToDouble(n4TextBox.Text) / Convert.ToDouble(m4TextBox.Text)), 2)));
                                        k = (uint)((Convert.ToDouble(n4TextBox.Text) * Math.Pow(2, i)) / Convert.ToDouble(m4TextBox.Text));
                                        m = (uint)((Convert.ToDouble(n4TextBox.Text) * Math.Pow(2, i)) - (Convert.ToDouble(m4TextBox.Text) * k));
                                        directRegisterForm.pLL4R1TextBox.Text = Convert.ToString(m);
                                        directRegisterForm.pLL4Q1TextBox.Text = Convert.ToString(k);
                                        directRegisterForm.pLL4P1TextBox.Text = Convert.ToString(i);
                                        directRegisterForm.lastR4_1 = directRegisterForm.pLL4R1TextBox.Text;
                                        directRegisterForm.lastQ4_1 = directRegisterForm.pLL4Q1TextBox.Text;
                                        directRegisterForm.lastP4_1 = directRegisterForm.pLL4P1TextBox.Text;

                                        DevSelectForm.memory.ReadRegisterFromMemory(77, ref registerValue0);
                                        registerValue0 = (registerValue0 & 240) | ((Convert.ToUInt32(directRegisterForm.pLL4R1TextBox.Text) & 480) >> 5);
                                        DevSelectForm.memory.WriteRegisterToMemory(77, registerValue0);
                                        Program.mainForm.bitViewerForm.RefreshAllBits();
                                        if (lifeUpdateCheckBox.Checked == true)
                                        {
                                            DevSelectForm.memory.WriteRegisterToEVM(77, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }

                                        DevSelectForm.memory.ReadRegisterFromMemory(78, ref registerValue0);
                                        registerValue0 = (registerValue0 & 7) | ((Convert.ToUInt32(directRegisterForm.pLL4R1TextBox.Text) & 31) << 3);
                                        DevSelectForm.memory.WriteRegisterToMemory(78, registerValue0);
                                        Program.mainForm.bitViewerForm.RefreshAllBits();
                                        if (lifeUpdateCheckBox.Checked == true)
                                        {
                                            DevSelectForm.memory.WriteRegisterToEVM(78, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }

                                        DevSelectForm.memory.ReadRegisterFromMemory(78, ref registerValue0);
                                        registerValue0 = (registerValue0 & 248) | ((Convert.ToUInt32(directRegisterForm.pLL4Q1TextBox.Text) & 56) >> 3);
                                        DevSelectForm.memory.WriteRegisterToMemory(78, registerValue0);
                                        Program.mainForm.bitViewerForm.RefreshAllBits();
                                        if (lifeUpdateCheckBox.Checked == true)
                                        {
                                            DevSelectForm.memory.WriteRegisterToEVM(78, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }

                                        DevSelectForm.memory.ReadRegisterFromMemory(79, ref registerValue0);
                                        registerValue0 = (registerValue0 & 31) | ((Convert.ToUInt32(directRegisterForm.pLL4Q1TextBox.Text) & 7) << 5);
                                        DevSelectForm.memory.WriteRegisterToMemory(79, registerValue0);
                                        Program.mainForm.bitViewerForm.RefreshAllBits();
                                        if (lifeUpdateCheckBox.Checked == true)
                                        {
                                            DevSelectForm.memory.WriteRegisterToEVM(79, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }

                                        DevSelectForm.memory.ReadRegisterFromMemory(79, ref registerValue0);
                                        registerValue0 = (registerValue0 & 227) | ((Convert.ToUInt32(directRegisterForm.pLL4P1TextBox.Text) & 7) << 2);
                                        DevSelectForm.memory.WriteRegisterToMemory(79, registerValue0);
                                        Program.mainForm.bitViewerForm.RefreshAllBits();
                                        if (lifeUpdateCheckBox.Checked == true)
                                        {
                                            DevSelectForm.memory.WriteRegisterToEVM(79, registerValue0, ref DevSelectForm.memory.ftHandle[DevSelectForm.memory.deviceIndex]);
                                        }
                                    }

                                    // The frequency is recomputed from the boxes and saved as the
                                    // last accepted value.
                                    fVCO4TextBox.Text = Convert.ToString(Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n4TextBox.Text) / Convert.ToDouble(m4TextBox.Text)));
                                    lastFVCO4 = fVCO4TextBox.Text;

                                    // lastN4 moves only after every register step has completed
                                    // without an exception.
                                    lastN4 = n4TextBox.Text;

                                    // Same four range slots as on leaving: below 125, 125–150,
                                    // 150–175, and 175 or more.
                                    if (Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n4TextBox.Text) / Convert.ToDouble(m4TextBox.Text)) < 125)
                                        fvco14ComboBox.SelectedIndex = 0;
                                    else if ((Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n4TextBox.Text) / Convert.ToDouble(m4TextBox.Text)) >= 125) & (Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n4TextBox.Text) / Convert.ToDouble(m4TextBox.Text)) < 150))
                                        fvco14ComboBox.SelectedIndex = 1;
                                    else if ((Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n4TextBox.Text) / Convert.ToDouble(m4TextBox.Text)) >= 150) & (Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n4TextBox.Text) / Convert.ToDouble(m4TextBox.Text)) < 175))
                                        fvco14ComboBox.SelectedIndex = 2;
                                    else if ((Convert.ToDouble(FinTextBox.Text) * (Convert.ToDouble(n4TextBox.Text) / Convert.ToDouble(m4TextBox.Text)) >= 175))
                                        fvco14ComboBox.SelectedIndex = 3;

                                    // RefreshOutputs runs after all the state above is in place.
                                    RefreshOutputs();
                                }

                            }

                        }
                        else
                        {
                            // Rejection shows the computed frequency and restores the last
                            // accepted N4, with no register written.
                            MessageBox.Show("FVCO4 = " + tempFVCO + ", value is out of range (80MHz - 230 MHz)");
                            n4TextBox.Text = lastN4;
                        }
                    }
                    else
                    {
                        // The N4 range rejection restores the previous value, as on leaving.
                        MessageBox.Show("N4 = " + n4TextBox.Text + ", value is out of range (1 - 4095).");
                        n4TextBox.Text = lastN4;
                    }
                }                
            }            
            }
             catch
             { ;}  
        }
        //--------------------------------------------
        void fvco14ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The range index is copied to the direct-register form only while
            // controlLineSelectionFlag is set. When the flag is clear, changes here, including
            // those made by the N4 handlers, stay on this form.
            if (controlLineSelectionFlag)
            {
                // The bank rule is the same as in the N4 handlers: the RoyalBlue group box chooses
                // between the fVCO4_0 and fVCO4_1 combo boxes, bank 0 wins if both are marked, and
                // nothing is copied without a wizard form.
                if (Program.wizardForm != null && directRegisterForm.pLL4_0GroupBox.ForeColor == Color.RoyalBlue)
                    directRegisterForm.fVCO4_0ComboBox.SelectedIndex = fvco14ComboBox.SelectedIndex;
                else if (Program.wizardForm != null && directRegisterForm.pLL4_1GroupBox.ForeColor == Color.RoyalBlue)
                    directRegisterForm.fVCO4_1ComboBox.SelectedIndex = fvco14ComboBox.SelectedIndex;
            }
        }
        //------------------------------------------------
        void fVCO4TextBox_TextChanged(object sender, EventArgs e)
        {
            // Checking the frequency text is handed to the wizard form and is skipped entirely
            // when none exists.
            if (Program.wizardForm != null)
                Program.wizardForm.ValidateNumericTextBox(fVCO4TextBox);
        }

    }

}
